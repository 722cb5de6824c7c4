/*
 * Shows a copy of the user's configuration for editing and saves it when OK is pressed. The
 * constructor clones the config, hands the clone back through the ref, and fills the controls from
 * a second, decrypted clone. ShowAccessNumbers fills the conference ID, the last-download time and
 * both number lists, both at opening and after a download. The ID and time are kept in fields
 * because btnOK_Click copies them from there into the config.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PriveTra
{
    public partial class SettingsForm : Form
    {
        private UserConfig userConfig;
        private MachineConfig machineConfig;
        private string conferenceID;
        private DateTime lastInfoUpdate;

        /// <summary>
        /// The caller's config is replaced through the ref by the copy that OK fills, encrypts and
        /// saves; Cancel leaves that copy as it was loaded.
        /// </summary>
        public SettingsForm(ref UserConfig userConfig, MachineConfig machineConfig)
        {
            InitializeComponent();
            this.userConfig = ConfigLoader.Clone(userConfig);
            this.machineConfig = machineConfig;
            // Because the parameter is ref, the caller's variable now points at the clone, so what
            // OK saves is what the caller ends up holding.
            userConfig = this.userConfig;

            // The fields show the clear passwords of another copy; the shared config stays encrypted.
            UserConfig clearConfig = ConfigLoader.Clone(userConfig);
            clearConfig.DecryptPasswords();

            txtUsername.Text = clearConfig.Username;
            txtPassword.Text = clearConfig.Password;
            txtDisplayName.Text = clearConfig.DisplayName;
            // A config without numbers gets an empty list, because ShowAccessNumbers sorts the
            // list and walks through it.
            ShowAccessNumbers(clearConfig.ConferenceID, clearConfig.LastInfoUpdate, clearConfig.AccessNumbers ?? new List<AccessNumber>(), clearConfig.DefaultNumber);
            chkDisplayTollNums.Checked = clearConfig.DisplayTollNums;
            chkDisplayTFNums.Checked = clearConfig.DisplayTFNums;
            chkAutoCheckForUpdates.Checked = clearConfig.AutoCheckForUpdates;
            chkUseProxy.Checked = clearConfig.UseProxy;
            txtProxyAddress.Text = clearConfig.ProxyAddress;
            txtProxyDomain.Text = clearConfig.ProxyDomain;
            txtProxyLogin.Text = clearConfig.ProxyLogin;
            txtProxyPassword.Text = clearConfig.ProxyPassword;
        }

        private void ShowAccessNumbers(string conferenceID, DateTime lastInfoUpdate, List<AccessNumber> accessNumbers, AccessNumber defaultNumber)
        {
            this.conferenceID = conferenceID;
            this.lastInfoUpdate = lastInfoUpdate;
            lblConferenceID.Text = conferenceID;
            // DateTime.MinValue marks a config that has never downloaded, and it is shown as
            // Never.
            lblLastInfoUpdate.Text = lastInfoUpdate == DateTime.MinValue ? "Never" : lastInfoUpdate.ToString("g");

            // Sorting first keeps the combo box in list order, so the index FindIndex returns is
            // also the combo box index. With three sorted numbers and a default Equal to the
            // second, SelectedIndex becomes 1. A default that is not in the list gives -1, which
            // means no selection.
            accessNumbers.Sort();
            clbAccessNumbers.Items.Clear();
            cboDefaultNumber.Items.Clear();
            foreach (AccessNumber number in accessNumbers)
            {
                clbAccessNumbers.Items.Add(number, number.ShowNumber);
                cboDefaultNumber.Items.Add(number);
            }
            cboDefaultNumber.SelectedIndex = defaultNumber == null ? -1 : accessNumbers.FindIndex(number => number.Equals(defaultNumber));
        }

        /// <summary>The listed access numbers, each with ShowNumber set as its box is ticked.</summary>
        private List<AccessNumber> ReadAccessNumbers()
        {
            // The items are the same objects as in the list box, so setting ShowNumber changes
            // them in place. Index i of Items is also index i for GetItemChecked.
            List<AccessNumber> accessNumbers = clbAccessNumbers.Items.Cast<AccessNumber>().ToList();
            for (int i = 0; i < accessNumbers.Count; i++)
                accessNumbers[i].ShowNumber = clbAccessNumbers.GetItemChecked(i);
            return accessNumbers;
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            List<AccessNumber> downloaded;
            string downloadedID;
            try
            {
                // The request uses the typed user name and password, but the proxy settings of the
                // config as loaded rather than the proxy fields on the form.
                downloaded = XMLAPIConnector.DownloadAccessNumbers(userConfig, machineConfig, txtUsername.Text, txtPassword.Text, out downloadedID);
            }
            catch (Exception ex)
            {
                Logger.WriteError(ex, "Downloading access numbers failed: ");
                MessageBox.Show("Your access numbers could not be downloaded: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // After a failure the lists on the form stay as they were.
                return;
            }

            // A number that was listed before keeps the user's choices: shown or not, and default.
            List<AccessNumber> earlier = ReadAccessNumbers();
            foreach (AccessNumber number in downloaded)
                number.ShowNumber = earlier.Any(old => old.Equals(number) && old.ShowNumber);
            // The current default is looked up again in the new list. The new ID and time reach
            // the config only when OK is pressed.
            ShowAccessNumbers(downloadedID, DateTime.Now, downloaded, cboDefaultNumber.SelectedItem as AccessNumber);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            userConfig.Username = txtUsername.Text;
            userConfig.Password = txtPassword.Text;
            userConfig.DisplayName = txtDisplayName.Text;
            userConfig.ConferenceID = conferenceID;
            userConfig.LastInfoUpdate = lastInfoUpdate;
            userConfig.AccessNumbers = ReadAccessNumbers();
            userConfig.DefaultNumber = cboDefaultNumber.SelectedItem as AccessNumber;
            userConfig.DisplayTollNums = chkDisplayTollNums.Checked;
            userConfig.DisplayTFNums = chkDisplayTFNums.Checked;
            userConfig.AutoCheckForUpdates = chkAutoCheckForUpdates.Checked;
            userConfig.UseProxy = chkUseProxy.Checked;
            userConfig.ProxyAddress = txtProxyAddress.Text;
            userConfig.ProxyDomain = txtProxyDomain.Text;
            userConfig.ProxyLogin = txtProxyLogin.Text;
            userConfig.ProxyPassword = txtProxyPassword.Text;

            // Encryption runs after every field is copied, so the saved file and the config the
            // caller holds both keep the passwords encrypted.
            userConfig.EncryptPasswords();
            ConfigLoader.SaveConfig<UserConfig>(userConfig.DEFAULT_USER_DATAPATH, userConfig);
        }
    }
}
