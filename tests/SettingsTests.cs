/*
 * Drives Options > Settings through the Dialogs helper. editSettings installs a handler that names
 * new FTP profiles "Second", runs the test's edits on the first SettingsDsg and presses the chosen
 * button. Boxes it does not handle get the default answer, and their text is kept in dialogs.All
 * for later asserts. The tests then check settings.xml, the launcher controls that follow it, FTP
 * profile normalisation, the Settings class, a profile list and the UDP port test. Launcher tests
 * end with resetSettings because all tests share the Settings singleton.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TalsaVo.Src;
using TalsaVo.Src.AccessFile;
using TalsaVo.Src.Extra;
using TalsaVo.Src.Dsg;
using TalsaVo.Src.Forms;
using TalsaVo.Src.Settings_Launcher;
using TalsaVo.Src.UC.ConfigUC;
using TalsaVo.Src.UC.FileTransfertUC;
using TalsaVo.Src.UC.LauncherUC;
using Xunit;

namespace TalsaVo.Tests
{
    /// <summary>
    /// Options > Settings: its pages, FTP profiles and the UDP port test.
    /// </summary>
    [Collection("launcher")]
    public class SettingsTests
    {
        private static string settingsXml()
        {
            // Reads the settings.xml that the sandbox places beside the test host.
            return File.ReadAllText(Path.Combine(Application.StartupPath, "settings.xml"));
        }

        /// <summary>
        /// Fills a profile list's description and value and clicks Add. A refused row shows a
        /// message box, which Dialogs records.
        /// </summary>
        private static void add(ProfilsManagerUC list, string desc, string value)
        {
            Ui.field<TextBox>(list, "descTxtBox").Text = desc;
            Ui.field<TextBox>(list, "valueTxtBox").Text = value;
            Ui.field<Button>(list, "addBtn").PerformClick();
        }

        /// <summary>
        /// Opens Options > Settings from the launcher, lets edit change its pages, then presses the
        /// button named answer.
        /// </summary>
        private static void editSettings(LauncherDsg dsg, Dialogs dialogs, string answer, Action<SettingsDsg> edit)
        {
            // done limits the edit to the first SettingsDsg. A settings dialog seen again falls
            // through to the default answer.
            bool done = false;
            dialogs.Handler = delegate(Form form)
            {
                // The new-profile name box always gets "Second", which the FTP tests then look up.
                if (form is ProfileNameDsg)
                {
                    Ui.field<TextBox>(form, "nameTxtBox").Text = "Second";
                    Dialogs.findButton(form, "OK").PerformClick();
                    return true;
                }
                // Returning false lets Dialogs record the box's text and press its default button.
                if (!(form is SettingsDsg) || done) { return false; }
                done = true;
                edit((SettingsDsg)form);
                Dialogs.findButton(form, answer).PerformClick();
                return true;
            };
            // The menu handler shows the dialog modally, so this returns after the handler's
            // button has closed it. Dialogs keeps answering boxes from its timer meanwhile.
            Ui.call(dsg, "settingsToolStripMenuItem_Click", null, null);
            // Clearing the handler gives any later box the default answer.
            dialogs.Handler = null;
            // Dialogs catches exceptions thrown inside the handler and records them, so this
            // assert is what makes such an exception fail the test.
            Assert.False(dialogs.All.Contains("handler failed"), dialogs.All);
        }

        [Fact]
        public void SettingsPagesAreSavedOnOkAndFollowedByTheLauncher()
        {
            LauncherAreaTests.resetInstall();
            using (Dialogs dialogs = new Dialogs())
            using (LauncherDsg dsg = LauncherAreaTests.open())
            {
                // Cancel drops the edit, so the Cougar check is not saved.
                editSettings(dsg, dialogs, "Cancel", s => Ui.field<CheckBox>(Ui.field<CheckAtStartUC>(s, "checkAtStartUC"), "cougarChkBox").Checked = true);
                Assert.False(Settings.Instance.Devices.Check.Thrustmaster_HOTAS_Cougar);

                editSettings(dsg, dialogs, "Ok", delegate(SettingsDsg s)
                {
                    Ui.field<Button>(s, "devicesBtn").PerformClick();
                    Ui.field<CheckBox>(Ui.field<CheckAtStartUC>(s, "checkAtStartUC"), "cougarChkBox").Checked = true;
                    DeviceToLaunch devices = Ui.field<DeviceToLaunch>(s, "deviceToLaunchUC");
                    // The profile group is enabled only while the Cougar box is checked.
                    Assert.False(Ui.field<GroupBox>(devices, "profilsGrpBox").Enabled);
                    Ui.field<CheckBox>(devices, "cougarChkBox").Checked = true;
                    Assert.True(Ui.field<GroupBox>(devices, "profilsGrpBox").Enabled);
                    Ui.field<TextBox>(devices, "profil1TxtBox").Text = "/profiles/voice.tmj";
                    Ui.field<Button>(s, "atStartBtn").PerformClick();
                    FavoriteProgsUC atStart = Ui.field<FavoriteProgsUC>(s, "atStartProgsUC");
                    // The empty path is refused, and its message is asserted after the dialog
                    // closes. The second row is kept with its path as the description.
                    add(atStart, "", "-a");
                    add(atStart, "/bin/prog", "-a");
                    Ui.field<Button>(s, "hostPanelBtn").PerformClick();
                    FavoriteIPsUC gameHosts = Ui.field<FavoriteIPsUC>(s, "gameHostIPsUC");
                    // The empty description is refused. The next row with the same address is
                    // accepted.
                    add(gameHosts, "", "127.0.0.4");
                    add(gameHosts, "Wing", "127.0.0.4");
                    add(Ui.field<FavoriteIPsUC>(s, "ivcHostIPsUC"), "Voice", "127.0.0.5");
                    // settings.xml held by another program: Ok tells so and leaves the dialog open.
                    using (new FileStream(Path.Combine(Application.StartupPath, "settings.xml"), FileMode.Open, FileAccess.Read, FileShare.None))
                    {
                        // With settings.xml locked, Ok cannot save. It reports the file and leaves
                        // the dialog open, with DialogResult None. The handler then presses Ok
                        // again after the lock is released, and that save succeeds.
                        Dialogs.findButton(s, "Ok").PerformClick();
                    }
                    Assert.Equal(DialogResult.None, s.DialogResult);
                    Assert.Contains("settings.xml", dialogs.All);
                });
                Assert.Contains("You must fill a path for the program.", dialogs.All);
                Assert.Contains("You must fill a description for the profil.", dialogs.All);

                string xml = settingsXml();
                Assert.Contains("<Thrustmaster_HOTAS_Cougar>true</Thrustmaster_HOTAS_Cougar>", xml);
                Assert.Contains("<ProfileCougar1>/profiles/voice.tmj</ProfileCougar1>", xml);
                Assert.Contains("<ProgsAtStart>\n    <FavoriteProfile Desc=\"/bin/prog\">\n      <Value>-a</Value>", xml.Replace("\r", ""));
                // The launcher's host combos show the new favourites as "description - address".
                Assert.True(Ui.field<ComboBox>(dsg.paramMpUC, "ipHostGameCBox").Items.Contains("Wing - 127.0.0.4"));
                Assert.True(Ui.field<ComboBox>(dsg.ivcUC, "ipHostCommsCBox").Items.Contains("Voice - 127.0.0.5"));
                Assert.Equal("Linked", Ui.field<Label>(dsg.infoPeriphsUC, "cougarStateLbl").Text);
            }
            // Restores and rereads the shipped settings for later tests.
            Sandbox.resetSettings();
        }

        [Fact]
        public void FtpProfilesAreCreatedSwitchedNormalisedAndDeleted()
        {
            LauncherAreaTests.resetInstall();
            using (Dialogs dialogs = new Dialogs())
            using (LauncherDsg dsg = LauncherAreaTests.open())
            {
                editSettings(dsg, dialogs, "Ok", delegate(SettingsDsg s)
                {
                    Ui.field<Button>(s, "ftpPanelBtn").PerformClick();
                    FtpSettingsUC ftp = Ui.field<FtpSettingsUC>(s, "ftpConfigUC");
                    // The new profile gets its name from the ProfileNameDsg answer and sorts ahead
                    // of the existing Squadron.
                    Ui.field<Button>(ftp, "newBtn").PerformClick();
                    Assert.Equal("Second|Squadron", string.Join("|", Settings.Instance.SortedFtpNames));
                    // These values carry trailing slashes and a backslash so that the checks below
                    // can show them normalised.
                    Ui.field<TextBox>(ftp, "ftpAddressTxtBox").Text = "ftp.second/";
                    Ui.field<TextBox>(ftp, "httpAddressTxtBox").Text = "http://second/";
                    Ui.field<TextBox>(ftp, "iniDirTxtBox").Text = "ini\\second/";
                    Ui.field<TextBox>(ftp, "dtcDirTxtBox").Text = "/dtc/";
                    Ui.field<TextBox>(ftp, "passTxtBox").Text = "secret";
                    Ui.field<TextBox>(ftp, "portTxtBox").Text = "2121";
                    // Switching to Squadron loads its own address, and switching back to Second
                    // leaves Second selected when Ok is pressed.
                    Ui.field<ComboBox>(ftp, "profNameCBox").SelectedItem = "Squadron";
                    Assert.Equal("localhost", Ui.field<TextBox>(ftp, "ftpAddressTxtBox").Text);
                    Ui.field<ComboBox>(ftp, "profNameCBox").SelectedItem = "Second";
                });
                FavoriteFTP second = Settings.Instance.getFTP("Second");
                // Trailing slashes are dropped, the backslash becomes a slash and the ini
                // directory gains a leading slash. The password is stored encrypted and decrypts
                // to the typed text.
                Assert.Equal("ftp.second|http://second|/ini/second|/dtc|secret|2121", string.Join("|", second.FtpAddress, second.HttpAddress, second.IniMissionDir, second.DtcFilesDir, Cryptage.decrypt(second.Password), second.Port));
                Assert.Same(second, Settings.Instance.getSelectedFTP());
                Assert.Contains("<FavoriteFTP Name=\"Second\" Selected=\"true\">", settingsXml());
                // The launcher's file-transfer control takes the new profile's HTTP address.
                Assert.Equal("http://second", Ui.field<string>(Ui.field<object>(dsg, "fileTransfertUC"), "httpAddress"));

                editSettings(dsg, dialogs, "Ok", delegate(SettingsDsg s)
                {
                    Ui.field<Button>(s, "ftpPanelBtn").PerformClick();
                    // Deleting the selected profile, Second, hands the selection back to Squadron.
                    Ui.field<Button>(Ui.field<FtpSettingsUC>(s, "ftpConfigUC"), "delBtn").PerformClick();
                });
                Assert.Null(Settings.Instance.getFTP("Second"));
                Assert.Equal("Squadron", Settings.Instance.getSelectedFTP().Name);
            }
            Sandbox.resetSettings();
        }

        [Fact]
        public void LauncherStartsAgainWithEveryFtpProfileDeleted()
        {
            LauncherAreaTests.resetInstall();
            using (Dialogs dialogs = new Dialogs())
            {
                using (LauncherDsg dsg = LauncherAreaTests.open())
                {
                    editSettings(dsg, dialogs, "Ok", delegate(SettingsDsg s)
                    {
                        Ui.field<Button>(s, "ftpPanelBtn").PerformClick();
                        // The test relies on this delete leaving no FTP profile in the saved
                        // settings.
                        Ui.field<Button>(Ui.field<FtpSettingsUC>(s, "ftpConfigUC"), "delBtn").PerformClick();
                    });
                }
                // A new start reads settings.xml, then CfgFile's static fields refresh Datas.
                XmlReaderWriter.Instance.readSettings();
                Datas.Instance.refresh();
                using (LauncherDsg dsg = LauncherAreaTests.open())
                {
                    // Loading still succeeds with no profile and leaves the profile name empty.
                    Assert.True(dsg.loadData());
                    Assert.Equal("", Datas.Instance.FtpProfil);
                }
            }
            Sandbox.resetSettings();
        }

        [Fact]
        public void SettingsFindTheSelectedAndNamedFtpProfiles()
        {
            Settings settings = new Settings();
            // With no profiles, getSelectedFTP returns a profile with an empty name rather than
            // null.
            Assert.Equal("", settings.getSelectedFTP().Name);
            settings.saveFTP(new FavoriteFTP { Name = "B" });
            settings.saveFTP(new FavoriteFTP { Name = "A", Selected = true });
            FavoriteFTP replacing = new FavoriteFTP { Name = "B", Port = 2121 };
            // Saving under an existing name replaces that instance, so the count stays at 2.
            settings.saveFTP(replacing);
            Assert.Equal(2, settings.FTP.Count);
            Assert.Same(replacing, settings.getFTP("B"));
            Assert.Equal("A", settings.getSelectedFTP().Name);
            Assert.Null(settings.getFTP("C"));
            Assert.Equal("A|B", string.Join("|", settings.SortedFtpNames));
            settings.removeFTP("A");
            // Removing the selected profile leaves none selected, and the empty-named result comes
            // back.
            Assert.Equal("", settings.getSelectedFTP().Name);
        }

        [Fact]
        public void ProfileListsLoadAndSaveTheirRows()
        {
            FavoriteIPsUC list = new FavoriteIPsUC();
            list.Profiles = new System.Collections.Generic.List<FavoriteProfile> { new FavoriteProfile { Desc = "Wing", Value = "1.2.3.4" } };
            list.loadData();
            // A second loadData does not duplicate rows, so the grid still holds one.
            list.loadData();
            DataGridView grid = Ui.field<DataGridView>(list, "profilsGrid");
            Assert.Equal(1, grid.Rows.Count);
            // An empty value is accepted, unlike an empty description.
            add(list, "Lead", "");
            grid.Rows[0].Cells[0].Selected = true;
            // Deletes the selected first row, Wing, so only Lead remains after saveData.
            Ui.field<Button>(list, "delBtn").PerformClick();
            Assert.True(list.saveData());
            Assert.Equal("Lead=", list.Profiles[0].Desc + "=" + list.Profiles[0].Value);
            Assert.Single(list.Profiles);
        }

        [Fact]
        public void PortTestIsGreenForAnsweringPortsAndRedForOthers()
        {
            // The helper script answers on the three listed ports only, so 2937 should come out
            // red. The pump gives it time to start listening.
            Process tester = Process.Start(new ProcessStartInfo("python3", Path.Combine(Sandbox.Repo, "stubs/porttester.py") + " 127.0.0.1 2934 2935 2936") { UseShellExecute = false });
            Ui.pump(500);
            using (Form form = new Form())
            {
                ConnectionTestUC test = new ConnectionTestUC();
                form.Controls.Add(test);
                form.Show();
                Ui.field<ComboBox>(test, "hostCBox").Text = "Local - 127.0.0.1";
                Button launch = Ui.field<Button>(test, "launchTestBtn");
                launch.PerformClick();
                // The button stays disabled until the test run ends, and its re-enabling is the
                // signal to read the results.
                Assert.False(launch.Enabled);
                Ui.waitFor(() => launch.Enabled, 8000);
                foreach (string port in new[] { "2934", "2935", "2936", "2937" })
                {
                    Bitmap fire = (Bitmap)Ui.field<PictureBox>(test, "port" + port + "PicBox").Image;
                    // Reads one pixel of each port's picture to tell green from red.
                    Assert.Equal(port == "2937" ? Color.Red.ToArgb() : Color.Green.ToArgb(), fire.GetPixel(2, 2).ToArgb());
                }
            }
            // Stops the helper script so its ports are free for other tests.
            tester.Kill();
        }
    }
}
