using System;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;

namespace PriveTra
{
    /**
     * A class to load and save config settings.
     * To load config settings you can call LoadConfig directly, specifying the 
     * class of the settings that you want to be loaded, and the path to the setting
     * file.
     *
     * When you specify the class that you want to be loaded, it must be annotated
     * with [Serializable]
     * 
     * To save settings call SaveConfig with your serializable object
     * 
     * To clone an object, call Clone on your object
     */
    public static class ConfigLoader
    {
        /**
         * The config has great potential for mayhem.
         * It should be used to save and load settings that apply generally for the plugin
         * 
         * Do not use it to save mailsync or other client specific settings. We
         * do not want multiple clients attempting to save mutable client settings to global
         * config.
         * 
         * If multiple plugins write to the same config file, or if multiple instances of 
         * the plugin running and the settings are changed at runtime, the last save will win. 
         **/
        public static T LoadConfig<T>(string dataPath, T config)
        {
            // When the file is missing, the given config is written first, so the returned object
            // is always read back from disk and is never the argument itself.
            if (!File.Exists(dataPath))
            {
                Trace.WriteLine("Creating new config file of type " + typeof(T).ToString());
                SaveConfig<T>(dataPath, config);
            }
            Logger.WriteTrace("Loading config of type " + typeof(T).ToString() + " from location " + dataPath, TraceLevel.Info);
            
            // Deserialize throws InvalidOperationException when the file holds XML that does not
            // match T.
            using (StreamReader sr = new StreamReader(dataPath))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                return (T)serializer.Deserialize(sr);
            }
        }

        /**
         * The config has great potential for mayhem.
         * It should be used to save and load settings that apply generally for the plugin
         * 
         * Don not use it to save mailsync or other client specific settings. We
         * do not want multiple clients attemping to save mutable client settings to global
         * config.
         * 
         * If multiple plugins write to the same config file, or if multiple instances of 
         * the plugin running and the settings are changed at runtime, the last save will win. 
         **/
        public static void SaveConfig<T>(string dataPath, T config)
        {
            Logger.WriteTrace("Saving config of type " + typeof(T).ToString() + " to location " + dataPath, TraceLevel.Info);
            // StreamWriter truncates an existing file, so this replaces its contents rather than
            // merging with them.
            using (StreamWriter sw = new StreamWriter(dataPath))
            {
                // XmlSerializer writes only public read/write members, and T needs a public
                // parameterless constructor.
                XmlSerializer xs = new XmlSerializer(typeof(T));
                xs.Serialize(sw, config);
            }
        }

        /**
         * Creates a copy of the input object.
         * Can be used to implement the Clone method of a class.
         * 
         * Example:
         * 
         * public ConfigClass Clone()
         * {
         *     return Clone(this);
         * }
         **/
        public static T Clone<T>(T config)
        {
            Logger.WriteTrace("Cloning config of type " + typeof(T).ToString(), TraceLevel.Info);
            using (var ms = new MemoryStream())
            {
                // The copy holds only what XmlSerializer round-trips; any other state takes its
                // default value.
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                serializer.Serialize(ms, config);
                // Serialize leaves the stream at its end; rewinding lets Deserialize read what was
                // just written instead of finding no data.
                ms.Position = 0;

                return (T)serializer.Deserialize(ms);
            }
        }
    }
}
