// Stand-in for Add-in Express (AddinExpress.MSO), which these machines do not have: only the types
// and members that PriveTra's AddinModule uses. Controls made with a container add themselves to it,
// so the Outlook stand-in (OutlookHost) can find the ribbon buttons and click them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace AddinExpress.MSO
{
    public delegate void ADXEvents_EventHandler(object sender, EventArgs e);
    public delegate void ADXRibbonOnAction_EventHandler(object sender, IRibbonControl control, bool pressed);
    public delegate void ADXClick_EventHandler(object sender);

    public enum ADXRibbons { msrOutlookExplorer }
    public enum ADXOfficeHostApp { ohaOutlook }

    public interface IRibbonControl { }

    public class ADXAddinModule : Component
    {
        public static ADXAddinModule CurrentInstance { get; internal set; }

        public event ADXEvents_EventHandler AddinInitialize;
        public object HostApplication { get; internal set; }
        public string AddinName { get; set; }
        public bool RegisterForAllUsers { get; set; }
        public ADXOfficeHostApp SupportedApps { get; set; }

        public virtual IContainer GetContainer() { return null; }

        public virtual void UninstallControls() { }

        internal void RaiseAddinInitialize() { AddinInitialize?.Invoke(this, EventArgs.Empty); }

        private static RegistryKey AddinsKey(ADXAddinModule module)
        {
            return (module.RegisterForAllUsers ? Registry.LocalMachine : Registry.CurrentUser)
                .CreateSubKey(@"Software\Microsoft\Office\Outlook\Addins");
        }

        private static string ProgId(Type t) { return ((ProgIdAttribute)Attribute.GetCustomAttribute(t, typeof(ProgIdAttribute))).Value; }

        /// <summary>Records the add-in under Outlook's add-ins key, so that Outlook loads it at its start.</summary>
        public static void ADXRegister(Type t)
        {
            var module = (ADXAddinModule)Activator.CreateInstance(t);
            using (RegistryKey addins = AddinsKey(module))
            using (RegistryKey key = addins.CreateSubKey(ProgId(t)))
            {
                key.SetValue("FriendlyName", module.AddinName);
                key.SetValue("LoadBehavior", 3);
            }
        }

        public static void ADXUnregister(Type t)
        {
            using (RegistryKey addins = AddinsKey((ADXAddinModule)Activator.CreateInstance(t)))
                addins.DeleteSubKeyTree(ProgId(t), false);
        }
    }

    public class ADXControl : Component
    {
        public ADXControl(IContainer container) { container.Add(this); }

        public string Caption { get; set; }
        public List<ADXControl> Controls { get; } = new List<ADXControl>();
        public Color ImageTransparentColor { get; set; }
    }

    public class ADXRibbonControl : ADXControl
    {
        public ADXRibbonControl(IContainer container) : base(container) { }

        public string Id { get; set; }
        public ADXRibbons Ribbons { get; set; }
    }

    public class ADXRibbonTab : ADXRibbonControl { public ADXRibbonTab(IContainer container) : base(container) { } }

    public class ADXRibbonGroup : ADXRibbonControl
    {
        public ADXRibbonGroup(IContainer container) : base(container) { }

        public bool CenterVertically { get; set; }
    }

    public class ADXRibbonButtonGroup : ADXRibbonControl { public ADXRibbonButtonGroup(IContainer container) : base(container) { } }

    public class ADXRibbonMenu : ADXRibbonControl { public ADXRibbonMenu(IContainer container) : base(container) { } }

    public class ADXRibbonButton : ADXRibbonControl
    {
        public ADXRibbonButton(IContainer container) : base(container) { }

        /// <summary>
        /// In this stub the event is raised only by PerformClick, which passes null for the control
        /// and false for pressed. In Outlook the handler receives the clicked ribbon control.
        /// </summary>
        public event ADXRibbonOnAction_EventHandler OnClick;

        /// <summary>What Outlook does when the user clicks the button.</summary>
        public void PerformClick() { OnClick?.Invoke(this, null, false); }
    }

    public class ADXCommandBarControl : ADXControl
    {
        public ADXCommandBarControl(IContainer container) : base(container) { }

        public string ControlTag { get; set; }
        public bool Temporary { get; set; }
        public int UpdateCounter { get; set; }
    }

    public class ADXOlExplorerCommandBar : ADXCommandBarControl
    {
        public ADXOlExplorerCommandBar(IContainer container) : base(container) { }

        public string CommandBarName { get; set; }
        public string CommandBarTag { get; set; }
        /// <summary>The bar shows only in the explorer of the folder with this name.</summary>
        public string FolderName { get; set; }
    }

    public class ADXCommandBarPopup : ADXCommandBarControl { public ADXCommandBarPopup(IContainer container) : base(container) { } }

    public class ADXCommandBarButton : ADXCommandBarControl
    {
        public ADXCommandBarButton(IContainer container) : base(container) { }

        public event ADXClick_EventHandler Click;
    }
}
