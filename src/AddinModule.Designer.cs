using System;
using System.Drawing;
using System.Reflection;
using AddinExpress.MSO;

namespace PriveTra
{
    /// <summary>
    /// Add-in Express Add-in Module for Microsoft Office
    /// </summary>
    public partial class AddinModule : AddinExpress.MSO.ADXAddinModule
    {
        private AddinExpress.MSO.ADXRibbonTab adxRibbonTab;
        private AddinExpress.MSO.ADXRibbonButton rbtnWebAccount;
        private AddinExpress.MSO.ADXRibbonButton rbtnPluginSettings;
        private AddinExpress.MSO.ADXRibbonButton rbtnAbout;
        private AddinExpress.MSO.ADXRibbonGroup rgrpMenuCommands;
        private AddinExpress.MSO.ADXRibbonButton rbtnScheduleConference;
        private SettingsForm settingsForm;
        private AboutForm aboutForm;
        public UserConfig MyUserConfig;
        public MachineConfig MyMachineConfig;
        private AddinExpress.MSO.ADXRibbonButtonGroup adxRibbonButtonGroup1;
        private AddinExpress.MSO.ADXRibbonMenu adxRibbonMenu1;
        private AddinExpress.MSO.ADXOlExplorerCommandBar adxOlExplorerCommandBar1;
        private AddinExpress.MSO.ADXCommandBarPopup adxCommandBarPopup1;
        private AddinExpress.MSO.ADXCommandBarButton btnWebAccount;
        private AddinExpress.MSO.ADXCommandBarButton btnSettings;
        private AddinExpress.MSO.ADXCommandBarButton btnAbout;
        private AddinExpress.MSO.ADXCommandBarButton btnScheduleConference;
        private System.ComponentModel.IContainer components;

        public AddinModule()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            InitializeComponent();
            base.AddinInitialize += new AddinExpress.MSO.ADXEvents_EventHandler(this.AddinModule_AddinInitialize);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.adxRibbonTab = new AddinExpress.MSO.ADXRibbonTab(this.components);
            this.rgrpMenuCommands = new AddinExpress.MSO.ADXRibbonGroup(this.components);
            this.adxRibbonButtonGroup1 = new AddinExpress.MSO.ADXRibbonButtonGroup(this.components);
            this.adxRibbonMenu1 = new AddinExpress.MSO.ADXRibbonMenu(this.components);
            this.rbtnWebAccount = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.rbtnPluginSettings = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.rbtnAbout = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.rbtnScheduleConference = new AddinExpress.MSO.ADXRibbonButton(this.components);
            this.adxOlExplorerCommandBar1 = new AddinExpress.MSO.ADXOlExplorerCommandBar(this.components);
            this.adxCommandBarPopup1 = new AddinExpress.MSO.ADXCommandBarPopup(this.components);
            this.btnWebAccount = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.btnSettings = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.btnAbout = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            this.btnScheduleConference = new AddinExpress.MSO.ADXCommandBarButton(this.components);
            // 
            // adxRibbonTab
            // 
            this.adxRibbonTab.Caption = "RenveRia Outlook Plugin";
            this.adxRibbonTab.Controls.Add(this.rgrpMenuCommands);
            this.adxRibbonTab.Id = "adxRibbonTab_a8e62755543b4ba09cfdc2dab88beb8e";
            this.adxRibbonTab.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            // 
            // rgrpMenuCommands
            // 
            this.rgrpMenuCommands.Caption = "Menu Commands";
            this.rgrpMenuCommands.CenterVertically = true;
            this.rgrpMenuCommands.Controls.Add(this.adxRibbonButtonGroup1);
            this.rgrpMenuCommands.Id = "adxRibbonGroup_356fe03d174b41828e492fa3797e432d";
            this.rgrpMenuCommands.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.rgrpMenuCommands.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            // 
            // adxRibbonButtonGroup1
            // 
            this.adxRibbonButtonGroup1.Controls.Add(this.adxRibbonMenu1);
            this.adxRibbonButtonGroup1.Controls.Add(this.rbtnScheduleConference);
            this.adxRibbonButtonGroup1.Id = "adxRibbonButtonGroup_dbe69b39e2a54348a1010329a785ef24";
            this.adxRibbonButtonGroup1.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            // 
            // adxRibbonMenu1
            // 
            this.adxRibbonMenu1.Caption = "Manage RenveRia Plugin";
            this.adxRibbonMenu1.Controls.Add(this.rbtnWebAccount);
            this.adxRibbonMenu1.Controls.Add(this.rbtnPluginSettings);
            this.adxRibbonMenu1.Controls.Add(this.rbtnAbout);
            this.adxRibbonMenu1.Id = "adxRibbonMenu_9641f2e868e64415be2d4bcdc393ffc2";
            this.adxRibbonMenu1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.adxRibbonMenu1.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            // 
            // rbtnWebAccount
            // 
            this.rbtnWebAccount.Caption = "Web Account";
            this.rbtnWebAccount.Id = "adxRibbonButton_7bc1ddcb0da240d8a7150659c08415b2";
            this.rbtnWebAccount.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.rbtnWebAccount.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.rbtnWebAccount.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbtnWebAccount_OnClick);
            // 
            // rbtnPluginSettings
            // 
            this.rbtnPluginSettings.Caption = "RenveRia Plugin Settings";
            this.rbtnPluginSettings.Id = "adxRibbonButton_bc627c5776b24cacaf4ce387a7e5565d";
            this.rbtnPluginSettings.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.rbtnPluginSettings.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.rbtnPluginSettings.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbtnPluginSettings_OnClick);
            // 
            // rbtnAbout
            // 
            this.rbtnAbout.Caption = "About...";
            this.rbtnAbout.Id = "adxRibbonButton_2f18a116ad3647bbb8ee4dd75a4fb12f";
            this.rbtnAbout.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.rbtnAbout.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.rbtnAbout.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbtnAbout_OnClick);
            // 
            // rbtnScheduleConference
            // 
            this.rbtnScheduleConference.Caption = "Schedule RenveRia Conference";
            this.rbtnScheduleConference.Id = "adxRibbonButton_92bdbba87ded45f0bd07cf3ec4145071";
            this.rbtnScheduleConference.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.rbtnScheduleConference.Ribbons = AddinExpress.MSO.ADXRibbons.msrOutlookExplorer;
            this.rbtnScheduleConference.OnClick += new AddinExpress.MSO.ADXRibbonOnAction_EventHandler(this.rbtnScheduleConference_OnClick);
            // 
            // adxOlExplorerCommandBar1
            // 
            this.adxOlExplorerCommandBar1.CommandBarName = "RenveRia Outlook Plugin";
            this.adxOlExplorerCommandBar1.CommandBarTag = "c157ee93-e272-4923-8838-2016411d2c7c";
            this.adxOlExplorerCommandBar1.Controls.Add(this.adxCommandBarPopup1);
            this.adxOlExplorerCommandBar1.Controls.Add(this.btnScheduleConference);
            this.adxOlExplorerCommandBar1.Temporary = true;
            this.adxOlExplorerCommandBar1.UpdateCounter = 6;
            // 
            // adxCommandBarPopup1
            // 
            this.adxCommandBarPopup1.Caption = "Manage RenveRia Plugin";
            this.adxCommandBarPopup1.Controls.Add(this.btnWebAccount);
            this.adxCommandBarPopup1.Controls.Add(this.btnSettings);
            this.adxCommandBarPopup1.Controls.Add(this.btnAbout);
            this.adxCommandBarPopup1.ControlTag = "00afd9d0-3ad9-4fc9-889f-1f576f2e09e5";
            this.adxCommandBarPopup1.Temporary = true;
            this.adxCommandBarPopup1.UpdateCounter = 3;
            // 
            // btnWebAccount
            // 
            this.btnWebAccount.Caption = "Web Account";
            this.btnWebAccount.ControlTag = "9d3131d9-9314-4c58-9a09-24b0324f0be7";
            this.btnWebAccount.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btnWebAccount.Temporary = true;
            this.btnWebAccount.UpdateCounter = 5;
            this.btnWebAccount.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.btnWebAccount_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.Caption = "RenveRia Plugin Settings";
            this.btnSettings.ControlTag = "2f3782f9-4015-41fa-bc18-71c1deb3e3f2";
            this.btnSettings.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btnSettings.Temporary = true;
            this.btnSettings.UpdateCounter = 3;
            this.btnSettings.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.btnSettings_Click);
            // 
            // btnAbout
            // 
            this.btnAbout.Caption = "About...";
            this.btnAbout.ControlTag = "477a5ad2-7d02-443d-a5aa-6918ea1dc9e5";
            this.btnAbout.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btnAbout.Temporary = true;
            this.btnAbout.UpdateCounter = 3;
            this.btnAbout.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.btnAbout_Click);
            // 
            // btnScheduleConference
            // 
            this.btnScheduleConference.Caption = "Schedule RenveRia Conference";
            this.btnScheduleConference.ControlTag = "cbd624f7-d7ed-4776-84e2-275573b578b4";
            this.btnScheduleConference.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.btnScheduleConference.Temporary = true;
            this.btnScheduleConference.UpdateCounter = 5;
            this.btnScheduleConference.Click += new AddinExpress.MSO.ADXClick_EventHandler(this.btnScheduleConference_Click);
            // 
            // AddinModule
            // 
            this.AddinName = "PriveTra";
            this.RegisterForAllUsers = true;
            this.SupportedApps = AddinExpress.MSO.ADXOfficeHostApp.ohaOutlook;

        }

        public override System.ComponentModel.IContainer GetContainer()
        {
            if (components == null)
                components = new System.ComponentModel.Container();
            return components;
        }

        [System.Runtime.InteropServices.ComRegisterFunction()]
        public static void AddinRegister(Type t)
        {
            ADXAddinModule.ADXRegister(t);
        }

        [System.Runtime.InteropServices.ComUnregisterFunction()]
        public static void AddinUnregister(Type t)
        {
            ADXAddinModule.ADXUnregister(t);
        }

        public override void UninstallControls()
        {
            base.UninstallControls();
        }

        public Microsoft.Office.Interop.Outlook._Application OutlookApp
        {
            get
            {
                return base.HostApplication as Microsoft.Office.Interop.Outlook._Application;
            }
        }
    }
}
