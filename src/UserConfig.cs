/*
 * Holds one user's settings, credentials, proxy details and downloaded access numbers in a form
 * the XML serializer can read and write; AccessNumbers feeds the invite body lists and
 * DefaultNumber the meeting location.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace PriveTra
{
    [Serializable()]
    public class UserConfig
    {
        [System.Xml.Serialization.XmlIgnore()]
        public string DEFAULT_USER_DATAPATH { get; private set; }

        public string Username { get; set; }
        public string Password { get; set; }

        public string ConferenceID { get; set; }
        public List<AccessNumber> AccessNumbers { get; set; }
        public AccessNumber DefaultNumber { get; set; }
        public string DisplayName { get; set;}
        public bool DisplayTollNums { get; set; }
        public bool DisplayTFNums { get; set; }
        public bool AutoCheckForUpdates { get; set; }

        public bool UseProxy { get; set; }
        public string ProxyAddress { get; set; }
        public string ProxyDomain { get; set; }
        public string ProxyLogin { get; set; }
        public string ProxyPassword { get; set; }

        public DateTime LastInfoUpdate { get; set; }

        /// <summary>
        /// Each construction makes sure the settings folder under roaming application data exists
        /// and derives the file path; that path is excluded from serialization, so it is never
        /// taken from the file itself.
        /// </summary>
        public UserConfig()
        {
            string dataPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "Obrotro\\PriveTra");
            System.IO.Directory.CreateDirectory(dataPath);

            DEFAULT_USER_DATAPATH = System.IO.Path.Combine(dataPath, "hidefplugin.config");
        }

        /// <summary>
        /// Transforms both password fields in place, so encrypt and decrypt calls must alternate; a
        /// second encrypt would work on text that is already encrypted.
        /// </summary>
        public void EncryptPasswords() {
            this.Password = PasswordUtils.EncryptPassword(this.Password);
            this.ProxyPassword = PasswordUtils.EncryptPassword(this.ProxyPassword);
        }

        public void DecryptPasswords() {
            this.Password = PasswordUtils.DecryptPassword(this.Password);
            this.ProxyPassword = PasswordUtils.DecryptPassword(this.ProxyPassword);
        }
    }
}
