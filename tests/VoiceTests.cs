/*
 * Runs the voice panel's round trip through FalconBMS.cfg and the phonebook, and the
 * auto-configuration string passed between launchers. Each test resets the install, opens one or
 * two launcher dialogs while a Dialogs object records message boxes, sets controls found by name
 * through Ui.field, and then checks the written files or the other launcher's controls. The second
 * test opens a server-mode launcher and a client in the same process, and the client asks
 * 127.0.0.2. The last test assigns DatasForAutoConf directly to check how a full string, an
 * unknown theater and a short string are applied.
 */
using System.Windows.Forms;
using TalsaVo.Src;
using TalsaVo.Src.AccessFile;
using TalsaVo.Src.Extra;
using TalsaVo.Src.UC.LauncherUC;
using Xunit;

namespace TalsaVo.Tests
{
    /// <summary>
    /// The voice panel's files, and the auto-configuration between a launcher in server mode and
    /// one that asks it.
    /// </summary>
    [Collection("launcher")]
    public class VoiceTests
    {
        [Fact]
        public void VoicePanelWritesCfgAndPhonebookAndShowsThemAgain()
        {
            LauncherAreaTests.resetInstall();
            using (Dialogs dialogs = new Dialogs())
            using (LauncherDsg dsg = LauncherAreaTests.open())
            {
                IvcUC ivc = dsg.ivcUC;
                // Voice on in client mode, with the host typed as "name - host"; saveData resolves
                // it to 127.0.0.1.
                ivc.IvcActivated = true;
                ivc.InServerMode = false;
                Ui.field<ComboBox>(ivc, "ipHostCommsCBox").Text = "Wing voice - localhost";
                // HiFi off is written as g_bLowBwVoice 1, and the red team as F1 team frequency
                // 236800.
                ivc.HiFiActivated = false;
                Ui.field<RadioButton>(ivc, "redRdBtn").Checked = true;
                Assert.True(ivc.saveData());
                // saveData sets the values; WriteCfgFile puts them into the FalconBMS.cfg read on
                // the next line.
                CfgFile.Instance.WriteCfgFile();

                string cfg = Sandbox.read("FalconBMS.cfg");
                // The four settings must appear as one block, in this order, with "\n" line ends.
                Assert.Contains("set g_bVoiceCom 1\nset g_bLowBwVoice 1\nset g_svoicehostip \"127.0.0.1\"\nset g_nF1TeamUiFreq 236800\n", cfg);
                Assert.Equal("127.0.0.1", IniFile.getValue("Contact 1", "Voicehostip", Datas.Instance.PhoneBknPath));

                // Reading back shows the resolved IP rather than the typed name.
                ivc.reloadData();
                Assert.Equal("127.0.0.1", Ui.field<ComboBox>(ivc, "ipHostCommsCBox").Text);
                Assert.False(ivc.HiFiActivated);
                Assert.True(Ui.field<RadioButton>(ivc, "redRdBtn").Checked, "red");

                // The team is chosen from the stored frequency, so TeamFreq1 selects blue, and
                // g_bLowBwVoice 0 turns HiFi on.
                CfgFile.Instance.setValue("g_nF1TeamUiFreq", Datas.Instance.TeamFreq1);
                CfgFile.Instance.setValue("g_bLowBwVoice", "0");
                ivc.reloadData();
                Assert.True(Ui.field<RadioButton>(ivc, "blueRdBtn").Checked, "blue");
                Assert.True(ivc.HiFiActivated, "hifi");

                // A host name that cannot be resolved makes saveData fail and report it.
                Ui.field<ComboBox>(ivc, "ipHostCommsCBox").Text = "nohost.invalid";
                Assert.False(ivc.saveData());
                Assert.Contains("Hostname \"nohost.invalid\" not found.", dialogs.All);
            }
        }

        [Fact]
        public void ClientAppliesTheSettingsThatAServerModeLauncherPublishes()
        {
            LauncherAreaTests.resetInstall();
            using (Dialogs dialogs = new Dialogs())
            using (LauncherDsg server = LauncherAreaTests.open())
            using (LauncherDsg client = LauncherAreaTests.open())
            {
                // Each value set here should reach the client; for example, server bandwidth 2048
                // becomes the client's BW text with its box checked.
                server.paramMpUC.BWClientTxtBox.Text = "2048";
                server.ivcUC.HiFiActivated = false;
                Ui.field<ComboBox>(server.ivcUC, "ipHostCommsCBox").Text = "127.0.0.9";
                Ui.field<MpCriticalOptionsUC>(server, "mpCriticalOptionsUC").TreesChkBox.Checked = false;
                Ui.field<TheaterUC>(server, "theaterUC").ListTheaterComboBox.Text = "Balkans";
                server.applyBtn.PerformClick();
                Ui.field<RadioButton>(server.paramMpUC, "serverRdBtn").Checked = true;

                Ui.field<ComboBox>(client.paramMpUC, "ipHostGameCBox").Text = "127.0.0.2";
                Ui.field<Button>(client.paramMpUC, "autoConfBtn").PerformClick();
                Assert.Contains("Online settings have been successfully applied.", dialogs.All);
                // Pumps messages for 3500 ms so that a late failure on TCP port 2934 would show
                // before the check.
                Ui.pump(3500);
                Assert.DoesNotContain("Remote host did not respond on port 2934 (Tcp). ", dialogs.All);
                Assert.True(client.paramMpUC.BWChkBox.Checked);
                Assert.Equal("2048", client.paramMpUC.BWTxtBox.Text);
                Assert.Equal("127.0.0.9", Ui.field<ComboBox>(client.ivcUC, "ipHostCommsCBox").Text);
                Assert.False(client.ivcUC.HiFiActivated);
                Assert.False(Ui.field<MpCriticalOptionsUC>(client, "mpCriticalOptionsUC").TreesChkBox.Checked);
                Assert.Equal("Balkans", Ui.field<TheaterUC>(client, "theaterUC").ListTheaterComboBox.Text);
                Assert.Equal("Balkans", Theaters.Instance.CurrentTheater.Name);
                Ui.field<RadioButton>(server.paramMpUC, "serverRdBtn").Checked = false;
            }
            // Puts the current theater back to Korea, which the string check in
            // AutoConfigurationStringRules expects.
            Theaters.Instance.CurrentTheater = Theaters.Instance.getTheaterFromName("Korea");
            Theaters.Instance.refresh();
        }

        [Fact]
        public void AutoConfigurationStringRules()
        {
            LauncherAreaTests.resetInstall();
            using (Dialogs dialogs = new Dialogs())
            using (LauncherDsg dsg = LauncherAreaTests.open())
            {
                IpPersoUC ipPerso = Ui.field<IpPersoUC>(dsg, "ipPersoUC");
                // The IP is needed, because with voice on the string carries it.
                Ui.waitFor(() => ipPerso.IP != "0.0.0.0");
                dsg.ivcUC.IvcActivated = false;
                // Nine fields separated by "|": bandwidth, voice host IP ("null" when voice is
                // off), six 0/1 flags and the theater name.
                Assert.Equal("256|null|1|1|0|1|1|0|Korea", dsg.DatasForAutoConf);
                dsg.ivcUC.IvcActivated = true;
                Assert.StartsWith("256|" + ipPerso.IP + "|1|", dsg.DatasForAutoConf);

                dsg.DatasForAutoConf = "300|" + ipPerso.IP + "|0|0|1|0|0|1|Nowhere";
                Assert.Contains("The hoster uses a theater that you don't have.", dialogs.All);
                Assert.DoesNotContain("Online settings have been successfully applied.", dialogs.All);
                Assert.Equal("0.0.0.0", Ui.field<ComboBox>(dsg.ivcUC, "ipHostCommsCBox").Text);
                Assert.True(Ui.field<RadioButton>(dsg.ivcUC, "serverRdBtn").Checked);
                Assert.Equal("300", IniFile.getValue("Contact 1", "SetBandWidth", Datas.Instance.PhoneBknPath));
                Assert.Contains("set g_bManualRadioTuning 1", Sandbox.read("FalconBMS.cfg"));

                // After a four-field string, voice and HiFi are off and both option boxes are
                // checked, but the phonebook bandwidth stays 300 rather than 400.
                dsg.DatasForAutoConf = "400|null|1|1";
                Assert.False(dsg.ivcUC.IvcActivated);
                Assert.False(dsg.ivcUC.HiFiActivated);
                Assert.True(Ui.field<MpCriticalOptionsUC>(dsg, "mpCriticalOptionsUC").IDMDataLinkChkBox.Checked);
                Assert.True(Ui.field<MpCriticalOptionsUC>(dsg, "mpCriticalOptionsUC").ManualRadioTunChkBox.Checked);
                Assert.Equal("300", IniFile.getValue("Contact 1", "SetBandWidth", Datas.Instance.PhoneBknPath));
            }
        }
    }
}
