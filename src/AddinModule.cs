/*
 * Handles the add-in's startup and the commands behind its Outlook ribbon and command bar buttons.
 * At startup it opens the trace log, loads the user and machine settings from disk into the two
 * public config fields, hides the classic command bar on newer Outlook and may run a version
 * check. Each ribbon button and its command bar twin forward to one shared helper, so both menus
 * behave the same. Scheduling builds a meeting request from the user config, with a body made by
 * filling the machine config's invite template with the numbers the user chose to show.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using AddinExpress.MSO;
using System.Runtime.InteropServices;

namespace PriveTra
{
    [ProgId("PriveTra.AddinModule")]
    [Guid("37DFD7FE-1C15-4EE8-A530-029F58AEEEC7")]
    public partial class AddinModule : AddinExpress.MSO.ADXAddinModule
    {
        /// <summary>
        /// Runs when Outlook loads the add-in; the log listener must exist before any trace call,
        /// and both configs must be loaded before the version check reads them.
        /// </summary>
        void AddinModule_AddinInitialize(object sender, EventArgs e)
        {
            // Initialize log file
            Logger.CreateListener(Application.UserAppDataPath + @"\privetra.log");
            Logger.WriteTrace("============ Begin Outlook Plugin Trace ============", TraceLevel.Info);

            // Load config objects
            MyUserConfig = new UserConfig();
            // Fresh objects are built first because their constructors compute the default file
            // paths, and each object is also handed to the loader alongside its own path.
            MyMachineConfig = new MachineConfig();

            MyUserConfig = ConfigLoader.LoadConfig<UserConfig>(MyUserConfig.DEFAULT_USER_DATAPATH, MyUserConfig);
            MyMachineConfig = ConfigLoader.LoadConfig<MachineConfig>(MyMachineConfig.DEFAULT_MACHINE_DATAPATH, MyMachineConfig);

            string curVersion = Application.ProductVersion;
            // Takes the text before the first dot as the major version, so "14.0.4760.1000" gives
            // 14.
            int majorVersion = int.Parse(curVersion.Remove(curVersion.IndexOf('.')));

            // Outlook 2010
            if (majorVersion >= 14)
            {
                Logger.WriteTrace("Outlook is version 2010 or later, hiding command bar.", TraceLevel.Info);
                // Version 14 and above use the ribbon tab; as the trace line above reports,
                // binding the command bar to this folder name is how it is kept out of view.
                this.adxOlExplorerCommandBar1.FolderName = "XXXXX";
            }

            // Auto check for version
            if (MyUserConfig.AutoCheckForUpdates)
                XMLAPIConnector.CheckVersionData(MyUserConfig, MyMachineConfig, false);
        }

        #region Schedule Conference buttons

        /// <summary>
        /// Ribbon and command bar click handlers come in pairs and only forward to the shared
        /// helpers below, so a change to a command belongs in the helper.
        /// </summary>
        private void rbtnScheduleConference_OnClick(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
        {
            ScheduleConferenceButtonClicked();
        }

        private void btnScheduleConference_Click(object sender)
        {
            ScheduleConferenceButtonClicked();
        }

        #endregion

        #region About Menu buttons

        private void rbtnAbout_OnClick(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
        {
            AboutButtonClicked();
        }

        private void btnAbout_Click(object sender)
        {
            AboutButtonClicked();
        }

        #endregion

        #region Settings Menu Buttons
        private void rbtnPluginSettings_OnClick(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
        {
            SettingsButtonClicked();
        }

        private void btnSettings_Click(object sender)
        {
            SettingsButtonClicked();
        }
        #endregion 

        #region WebAccount Menu Buttons

        private void rbtnWebAccount_OnClick(object sender, AddinExpress.MSO.IRibbonControl control, bool pressed)
        {
            WebAccountButtonClick();
        }

        private void btnWebAccount_Click(object sender)
        {
            WebAccountButtonClick();
        }
        #endregion

        private void WebAccountButtonClick()
        {
            System.Diagnostics.Process.Start(MyMachineConfig.WebsiteLink);
        }

        private void SettingsButtonClicked()
        {
            // The config is passed by reference, so the form may replace the object this field
            // holds; after the dialog closes the user config is read again from disk so saved
            // changes take effect here.
            using (settingsForm = new SettingsForm(ref this.MyUserConfig, this.MyMachineConfig))
            {
                settingsForm.ShowDialog();
            }

            // Re-load user config
            MyUserConfig = ConfigLoader.LoadConfig<UserConfig>(MyUserConfig.DEFAULT_USER_DATAPATH, this.MyUserConfig);
        }

        private void AboutButtonClicked()
        {
            using (aboutForm = new AboutForm())
            {
                aboutForm.ShowDialog();
            }
        }

        private void ScheduleConferenceButtonClicked()
        {
            // Without a room ID there is nothing to dial into, so the user is warned and no item
            // is created; a whitespace-only ID counts as empty.
            if (MyUserConfig.ConferenceID == null || MyUserConfig.ConferenceID.Trim() == "")
            {
                System.Windows.Forms.MessageBox.Show("A conference cannot be scheduled unless you have a valid conference room ID. Try downloading your access numbers.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Logger.WriteTrace("Schedule Conference button clicked, creating conference...", TraceLevel.Info);

            Microsoft.Office.Interop.Outlook.AppointmentItem conference = (Microsoft.Office.Interop.Outlook.AppointmentItem)this.OutlookApp.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olAppointmentItem);
            conference.MeetingStatus = Microsoft.Office.Interop.Outlook.OlMeetingStatus.olMeeting;
            conference.Subject = "Scheduled Conference Call";
            // DefaultNumber is formatted by AccessNumber.ToString, which drops the toll type
            // suffix from the stored string.
            conference.Location = "Dial in: " + MyUserConfig.DefaultNumber + ", Conference Room ID#: " + MyUserConfig.ConferenceID;
            conference.Body = BuildMessageBody();
            // Shows the new meeting to the user; nothing here saves or sends it.
            conference.Display(System.Reflection.Missing.Value);
        }

        private string BuildMessageBody()
        {
            Logger.WriteTrace("Constructing email body message.", TraceLevel.Info);

            // The template uses {0} to {3} for the display name, room ID, toll list and toll-free
            // list.
            string inviteMessage = MyMachineConfig.InviteMessage;
            string tollNums = "";
            string tfNums = "";

            // Each section lists only numbers of its type with ShowNumber set, and a section that
            // is turned off leaves its placeholder replaced by an empty string. Two shown toll
            // numbers A and B give "\nToll Numbers:\nA\nB\n".
            if (MyUserConfig.DisplayTollNums)
            {
                tollNums = "\nToll Numbers:\n";
                foreach (AccessNumber num in MyUserConfig.AccessNumbers)
                {
                    if (num.TollType == AccessNumber.TollTypes.Toll && num.ShowNumber)
                        tollNums += (num.ToString() + "\n");
                }
            }

            if (MyUserConfig.DisplayTFNums)
            {
                tfNums = "\nToll-Free Numbers:\n";
                foreach (AccessNumber num in MyUserConfig.AccessNumbers)
                {
                    if (num.TollType == AccessNumber.TollTypes.TollFree && num.ShowNumber)
                        tfNums += (num.ToString() + "\n");
                }
            }

            // Plain Replace rather than string.Format, so other braces in the template stay as
            // they are and a placeholder missing from the template is simply skipped.
            inviteMessage = inviteMessage.Replace("{0}", MyUserConfig.DisplayName);
            inviteMessage = inviteMessage.Replace("{1}", MyUserConfig.ConferenceID);
            inviteMessage = inviteMessage.Replace("{2}", tollNums);
            inviteMessage = inviteMessage.Replace("{3}", tfNums);

            return (inviteMessage);
        }

        #region Static_Members
        public static AddinModule CurrentInstance
        {
            get
            {
                // Null if the running module is not of this type.
                return ADXAddinModule.CurrentInstance as AddinModule;
            }
        }
        #endregion
    }
}
