using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace PriveTra
{
    /// <summary>
    /// Talks to the conference service's XML API: an XML request posted to MachineConfig.XMLAPIAddress,
    /// answered with a Response element, or an Error element that holds the reason.
    /// </summary>
    public static class XMLAPIConnector
    {
        /// <summary>
        /// Asks the service for the newest plugin version and offers its download when it is newer than
        /// this one. notifyAlways also tells the user when the plugin is up to date or the check failed.
        /// </summary>
        public static void CheckVersionData(UserConfig userConfig, MachineConfig machineConfig, bool notifyAlways)
        {
            try
            {
                XElement response = SendRequest(userConfig, machineConfig, new XElement("Request", new XAttribute("Action", "GetVersion")));
                Version newest = new Version((string)response.Element("Version"));
                Version current = Assembly.GetExecutingAssembly().GetName().Version;
                Logger.WriteTrace("Newest plugin version is " + newest + ", this one is " + current, TraceLevel.Info);

                if (newest > current)
                {
                    if (MessageBox.Show("Version " + newest + " of the RenveRia Outlook Plugin is available; you have version " + current + ". Download it now?", "Update available", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                        Process.Start((string)response.Element("DownloadLink"));
                }
                else if (notifyAlways)
                    MessageBox.Show("The RenveRia Outlook Plugin is up to date.", "No update", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception e)
            {
                Logger.WriteError(e, "Version check failed: ");
                if (notifyAlways)
                    MessageBox.Show("The check for a newer version failed: " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Downloads the account's conference room ID and access numbers. A refused log-in or a failed
        /// call throws an exception whose message can be shown to the user.
        /// </summary>
        public static List<AccessNumber> DownloadAccessNumbers(UserConfig userConfig, MachineConfig machineConfig, string username, string password, out string conferenceID)
        {
            XElement response = SendRequest(userConfig, machineConfig, new XElement("Request", new XAttribute("Action", "GetAccessNumbers"),
                new XElement("Username", username), new XElement("Password", password)));

            List<AccessNumber> numbers = new List<AccessNumber>();
            foreach (XElement number in response.Elements("AccessNumber"))
                numbers.Add(new AccessNumber(number.Value, (AccessNumber.TollTypes)Enum.Parse(typeof(AccessNumber.TollTypes), (string)number.Attribute("TollType"))));
            conferenceID = (string)response.Element("ConferenceID");
            return numbers;
        }

        private static XElement SendRequest(UserConfig userConfig, MachineConfig machineConfig, XElement request)
        {
            using (WebClient client = new WebClient())
            {
                if (userConfig.UseProxy)
                {
                    // The config keeps the proxy password encrypted; the clear text comes from a copy.
                    UserConfig clearConfig = ConfigLoader.Clone(userConfig);
                    clearConfig.DecryptPasswords();
                    client.Proxy = new WebProxy(clearConfig.ProxyAddress)
                    {
                        Credentials = new NetworkCredential(clearConfig.ProxyLogin, clearConfig.ProxyPassword, clearConfig.ProxyDomain)
                    };
                }
                client.Encoding = Encoding.UTF8;
                client.Headers[HttpRequestHeader.ContentType] = "text/xml";

                XElement response = XElement.Parse(client.UploadString(machineConfig.XMLAPIAddress, request.ToString()));
                if (response.Name == "Error")
                    throw new WebException(response.Value);
                return response;
            }
        }
    }
}
