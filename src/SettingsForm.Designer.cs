using System;
using System.Drawing;
using System.Windows.Forms;

namespace PriveTra
{
    partial class SettingsForm
    {
        private Label lblUsernameCaption;
        private Label lblPasswordCaption;
        private Label lblDisplayNameCaption;
        private Label lblConferenceIDCaption;
        private Label lblConferenceID;
        private Label lblLastInfoUpdateCaption;
        private Label lblLastInfoUpdate;
        private Label lblAccessNumbersCaption;
        private Label lblDefaultNumberCaption;
        private Label lblProxyAddressCaption;
        private Label lblProxyDomainCaption;
        private Label lblProxyLoginCaption;
        private Label lblProxyPasswordCaption;
        private TextBox txtUsername;
        private TextBox txtPassword;
        private TextBox txtDisplayName;
        private TextBox txtProxyAddress;
        private TextBox txtProxyDomain;
        private TextBox txtProxyLogin;
        private TextBox txtProxyPassword;
        private CheckBox chkDisplayTollNums;
        private CheckBox chkDisplayTFNums;
        private CheckBox chkAutoCheckForUpdates;
        private CheckBox chkUseProxy;
        private CheckedListBox clbAccessNumbers;
        private ComboBox cboDefaultNumber;
        private Button btnDownload;
        private Button btnOK;
        private Button btnCancel;

        private void InitializeComponent()
        {
            this.lblUsernameCaption = new Label();
            this.lblPasswordCaption = new Label();
            this.lblDisplayNameCaption = new Label();
            this.lblConferenceIDCaption = new Label();
            this.lblConferenceID = new Label();
            this.lblLastInfoUpdateCaption = new Label();
            this.lblLastInfoUpdate = new Label();
            this.lblAccessNumbersCaption = new Label();
            this.lblDefaultNumberCaption = new Label();
            this.lblProxyAddressCaption = new Label();
            this.lblProxyDomainCaption = new Label();
            this.lblProxyLoginCaption = new Label();
            this.lblProxyPasswordCaption = new Label();
            this.txtUsername = new TextBox();
            this.txtPassword = new TextBox();
            this.txtDisplayName = new TextBox();
            this.txtProxyAddress = new TextBox();
            this.txtProxyDomain = new TextBox();
            this.txtProxyLogin = new TextBox();
            this.txtProxyPassword = new TextBox();
            this.chkDisplayTollNums = new CheckBox();
            this.chkDisplayTFNums = new CheckBox();
            this.chkAutoCheckForUpdates = new CheckBox();
            this.chkUseProxy = new CheckBox();
            this.clbAccessNumbers = new CheckedListBox();
            this.cboDefaultNumber = new ComboBox();
            this.btnDownload = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            // 
            // lblUsernameCaption
            // 
            this.lblUsernameCaption.AutoSize = true;
            this.lblUsernameCaption.Location = new Point(12, 15);
            this.lblUsernameCaption.Text = "User name:";
            // 
            // lblPasswordCaption
            // 
            this.lblPasswordCaption.AutoSize = true;
            this.lblPasswordCaption.Location = new Point(12, 42);
            this.lblPasswordCaption.Text = "Password:";
            // 
            // lblDisplayNameCaption
            // 
            this.lblDisplayNameCaption.AutoSize = true;
            this.lblDisplayNameCaption.Location = new Point(12, 69);
            this.lblDisplayNameCaption.Text = "Display name:";
            // 
            // lblConferenceIDCaption
            // 
            this.lblConferenceIDCaption.AutoSize = true;
            this.lblConferenceIDCaption.Location = new Point(12, 96);
            this.lblConferenceIDCaption.Text = "Conference room ID:";
            // 
            // lblConferenceID
            // 
            this.lblConferenceID.AutoSize = true;
            this.lblConferenceID.Location = new Point(130, 96);
            this.lblConferenceID.Name = "lblConferenceID";
            // 
            // lblLastInfoUpdateCaption
            // 
            this.lblLastInfoUpdateCaption.AutoSize = true;
            this.lblLastInfoUpdateCaption.Location = new Point(12, 116);
            this.lblLastInfoUpdateCaption.Text = "Last download:";
            // 
            // lblLastInfoUpdate
            // 
            this.lblLastInfoUpdate.AutoSize = true;
            this.lblLastInfoUpdate.Location = new Point(130, 116);
            this.lblLastInfoUpdate.Name = "lblLastInfoUpdate";
            // 
            // lblAccessNumbersCaption
            // 
            this.lblAccessNumbersCaption.AutoSize = true;
            this.lblAccessNumbersCaption.Location = new Point(12, 140);
            this.lblAccessNumbersCaption.Text = "Access numbers shown in invitations:";
            // 
            // lblDefaultNumberCaption
            // 
            this.lblDefaultNumberCaption.AutoSize = true;
            this.lblDefaultNumberCaption.Location = new Point(12, 268);
            this.lblDefaultNumberCaption.Text = "Default number:";
            // 
            // lblProxyAddressCaption
            // 
            this.lblProxyAddressCaption.AutoSize = true;
            this.lblProxyAddressCaption.Location = new Point(12, 396);
            this.lblProxyAddressCaption.Text = "Proxy address:";
            // 
            // lblProxyDomainCaption
            // 
            this.lblProxyDomainCaption.AutoSize = true;
            this.lblProxyDomainCaption.Location = new Point(12, 423);
            this.lblProxyDomainCaption.Text = "Domain:";
            // 
            // lblProxyLoginCaption
            // 
            this.lblProxyLoginCaption.AutoSize = true;
            this.lblProxyLoginCaption.Location = new Point(250, 423);
            this.lblProxyLoginCaption.Text = "Login:";
            // 
            // lblProxyPasswordCaption
            // 
            this.lblProxyPasswordCaption.AutoSize = true;
            this.lblProxyPasswordCaption.Location = new Point(12, 450);
            this.lblProxyPasswordCaption.Text = "Proxy password:";
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new Point(130, 12);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new Size(200, 20);
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new Point(130, 39);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new Size(200, 20);
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // txtDisplayName
            // 
            this.txtDisplayName.Location = new Point(130, 66);
            this.txtDisplayName.Name = "txtDisplayName";
            this.txtDisplayName.Size = new Size(200, 20);
            // 
            // txtProxyAddress
            // 
            this.txtProxyAddress.Location = new Point(130, 393);
            this.txtProxyAddress.Name = "txtProxyAddress";
            this.txtProxyAddress.Size = new Size(338, 20);
            // 
            // txtProxyDomain
            // 
            this.txtProxyDomain.Location = new Point(130, 420);
            this.txtProxyDomain.Name = "txtProxyDomain";
            this.txtProxyDomain.Size = new Size(110, 20);
            // 
            // txtProxyLogin
            // 
            this.txtProxyLogin.Location = new Point(310, 420);
            this.txtProxyLogin.Name = "txtProxyLogin";
            this.txtProxyLogin.Size = new Size(158, 20);
            // 
            // txtProxyPassword
            // 
            this.txtProxyPassword.Location = new Point(130, 447);
            this.txtProxyPassword.Name = "txtProxyPassword";
            this.txtProxyPassword.Size = new Size(200, 20);
            this.txtProxyPassword.UseSystemPasswordChar = true;
            // 
            // chkDisplayTollNums
            // 
            this.chkDisplayTollNums.AutoSize = true;
            this.chkDisplayTollNums.Location = new Point(12, 295);
            this.chkDisplayTollNums.Name = "chkDisplayTollNums";
            this.chkDisplayTollNums.Text = "Show toll numbers in invitations";
            // 
            // chkDisplayTFNums
            // 
            this.chkDisplayTFNums.AutoSize = true;
            this.chkDisplayTFNums.Location = new Point(12, 318);
            this.chkDisplayTFNums.Name = "chkDisplayTFNums";
            this.chkDisplayTFNums.Text = "Show toll-free numbers in invitations";
            // 
            // chkAutoCheckForUpdates
            // 
            this.chkAutoCheckForUpdates.AutoSize = true;
            this.chkAutoCheckForUpdates.Location = new Point(12, 341);
            this.chkAutoCheckForUpdates.Name = "chkAutoCheckForUpdates";
            this.chkAutoCheckForUpdates.Text = "Check for updates automatically";
            // 
            // chkUseProxy
            // 
            this.chkUseProxy.AutoSize = true;
            this.chkUseProxy.Location = new Point(12, 370);
            this.chkUseProxy.Name = "chkUseProxy";
            this.chkUseProxy.Text = "Use a proxy";
            // 
            // clbAccessNumbers
            // 
            this.clbAccessNumbers.CheckOnClick = true;
            this.clbAccessNumbers.DisplayMember = "FullStringWithType";
            this.clbAccessNumbers.Location = new Point(12, 158);
            this.clbAccessNumbers.Name = "clbAccessNumbers";
            this.clbAccessNumbers.Size = new Size(456, 94);
            // 
            // cboDefaultNumber
            // 
            this.cboDefaultNumber.DisplayMember = "FullStringWithType";
            this.cboDefaultNumber.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboDefaultNumber.Location = new Point(130, 265);
            this.cboDefaultNumber.Name = "cboDefaultNumber";
            this.cboDefaultNumber.Size = new Size(338, 21);
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new Point(298, 93);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new Size(170, 23);
            this.btnDownload.Text = "Download access numbers";
            this.btnDownload.Click += new EventHandler(this.btnDownload_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(312, 485);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(393, 485);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            // 
            // SettingsForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(480, 520);
            this.Controls.AddRange(new Control[] {
                this.lblUsernameCaption, this.lblPasswordCaption, this.lblDisplayNameCaption, this.lblConferenceIDCaption,
                this.lblConferenceID, this.lblLastInfoUpdateCaption, this.lblLastInfoUpdate, this.lblAccessNumbersCaption,
                this.lblDefaultNumberCaption, this.lblProxyAddressCaption, this.lblProxyDomainCaption, this.lblProxyLoginCaption,
                this.lblProxyPasswordCaption, this.txtUsername, this.txtPassword, this.txtDisplayName,
                this.txtProxyAddress, this.txtProxyDomain, this.txtProxyLogin, this.txtProxyPassword,
                this.chkDisplayTollNums, this.chkDisplayTFNums, this.chkAutoCheckForUpdates, this.chkUseProxy,
                this.clbAccessNumbers, this.cboDefaultNumber, this.btnDownload, this.btnOK,
                this.btnCancel,
            });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "RenveRia Plugin Settings";
        }
    }
}
