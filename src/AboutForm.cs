using System;
using System.Reflection;
using System.Windows.Forms;

namespace PriveTra
{
    public partial class AboutForm : Form
    {
        public AboutForm()
        {
            InitializeComponent();
            // Inside the add-in Application.ProductVersion is Outlook's, so the assembly's is shown.
            this.lblVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
        }
    }
}
