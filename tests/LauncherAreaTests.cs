/*
 * Opens the launcher window on the install set up for the tests and checks what it shows and
 * writes. Apply saves settings.xml, the phonebook, the simulator cfg and the theater registry
 * keys. Launch starts the simulator with the argument line and closes the window unless told not
 * to. Programs are started through the tools and the start list, the install folder can be changed
 * by browsing, and old settings files are converted. The helpers open, standinLog and resetInstall
 * are shared with the other test classes. Each started program writes its name and arguments to
 * the standin.log of its folder, and the tests read that log.
 */
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using TalsaVo.Src;
using TalsaVo.Src.AccessFile;
using TalsaVo.Src.Extra;
using TalsaVo.Src.Settings_Launcher;
using TalsaVo.Src.UC.LauncherUC;
using Xunit;

namespace TalsaVo.Tests
{
    /// <summary>
    /// xUnit does not run test classes in the same collection in parallel. All of these classes
    /// change the same settings, files, registry keys and open windows.
    /// </summary>
    [Collection("launcher")]
    public class LauncherAreaTests
    {
        /// <summary>
        /// Callers dispose the window in a using block, except for tests where the launch disposes
        /// it by itself.
        /// </summary>
        internal static LauncherDsg open()
        {
            LauncherDsg dsg = new LauncherDsg();
            dsg.Show();
            // The MFDs load on worker threads: they are left to finish before a test goes on.
            Ui.pump(1000);
            return dsg;
        }

        /// <summary>
        /// Returns an empty string while the log does not exist yet, so waits can poll it before
        /// the program has written anything.
        /// </summary>
        internal static string standinLog(string folder = "")
        {
            string log = Path.Combine(Sandbox.Install, folder, "standin.log");
            return File.Exists(log) ? File.ReadAllText(log) : "";
        }

        /// <summary>
        /// Restores the settings and the three files the launcher writes, and deletes the root log
        /// so it holds only what the next test starts.
        /// </summary>
        internal static void resetInstall()
        {
            Sandbox.resetSettings();
            foreach (string file in new[] { "FalconBMS.cfg", "phonebkn.ini", "config/Viper.ini" }) { Sandbox.resetFile(file); }
            File.Delete(Path.Combine(Sandbox.Install, "standin.log"));
        }

        [Fact]
        public void MainWindowShowsTheInstall()
        {
            resetInstall();
            using (new Dialogs())
            using (LauncherDsg dsg = open())
            {
                Assert.Equal("OF Launcher 2.6.0.0 - Viper", dsg.Text);
                Assert.Equal(Sandbox.Install, dsg.falconDirTxtBox.Text);
                ComboBox theaters = Ui.field<TheaterUC>(dsg, "theaterUC").ListTheaterComboBox;
                Assert.Equal("Balkans|Korea", theaters.Items[0] + "|" + theaters.Items[1]);
                Assert.Equal("Korea", theaters.Text);
            }
        }

        [Fact]
        public void FolderPictureOpensTheInstallInTheFileManager()
        {
            // Points windir at a folder whose explorer.exe logs its arguments. The click is
            // expected to start that program with the install path.
            string windows = Path.Combine(Sandbox.Repo, "stubs/build/windows");
            string log = Path.Combine(windows, "standin.log");
            File.Delete(log);
            System.Environment.SetEnvironmentVariable("windir", windows);
            using (new Dialogs())
            using (LauncherDsg dsg = open())
            {
                // OnClick is protected, so it is invoked by name.
                Ui.call(Ui.field<PictureBox>(dsg, "explorerPicture"), "OnClick", System.EventArgs.Empty);
                Ui.waitFor(() => File.Exists(log) && File.ReadAllText(log) == "explorer.exe " + Sandbox.Install + "\n");
            }
            Ui.waitFor(() => Environnement.closeWindow("explorer.exe", true));
        }

        [Fact]
        public void ApplyWritesMultiplayerOptionsAndTheater()
        {
            resetInstall();
            using (Dialogs dialogs = new Dialogs())
            using (LauncherDsg dsg = open())
            {
                Ui.field<CheckBox>(dsg.paramMpUC, "hiresChkBox").Checked = true;
                dsg.paramMpUC.BWChkBox.Checked = true;
                dsg.paramMpUC.BWTxtBox.Text = "512";
                // The host chosen here is written as its address to the phonebook's Contact 1.
                Ui.field<ComboBox>(dsg.paramMpUC, "ipHostGameCBox").Text = "Wing - localhost";
                Ui.field<MpCriticalOptionsUC>(dsg, "mpCriticalOptionsUC").TreesChkBox.Checked = false;
                Ui.field<TheaterUC>(dsg, "theaterUC").ListTheaterComboBox.SelectedIndex = 0;
                dsg.applyBtn.PerformClick();

                Assert.Contains("Settings have been saved successfully.", dialogs.All);
                // The label holds only the hires and bandwidth switches, because the own-address
                // box is not checked.
                Assert.Equal(" -hires -bandwidth 512", dsg.commandLineLbl.Text);
                Assert.Contains("<Hires>true</Hires>", File.ReadAllText(Path.Combine(Application.StartupPath, "settings.xml")));
                Assert.Equal("127.0.0.1", IniFile.getValue("Contact 1", "IPaddress", Datas.Instance.PhoneBknPath));
                Assert.Equal("512", IniFile.getValue("Contact 1", "SetBandWidth", Datas.Instance.PhoneBknPath));
                // Unchecking trees writes g_bDisplayTrees 0 to the cfg.
                Assert.Contains("set g_bDisplayTrees 0", Sandbox.read("FalconBMS.cfg"));
                RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microprose\Falcon\4.0");
                Assert.Equal("Balkans", key.GetValue("curTheater"));
                Assert.Equal(Path.Combine(Sandbox.Install, "Balkans/terrdata"), key.GetValue("theaterDir"));
                // Puts the theater back to Korea so later tests start from the same registry
                // values.
                Ui.field<TheaterUC>(dsg, "theaterUC").ListTheaterComboBox.Text = "Korea";
                dsg.applyBtn.PerformClick();
            }
        }

        [Fact]
        public void BandwidthThatIsNotANumberIsRefused()
        {
            resetInstall();
            using (Dialogs dialogs = new Dialogs())
            using (LauncherDsg dsg = open())
            {
                dsg.paramMpUC.BWChkBox.Checked = true;
                dsg.paramMpUC.BWTxtBox.Text = "12a";
                // saveData is called directly. It rejects "12a" with a message, and the phonebook
                // keeps 1024, the value from the reset.
                dsg.paramMpUC.saveData();
                Assert.Contains("BandWidth must be a positive integer", dialogs.All);
                Assert.Equal("1024", IniFile.getValue("Contact 1", "SetBandWidth", Datas.Instance.PhoneBknPath));
            }
        }

        [Fact]
        public void LaunchStartsTheSimulatorWithTheArgumentLineAndCloses()
        {
            resetInstall();
            using (new Dialogs())
            {
                // Not in a using block, because a launch without doNotClose disposes the window.
                LauncherDsg dsg = open();
                dsg.paramMpUC.BWChkBox.Checked = true;
                dsg.paramMpUC.BWTxtBox.Text = "256";
                dsg.launchOFBtn.PerformClick();
                Ui.waitFor(() => standinLog() != "");
                Assert.Equal("F4-BMS.exe -bandwidth 256\n", standinLog());
                Assert.True(dsg.IsDisposed);
                Assert.Equal("256", IniFile.getValue("Contact 1", "SetBandWidth", Datas.Instance.PhoneBknPath));

                dsg = open();
                Ui.field<CheckBox>(dsg, "doNotCloseChkBox").Checked = true;
                dsg.launchOFBtn.PerformClick();
                // Two launch lines plus the final newline make three parts after the split.
                Ui.waitFor(() => standinLog().Split('\n').Length == 3);
                Assert.False(dsg.IsDisposed);
                dsg.Dispose();
            }
            // Each launch left a simulator window open, so it is closed twice.
            Ui.waitFor(() => Environnement.closeWindow("F4-BMS.exe", true));
            Ui.waitFor(() => Environnement.closeWindow("F4-BMS.exe", true));
        }

        [Fact]
        public void ProgramsListedAtStartStartWithTheLauncher()
        {
            resetInstall();
            // Desc is the program path and Value its arguments, so the log line is the file name
            // followed by "-quiet".
            Settings.Instance.ProgsAtStart.Add(new FavoriteProfile { Desc = Path.Combine(Sandbox.Install, "voicesetup.exe"), Value = "-quiet" });
            using (new Dialogs())
            using (LauncherDsg dsg = open())
            {
                Ui.waitFor(() => standinLog() != "");
                Assert.Equal("voicesetup.exe -quiet\n", standinLog());
            }
            Ui.waitFor(() => Environnement.closeWindow("voicesetup.exe", true));
        }

        [Fact]
        public void BrowseToAnotherInstallReloadsFromIt()
        {
            resetInstall();
            string second = Path.Combine(Sandbox.Work, "second");
            // Makes a second install with an empty pilot ini and a cfg that turns trees off. A
            // reload from it shows up as the trees box being unchecked.
            Sandbox.run("cp", "-r " + Sandbox.Install + " " + second);
            File.WriteAllText(Path.Combine(second, "config/Viper.ini"), "");
            File.WriteAllText(Path.Combine(second, "FalconBMS.cfg"), "set g_bDisplayTrees 0\n");
            using (Dialogs dialogs = new Dialogs())
            using (LauncherDsg dsg = open())
            {
                string chosen = second;
                // The handler reads chosen when it runs, so changing chosen between clicks points
                // each browse at a different folder.
                dialogs.Handler = delegate(Form form)
                {
                    if (form.Text != "Browse For Folder") { return false; }
                    dsg.folderBrowserDialog1.SelectedPath = chosen;
                    Dialogs.findButton(form, "OK").PerformClick();
                    return true;
                };
                dsg.browseBtn.PerformClick();
                Assert.Contains("OF Version has been successfully changed.", dialogs.All);
                Ui.pump(1000);
                Assert.Equal(second, Falcon.Instance.FalconDir);
                Assert.Equal(second, dsg.falconDirTxtBox.Text);
                Assert.False(Ui.field<MpCriticalOptionsUC>(dsg, "mpCriticalOptionsUC").TreesChkBox.Checked);

                // The work folder is not an install, so it is refused with a message.
                chosen = Sandbox.Work;
                dsg.browseBtn.PerformClick();
                Assert.Contains("The directory is not an OF Directory.", dialogs.All);
                // Browses back to the original install so later tests find it as the current one.
                chosen = Sandbox.Install;
                dsg.browseBtn.PerformClick();
                Ui.pump(1000);
                Assert.Equal(Sandbox.Install, Falcon.Instance.FalconDir);
            }
        }

        [Fact]
        public void ToolsStartTheSimulatorsCompanionPrograms()
        {
            resetInstall();
            using (new Dialogs())
            using (LauncherDsg dsg = open())
            {
                dsg.configEditorBtn.PerformClick();
                Ui.field<ToolStripMenuItem>(dsg, "voiceSetupToolStripMenuItem").PerformClick();
                Ui.field<ToolStripMenuItem>(dsg, "voiceServerToolStripMenuItem").PerformClick();
                // Three programs plus the final newline make four parts. The lines are sorted
                // because the programs can start in any order.
                Ui.waitFor(() => standinLog().Split('\n').Length == 4);
                string[] started = standinLog().Trim().Split('\n');
                System.Array.Sort(started);
                Assert.Equal("F4-BMS config editor.exe|voiceserverBMS2.2.exe|voicesetup.exe", string.Join("|", started));
            }
            foreach (string title in new[] { "F4-BMS config editor.exe", "voicesetup.exe", "voiceserverBMS2.2.exe" }) { Ui.waitFor(() => Environnement.closeWindow(title, true)); }
        }

        [Fact]
        public void OldFormatSettingsAreMigratedOnStart()
        {
            // Writes a settings file in the old format, with profile elements keyed by a name
            // attribute, 1 and 0 for booleans, and a latin-9 encoding declaration.
            string path = Path.Combine(Application.StartupPath, "settings.xml");
            File.WriteAllText(path, string.Join("\n",
                "<?xml version=\"1.0\" encoding=\"iso-8859-15\"?>",
                "<Profiles>", "<Params>",
                "<profile name=\"Online\">", "<Hires>1</Hires>", "<BandWidth>0</BandWidth>", "</profile>",
                "<Devices>", "<profile name=\"Check\">", "<TrackIR>1</TrackIR>", "</profile>", "</Devices>",
                "<TS>", "<profile name=\"TS\">", "<Delay>1</Delay>", "<Close>1</Close>", "</profile>", "</TS>",
                "<ProgsAtStart>", "<profile name=\"C:\\prog.exe\">", "<Args>-x</Args>", "</profile>", "</ProgsAtStart>",
                "<Game_host>", "<profile name=\"Wing\">", "<Ip>10.0.0.1</Ip>", "</profile>", "</Game_host>",
                "<ftp>", "<profile name=\"Squadron\">", "<Port>21</Port>", "</profile>", "</ftp>",
                "</Params>", "</Profiles>"));
            // Reading converts the file: 1 and 0 become true and false, a profile's name goes to
            // Desc or Name, and its inner element goes to Value.
            XmlReaderWriter.Instance.readSettings();

            Assert.True(Settings.Instance.Online.Hires);
            Assert.False(Settings.Instance.Online.BandWidth);
            Assert.True(Settings.Instance.Devices.Check.TrackIR);
            Assert.True(Settings.Instance.TS.Close);
            Assert.Equal(1, Settings.Instance.TS.Delay);
            Assert.Equal("C:\\prog.exe=-x", Settings.Instance.ProgsAtStart[0].Desc + "=" + Settings.Instance.ProgsAtStart[0].Value);
            Assert.Equal("Wing=10.0.0.1", Settings.Instance.GameHost[0].Desc + "=" + Settings.Instance.GameHost[0].Value);
            Assert.Equal("Squadron", Settings.Instance.FTP[0].Name);
            // The file has been written back without the old encoding declaration.
            Assert.DoesNotContain("iso-8859-15", File.ReadAllText(path));
            Sandbox.resetSettings();
        }
    }
}
