/*
 * Covers the launcher panels and actions that deal with devices and helper programs. It reads the
 * device state from the registry entries the tests set up, loads the Cougar profile and restarts
 * the head-tracking program when the simulator is launched, and closes the TS program after its
 * delay. It also checks that the TS settings dialog saves only on OK, that the machine's own
 * address joins the argument line only when its box is checked, and what the about box shows. The
 * tests change shared Settings and registry values, so several of them put those values back at
 * the end.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using TalsaVo.Src;
using TalsaVo.Src.Devices;
using TalsaVo.Src.Extra;
using TalsaVo.Src.Settings_Launcher;
using TalsaVo.Src.UC.LauncherUC;
using Xunit;

namespace TalsaVo.Tests
{
    /// <summary>
    /// Own-IP and devices panels, the devices and TeamSpeak at launch, TS settings and the about
    /// box. The device entries are those of stubs/register.sh.
    /// </summary>
    [Collection("launcher")]
    public class DevicesTests
    {
        /// <summary>
        /// Registry path of the pedals' device-interface Control key. The tests switch the pedals
        /// between linked and not linked by changing its Linked value.
        /// </summary>
        private const string PEDALS_CONTROL = @"SYSTEM\CurrentControlSet\Control\DeviceClasses\{4d1e55b2-f16f-11cf-88cb-001111000030}\##?#USB#Vid_068e&Pid_00f2#6&3c4d5e6&0&3#{4d1e55b2-f16f-11cf-88cb-001111000030}\#\Control";

        /// <summary>
        /// Sets the Check flag of all three devices at once. A device whose Check flag is off is
        /// reported as "Not checked", whatever the registry says.
        /// </summary>
        private static void checkAll(bool check)
        {
            Settings.Instance.Devices.Check.TrackIR = check;
            Settings.Instance.Devices.Check.Thrustmaster_HOTAS_Cougar = check;
            Settings.Instance.Devices.Check.CH_PRO_PEDALS_USB = check;
        }

        /// <summary>
        /// A null argument deletes the Linked value, and any other object is stored as given, so
        /// the string "x" stores a value that is not a number. CreateSubKey opens the key if it
        /// exists and creates it if it does not.
        /// </summary>
        private static void setPedalsLinked(object linked)
        {
            RegistryKey control = Registry.LocalMachine.CreateSubKey(PEDALS_CONTROL);
            if (linked == null) { control.DeleteValue("Linked"); } else { control.SetValue("Linked", linked); }
            control.Close();
        }

        [Fact]
        public void DevicesPanelShowsWhatTheRegistrySays()
        {
            LauncherAreaTests.resetInstall();
            checkAll(true);
            Settings.Instance.Devices.Check.TrackIR = false;
            // A Linked value of 0 makes the pedals show "Not linked". The value is set back to 1
            // at the end so that later tests see the pedals linked again.
            setPedalsLinked(0);
            InfoPeriphsUC panel = new InfoPeriphsUC();
            panel.loadData();
            Assert.Equal("Not checked", Ui.field<Label>(panel, "trackIRStateLbl").Text);
            Assert.Equal("Linked", Ui.field<Label>(panel, "cougarStateLbl").Text);
            Assert.Equal("Profile : F16_voice.tmj", Ui.field<Label>(panel, "cougarProfilLbl").Text);
            Assert.Equal("Not linked", Ui.field<Label>(panel, "pedalsStateLbl").Text);
            setPedalsLinked(1);
        }

        [Fact]
        public void DeviceIsLinkedOnlyWithLinkedOneUnderItsUsbEntry()
        {
            checkAll(true);
            // Linked must be present and equal to 1. A text value or a missing value both count as
            // not linked.
            Assert.True(new CHProPedals().checkPeriphLinked());
            setPedalsLinked("x");
            Assert.False(new CHProPedals().checkPeriphLinked());
            setPedalsLinked(null);
            Assert.False(new CHProPedals().checkPeriphLinked());
            setPedalsLinked(1);
            // Adds a SymbolicName under the device's USB enum entry. A name with no braced class
            // id makes the check fail, while the full name whose parts match the Control path lets
            // it pass again.
            string usb = @"SYSTEM\CurrentControlSet\Enum\USB\Vid_068e&Pid_00f2\6&3c4d5e6&0&3\Device Parameters";
            RegistryKey parameters = Registry.LocalMachine.CreateSubKey(usb);
            parameters.SetValue("SymbolicName", "no brace");
            Assert.False(new CHProPedals().checkPeriphLinked());
            parameters.SetValue("SymbolicName", @"\??\USB#Vid_068e&Pid_00f2#6&3c4d5e6&0&3#{4d1e55b2-f16f-11cf-88cb-001111000030}");
            parameters.Close();
            // With every Check flag off, the pedals are not linked even though the registry says
            // they are.
            checkAll(false);
            Assert.False(new CHProPedals().checkPeriphLinked());
        }

        [Fact]
        public void LaunchLoadsTheCougarProfileRestartsTrackIRAndStartsProgramsOnClose()
        {
            LauncherAreaTests.resetInstall();
            checkAll(true);
            DevicesToLaunch launch = Settings.Instance.Devices.Launch;
            launch.Thrustmaster_HOTAS_Cougar = true;
            launch.TrackIR = true;
            // Two profiles are set. The first is loaded with /CD while IVC is active, and the
            // second with /CE once IVC is off and emulation is on. The space in the first path
            // reaches the compiler unquoted.
            launch.ProfileCougar1 = "/profiles/voice one.tmj";
            launch.ProfileCougar2 = "/profiles/novoice.tmj";
            // A program listed in ProgsOnClose is started on launch even though the window stays
            // open here.
            Settings.Instance.ProgsOnClose.Add(new FavoriteProfile { Desc = Path.Combine(Sandbox.Install, "voicesetup.exe"), Value = "" });
            // Deletes the logs so that each one holds only what this test starts, which lets the
            // exact-match assertions below work.
            foreach (string folder in new[] { "Thrustmaster", "NaturalPoint" }) { File.Delete(Path.Combine(Sandbox.Install, folder, "standin.log")); }
            Environnement.startProcess(Path.Combine(Sandbox.Install, "NaturalPoint/TrackIR.exe"), "first");
            Ui.waitFor(() => WinAPI.FindWindow("TrackIRClass", "TrackIR") != System.IntPtr.Zero);
            int firstTrackIR = (int)WinAPI.FindWindow("TrackIRClass", "TrackIR");

            using (new Dialogs())
            using (LauncherDsg dsg = LauncherAreaTests.open())
            {
                Ui.field<CheckBox>(dsg, "doNotCloseChkBox").Checked = true;
                dsg.launchOFBtn.PerformClick();
                Ui.waitFor(() => LauncherAreaTests.standinLog().Contains("F4-BMS.exe"));
                Assert.Equal("HOTASCompiler.exe /LOADER /CD /profiles/voice one.tmj\n", LauncherAreaTests.standinLog("Thrustmaster"));
                // The log shows the run started above with "first", followed by a fresh start with
                // no argument from the launch.
                Assert.Equal("TrackIR.exe first\nTrackIR.exe\n", LauncherAreaTests.standinLog("NaturalPoint"));
                Assert.Null(Process.GetProcesses().Length > 0 ? System.Array.Find(Process.GetProcesses(), p => p.Id == firstTrackIR) : null);
                Assert.Contains("voicesetup.exe\n", LauncherAreaTests.standinLog());

                // Turning IVC off and emulation on makes the second launch choose ProfileCougar2
                // and the /CE switch.
                dsg.ivcUC.IvcActivated = false;
                launch.EmulationOn = true;
                dsg.launchOFBtn.PerformClick();
                Ui.waitFor(() => LauncherAreaTests.standinLog("Thrustmaster").Contains("novoice"));
                Assert.EndsWith("HOTASCompiler.exe /LOADER /CE /profiles/novoice.tmj\n", LauncherAreaTests.standinLog("Thrustmaster"));
            }
            // Each launch opened the simulator and the on-close program once, so each of those
            // titles is closed twice.
            foreach (string title in new[] { "TrackIR", "F4-BMS.exe", "F4-BMS.exe", "voicesetup.exe", "voicesetup.exe" }) { Ui.waitFor(() => Environnement.closeWindow(title, true)); }

            // A compiler that ends without showing its window does not hold the launch.
            string compiler = Path.Combine(Sandbox.Install, "Thrustmaster/HOTASCompiler.exe");
            File.Delete(compiler);
            // Replaces the compiler with a link to a program that exits at once without opening a
            // window. loadProfile has to return within 5 s, and the later Join checks that it
            // does.
            Sandbox.run("ln", "-s /bin/true " + compiler);
            System.Threading.Thread load = new System.Threading.Thread(() => new Cougar().loadProfile("/profiles/novoice.tmj", false)) { IsBackground = true };
            load.Start();
            Assert.True(load.Join(5000));
            File.Delete(compiler);
            // Puts an executable back at the compiler's path for later tests, copied from the
            // install's voicesetup.exe.
            File.Copy(Path.Combine(Sandbox.Install, "voicesetup.exe"), compiler);
            Sandbox.resetSettings();
        }

        [Fact]
        public void TeamSpeakIsClosedAtLaunchAfterItsDelay()
        {
            LauncherAreaTests.resetInstall();
            // Close with a delay of 1 makes the launch leave the TS window open and the launcher
            // alive at first, then close both within the 3000 ms waits.
            Settings.Instance.TS.Close = true;
            Settings.Instance.TS.Delay = 1;
            Environnement.startProcess(Path.Combine(Sandbox.Install, "TeamSpeak/TeamSpeak.exe"));
            Ui.waitFor(() => WinAPI.FindWindow(null, "TeamSpeak 2") != System.IntPtr.Zero);
            using (new Dialogs())
            {
                // The dialog is not wrapped in a using block because the launch disposes it by
                // itself.
                LauncherDsg dsg = LauncherAreaTests.open();
                dsg.launchOFBtn.PerformClick();
                Assert.False(dsg.IsDisposed);
                Assert.NotEqual(System.IntPtr.Zero, WinAPI.FindWindow(null, "TeamSpeak 2"));
                Ui.waitFor(() => dsg.IsDisposed, 3000);
                Ui.waitFor(() => WinAPI.FindWindow(null, "TeamSpeak 2") == System.IntPtr.Zero, 3000);
            }
            Ui.waitFor(() => Environnement.closeWindow("F4-BMS.exe", true));
            Sandbox.resetSettings();
        }

        [Fact]
        public void TeamSpeakSettingsAreSavedOnOkAndColourTheButton()
        {
            LauncherAreaTests.resetInstall();
            using (Dialogs dialogs = new Dialogs())
            using (LauncherDsg dsg = LauncherAreaTests.open())
            {
                // The handler acts only on the TS settings form. For any other form it returns
                // false, and it presses whichever button dialogs.Answer names.
                dialogs.Handler = delegate(Form form)
                {
                    if (form.Text != "TeamSpeak Settings") { return false; }
                    Control uc = form.Controls["tsSettingsUC"];
                    Ui.field<CheckBox>(uc, "closeTSChkBox").Checked = true;
                    Ui.field<TextBox>(uc, "timeTxtBox").Text = "4";
                    Dialogs.findButton(form, dialogs.Answer).PerformClick();
                    return true;
                };
                Button tsButton = Ui.field<Button>(dsg, "tsSettingsBtn");
                // Cancel leaves TS.Close false. OK saves Delay 4 to settings.xml and turns the
                // button red.
                dialogs.Answer = "Cancel";
                tsButton.PerformClick();
                Assert.False(Settings.Instance.TS.Close);
                dialogs.Answer = "OK";
                tsButton.PerformClick();
                Assert.Equal(System.Drawing.Color.Red, tsButton.BackColor);
                Assert.Contains("<Delay>4</Delay>", File.ReadAllText(Path.Combine(Application.StartupPath, "settings.xml")));
            }
            Sandbox.resetSettings();
        }

        [Fact]
        public void OwnAddressGoesOnTheArgumentLineWhenAsked()
        {
            LauncherAreaTests.resetInstall();
            using (new Dialogs())
            using (LauncherDsg dsg = LauncherAreaTests.open())
            {
                IpPersoUC ipPerso = Ui.field<IpPersoUC>(dsg, "ipPersoUC");
                Ui.waitFor(() => ipPerso.IP != "0.0.0.0");
                Assert.Equal("", dsg.commandLineLbl.Text);
                // Checking the box raises IPFound, and pumping the message loop lets the launcher
                // rebuild the label, which then starts with " -ip ".
                Ui.field<CheckBox>(ipPerso, "addToCmdLineChkBox").Checked = true;
                Ui.pump(100);
                Assert.Equal(" -ip " + ipPerso.IP, dsg.commandLineLbl.Text);
            }
        }

        [Fact]
        public void AboutBoxShowsTheVersion()
        {
            using (Dialogs dialogs = new Dialogs())
            using (LauncherDsg dsg = LauncherAreaTests.open())
            {
                string version = null;
                dialogs.Handler = delegate(Form form)
                {
                    // Reads the version label out of the about box and closes it, so the modal
                    // call returns.
                    if (!(form is AboutBox1)) { return false; }
                    version = Ui.field<Label>(form, "versionLbl").Text;
                    form.Close();
                    return true;
                };
                // Calls the menu click handler directly, with null sender and args.
                Ui.call(dsg, "aboutToolStripMenuItem_Click", null, null);
                Assert.Equal("Version 2.6.0.0", version);
            }
        }
    }
}
