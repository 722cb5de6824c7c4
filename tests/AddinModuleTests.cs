using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AddinExpress.MSO;
using Microsoft.Win32;
using OutlookStandIn;
using Xunit;

namespace PriveTra.Tests
{
    /// <summary>Moves the machine config file aside while the tests run, so that the start creates it anew.</summary>
    public class MachineConfigFixture : IDisposable
    {
        /// <summary>
        /// The path comes from a default MachineConfig, so it is the same machine file the add-in
        /// reads at start.
        /// </summary>
        private readonly string path = new MachineConfig().DEFAULT_MACHINE_DATAPATH;
        /// <summary>
        /// Null when no file existed, which Dispose takes to mean there is nothing to restore.
        /// </summary>
        private readonly byte[] saved;

        public MachineConfigFixture()
        {
            // The bytes are read before the delete so that the machine's own file comes back
            // unchanged after the tests, whatever the tests wrote.
            if (File.Exists(path))
                saved = File.ReadAllBytes(path);
            File.Delete(path);
        }

        public void Dispose()
        {
            // The file the tests created is removed before the saved copy goes back; with no saved
            // copy the machine is left without the file, as it was at the start.
            File.Delete(path);
            if (saved != null)
                File.WriteAllBytes(path, saved);
        }
    }

    /// <summary>The add-in as the Outlook stand-in starts it, with a user of its own each time.</summary>
    public class AddinModuleTests : IClassFixture<MachineConfigFixture>, IClassFixture<XmlApiFixture>
    {
        private readonly XmlApiFixture server;

        public AddinModuleTests(MachineConfigFixture machineConfig, XmlApiFixture server) { this.server = server; }

        private static AddinModule Start()
        {
            // A fresh random directory under the temp path becomes XDG_CONFIG_HOME, which Mono
            // uses for the per-user application data folder, so the new module finds no user
            // config and writes its defaults there.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName);
            // Listeners from an earlier start are closed first; otherwise they would stay open and
            // also receive every Trace line this start writes.
            CloseLog();
            var module = new AddinModule();
            // Once Connect has raised the initialize event and returned, the tests expect the
            // config files and the log to exist.
            OutlookHost.Connect(module, new Microsoft.Office.Interop.Outlook.Application());
            return module;
        }

        /// <summary>Closes the log that the start opened, so that it can be read.</summary>
        private static void CloseLog()
        {
            // ToList copies the matches first so that Trace.Listeners is not changed while it is
            // being enumerated.
            foreach (TraceListener listener in Trace.Listeners.OfType<TextWriterTraceListener>().ToList())
            {
                // Closing flushes the writer and releases the file so that the test can open it.
                listener.Close();
                Trace.Listeners.Remove(listener);
            }
        }

        /// <summary>Clicks a ribbon button and returns what the add-in printed, such as a meeting.</summary>
        private static string Click(AddinModule module, string caption)
        {
            TextWriter console = Console.Out;
            var output = new StringWriter();
            // Console output is captured only for the length of the click; the meeting text the
            // add-in prints goes here.
            Console.SetOut(output);
            // Single throws unless exactly one button has this caption; PerformClick runs the
            // handler synchronously, so any dialog it opened has closed by the time it returns.
            try { module.GetContainer().Components.OfType<ADXRibbonButton>().Single(b => b.Caption == caption).PerformClick(); }
            finally { Console.SetOut(console); }
            return output.ToString();
        }

        /// <summary>Acts on the dialog of that name once it is shown, and closes it if the action did not.</summary>
        private static void WhenShown(string name, Action<Form> action)
        {
            // Set to null first so the lambda can refer to itself and unsubscribe.
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                // Application.Idle is also raised inside ShowDialog's modal loop, so each idle
                // pass looks for the named dialog; the Visible check skips a form that exists but
                // is not yet shown.
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == name && f.Visible);
                if (form == null)
                    return;
                // Unsubscribing before acting makes the action run once, even though the dialog's
                // loop keeps raising Idle.
                Application.Idle -= idle;
                // Closing in finally ends ShowDialog even when the action throws, so the click
                // returns instead of hanging the test.
                try { action(form); }
                finally { form.Close(); }
            };
            // This must be armed before the click that shows the dialog, since that click does not
            // return until the dialog closes.
            Application.Idle += idle;
        }

        /// <summary>
        /// The search reaches controls nested in panels and group boxes, and Single throws unless
        /// exactly one control has the name.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control { return (T)form.Controls.Find(name, true).Single(); }

        [Fact]
        public void StartCreatesBothConfigFilesWithDefaultsAndWritesTheLog()
        {
            AddinModule module = Start();
            CloseLog();

            var defaults = new MachineConfig();
            // The fixture moved the machine file aside, so the start writes it anew and it must
            // hold the default website link.
            Assert.Contains("<WebsiteLink>" + defaults.WebsiteLink + "</WebsiteLink>", File.ReadAllText(defaults.DEFAULT_MACHINE_DATAPATH));
            // The user file lies in the fresh folder Start created, so it holds only defaults,
            // such as the update check switched off.
            Assert.Contains("<AutoCheckForUpdates>false</AutoCheckForUpdates>", File.ReadAllText(module.MyUserConfig.DEFAULT_USER_DATAPATH));
            Assert.Contains("Begin Outlook Plugin Trace", File.ReadAllText(Path.Combine(Application.UserAppDataPath, "privetra.log")));
            // Under the test runner the host's version is Mono's (4.x), so the command bar stays, as on Outlook 2007.
            Assert.Null(module.GetContainer().Components.OfType<ADXOlExplorerCommandBar>().Single().FolderName);
        }

        [Fact]
        public void ScheduleConferenceFillsTheTemplateWithTheSelectedNumbers()
        {
            AddinModule module = Start();
            UserConfig config = module.MyUserConfig;
            config.DisplayName = "Ann Smith";
            config.ConferenceID = "4815162342";
            // Of the three numbers, the Germany one has ShowNumber unset, and the toll-free one is
            // shown but only the toll display is switched on, so the invitation should list the
            // first number alone.
            config.AccessNumbers = new List<AccessNumber>
            {
                new AccessNumber("United States +1 (555) 123-4567", AccessNumber.TollTypes.Toll) { ShowNumber = true },
                new AccessNumber("Germany +49 (30) 901820", AccessNumber.TollTypes.Toll),
                new AccessNumber("United States +1 (800) 555-0100", AccessNumber.TollTypes.TollFree) { ShowNumber = true },
            };
            // The default number is the one that goes into the Location line.
            config.DefaultNumber = config.AccessNumbers[0];
            config.DisplayTollNums = true;

            string meeting = Click(module, "Schedule RenveRia Conference");

            Assert.Contains("Location: Dial in: United States +1 (555) 123-4567, Conference Room ID#: 4815162342", meeting);
            Assert.EndsWith("Ann Smith has invited you to a RenveRia conference call.\n\nConference Room ID#: 4815162342\n"
                + "\nToll Numbers:\nUnited States +1 (555) 123-4567\n\n", meeting);
        }

        [Fact]
        public void SettingsDownloadKeepsTheChoicesThatScheduleConferenceThenUses()
        {
            AddinModule module = Start();
            module.MyMachineConfig.XMLAPIAddress = server.MachineConfig.XMLAPIAddress;
            WhenShown("SettingsForm", form =>
            {
                Find<TextBox>(form, "txtUsername").Text = "alice";
                Find<TextBox>(form, "txtPassword").Text = "Secret1";
                Find<TextBox>(form, "txtDisplayName").Text = "Ann Smith";
                Find<Button>(form, "btnDownload").PerformClick();
                var numbers = Find<CheckedListBox>(form, "clbAccessNumbers");
                // One index serves both the checked list and the default box, which holds only
                // while both show the numbers in the same order.
                int ukTollFree = numbers.Items.Cast<AccessNumber>().ToList().FindIndex(n => n.Number == "+44 (800) 046-0958");
                numbers.SetItemChecked(ukTollFree, true);
                Find<ComboBox>(form, "cboDefaultNumber").SelectedIndex = ukTollFree;
                Find<CheckBox>(form, "chkDisplayTFNums").Checked = true;
                // A second download keeps what was chosen.
                Find<Button>(form, "btnDownload").PerformClick();
                Find<Button>(form, "btnOK").PerformClick();
            });
            Click(module, "RenveRia Plugin Settings");

            // The stored password is the encrypted form of the typed one, the same pair that
            // LibraryTests pins for EncryptPassword.
            Assert.Contains("<Password>2ufsdfT</Password>", File.ReadAllText(module.MyUserConfig.DEFAULT_USER_DATAPATH));
            string meeting = Click(module, "Schedule RenveRia Conference");
            // The room ID comes from the download, and the default number keeps its country code
            // as downloaded.
            Assert.Contains("Location: Dial in: GB +44 (800) 046-0958, Conference Room ID#: 4815162342", meeting);
            // Only the toll-free section is expected, since only the toll-free display was
            // switched on and the UK toll-free number is the one checked.
            Assert.EndsWith("Conference Room ID#: 4815162342\n\nToll-Free Numbers:\nGB +44 (800) 046-0958\n\n", meeting);
        }

        [Fact]
        public void AboutShowsTheNameAndTheAddinsOwnVersion()
        {
            AddinModule module = Start();
            string shown = null;
            WhenShown("AboutForm", form =>
            {
                shown = Find<Label>(form, "lblName").Text + " " + Find<Label>(form, "lblVersion").Text;
                Find<Button>(form, "btnOK").PerformClick();
            });
            Click(module, "About...");

            // The version is that of the add-in's own assembly, not the host's Mono version that
            // the first test relies on.
            Assert.Equal("RenveRia Outlook Plugin Version " + typeof(AddinModule).Assembly.GetName().Version, shown);
        }

        [Fact]
        public void WebAccountHandsTheWebsiteLinkToProcessStart()
        {
            // Mono cannot open a URL, so the link is a program that leaves a mark.
            AddinModule module = Start();
            // A temporary file becomes a shell script that creates a mark file beside itself when
            // run.
            string program = Path.GetTempFileName(), mark = program + ".opened";
            File.WriteAllText(program, "#!/bin/sh\ntouch " + mark + "\n");
            // WaitForExit makes sure the file is executable before the click tries to start it.
            Process.Start("chmod", "+x " + program).WaitForExit();
            module.MyMachineConfig.WebsiteLink = program;

            Click(module, "Web Account");

            // Process.Start does not wait for the program, so the test polls up to 100 times at
            // 100 ms, about ten seconds, for the mark.
            for (int i = 0; i < 100 && !File.Exists(mark); i++)
                System.Threading.Thread.Sleep(100);
            Assert.True(File.Exists(mark));
        }

        [Fact]
        public void RegisterRecordsTheAddinUnderOutlooksAddinsKey()
        {
            const string key = @"Software\Microsoft\Office\Outlook\Addins\PriveTra.AddinModule";
            // Registration writes under the local machine hive, and the test reads the key back
            // from there.
            AddinModule.AddinRegister(typeof(AddinModule));
            using (RegistryKey addin = Registry.LocalMachine.OpenSubKey(key))
                Assert.Equal("PriveTra", addin.GetValue("FriendlyName"));

            AddinModule.AddinUnregister(typeof(AddinModule));
            // After unregistering, the whole key is gone, so OpenSubKey returns null.
            Assert.Null(Registry.LocalMachine.OpenSubKey(key));
        }
    }
}
