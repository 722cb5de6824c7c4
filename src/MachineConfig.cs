using System;
using System.IO;

namespace PriveTra
{
    [Serializable()]
    public class MachineConfig
    {
        /// <summary>
        /// This path is rebuilt in the constructor and never serialized, so moving the config file
        /// does not change where it is looked for.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public string DEFAULT_MACHINE_DATAPATH { get; private set; }

        public string WebsiteLink { get; set; }
        public string XMLAPIAddress { get; set; }

        /// <summary>
        /// The invitation template: {0} display name, {1} conference room ID, {2} toll numbers
        /// section, {3} toll-free numbers section.
        /// </summary>
        public string InviteMessage { get; set; }

        public MachineConfig()
        {
            string dataPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "Obrotro\\PriveTra");
            System.IO.Directory.CreateDirectory(dataPath);

            DEFAULT_MACHINE_DATAPATH = System.IO.Path.Combine(dataPath, "hidefplugin.machine.config");

            // Defaults, kept for every element that the file leaves out. The addresses are
            // placeholders for the service's own; a machine config file sets the real ones.
            WebsiteLink = "https://www.renveria.example/account";
            XMLAPIAddress = "https://xmlapi.renveria.example/";
            InviteMessage = "{0} has invited you to a RenveRia conference call.\n\nConference Room ID#: {1}\n{2}{3}";
        }
    }
}
