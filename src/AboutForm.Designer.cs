using System.Drawing;
using System.Windows.Forms;

namespace PriveTra
{
    partial class AboutForm
    {
        private Label lblName;
        private Label lblVersion;
        private Button btnOK;

        private void InitializeComponent()
        {
            this.lblName = new Label();
            this.lblVersion = new Label();
            this.btnOK = new Button();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold);
            this.lblName.Location = new Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.Text = "RenveRia Outlook Plugin";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new Point(12, 40);
            this.lblVersion.Name = "lblVersion";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(177, 75);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Text = "OK";
            // 
            // AboutForm
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(264, 110);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "About";
        }
    }
}
