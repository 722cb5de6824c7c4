// Stand-in for Outlook 2016 with Add-in Express: a program (version 16, read by the add-in as Outlook's)
// that loads the add-in assembly named on its command line, joins its module to the stand-in Outlook
// application, and shows a plain window with one button per ribbon button.
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AddinExpress.MSO;

namespace OutlookStandIn
{
    public static class OutlookHost
    {
        /// <summary>Joins an add-in module to Outlook as Add-in Express does at Outlook's start.</summary>
        public static void Connect(ADXAddinModule module, object outlookApp)
        {
            ADXAddinModule.CurrentInstance = module;
            module.HostApplication = outlookApp;
            module.RaiseAddinInitialize();
        }

        [STAThread]
        static void Main(string[] args)
        {
            Assembly addin = Assembly.LoadFrom(args.Length > 0 ? args[0] : "PriveTra.dll");
            var module = (ADXAddinModule)Activator.CreateInstance(addin.GetTypes().First(t => t.IsSubclassOf(typeof(ADXAddinModule))));
            Connect(module, new Microsoft.Office.Interop.Outlook.Application());

            var ribbon = module.GetContainer().Components.OfType<ADXRibbonControl>().ToList();
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            foreach (ADXRibbonButton button in ribbon.OfType<ADXRibbonButton>())
            {
                var control = new Button { Text = button.Caption, AutoSize = true };
                control.Click += (sender, e) =>
                {
                    // Like Outlook, the host reports an add-in's error and goes on running.
                    try { button.PerformClick(); }
                    catch (Exception ex) { MessageBox.Show(ex.ToString(), "Add-in error"); }
                };
                panel.Controls.Add(control);
            }
            var window = new Form { Text = ribbon.OfType<ADXRibbonTab>().First().Caption, Width = 640, Height = 120 };
            window.Controls.Add(panel);
            Application.Run(window);
        }
    }
}
