/*
 * Drives the launcher window's DTC tab and compares the pilot ini before and after, so that each
 * edit in the radio preset grids or the countermeasure panel shows up as exactly one changed ini
 * line and untouched values stay as they were. The second test follows the departure airbase list:
 * picking a base fills the UHF presets, and the list is rebuilt when the theater changes. The last
 * test checks the change flags on CommsFreq and CounterMeasure, which decide which values get
 * written.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TalsaVo.Src;
using TalsaVo.Src.DTC.COMMS;
using TalsaVo.Src.DTC.EWS;
using TalsaVo.Src.UC.DTCUC;
using TalsaVo.Src.UC.DTCUC.COMMS;
using TalsaVo.Src.UC.DTCUC.EWSUC;
using TalsaVo.Src.UC.LauncherUC;
using Xunit;

namespace TalsaVo.Tests
{
    /// <summary>
    /// DTC tab > COMMS/EWS: radio presets, departure airbases and countermeasure programs in the
    /// pilot ini, written only where changed.
    /// </summary>
    [Collection("launcher")]
    public class CommsEwsTests
    {
        /// <summary>
        /// Line arrays are compared with Except, which works as a set difference, so line order and
        /// repeated lines play no part in the assertions.
        /// </summary>
        private static string[] pilotIni()
        {
            return File.ReadAllLines(Path.Combine(Sandbox.Install, "config/Viper.ini"));
        }

        /// <summary>
        /// Column 1 of the grid holds the frequency text, and row N maps to the ini key number N+1.
        /// For example, row 3 of the UHF grid is Comm1Freq4.
        /// </summary>
        private static DataGridView presets(LauncherDsg dsg, string name)
        {
            return Ui.field<DataGridView>(Ui.field<FrequenceTabUC>(dsg, name), "ui_freqGridView");
        }

        [Fact]
        public void PresetsAndCountermeasuresAreShownAndOnlyEditedOnesWritten()
        {
            // Restores the pilot ini first, so the "before" snapshot and the expected preset
            // values are the same on every run.
            LauncherAreaTests.resetInstall();
            string[] before = pilotIni();
            using (new Dialogs())
            using (LauncherDsg dsg = LauncherAreaTests.open())
            {
                Ui.field<TabControl>(dsg, "launcherTabs").SelectedIndex = 2;
                DataGridView uhf = presets(dsg, "uhfFrequenceTabUC");
                DataGridView vhf = presets(dsg, "vhfFrequenceTabUC");
                Assert.Equal("251100", uhf.Rows[0].Cells[1].Value);
                Assert.Equal("133750", vhf.Rows[3].Cells[1].Value);
                EwsUC ews = Ui.field<EwsUC>(dsg, "ewsUC");
                // Index 1 is the second program, so its values are written under keys ending in 2,
                // such as FlareSQ2.
                Ui.field<ComboBox>(ews, "ui_programCBox").SelectedIndex = 1;
                Assert.Equal(0.25m, Ui.field<NumericUpDown>(ews, "ui_chaffBINum").Value);

                uhf.Rows[3].Cells[1].Value = "255500";
                vhf.Rows[0].Cells[1].Value = "126200";
                Ui.field<NumericUpDown>(ews, "ui_flareSQNum").Value = 3;
                Ui.field<Button>(dsg, "applyDTCBtn").PerformClick();
            }
            string[] after = pilotIni();
            // Only the new lines are listed, sorted so that their order in the file does not
            // matter. UHF row 3 becomes Comm1Freq4, and the flare SQ edit on program 2 becomes
            // FlareSQ2.
            Assert.Equal(new[] { "Comm1Freq4=255500", "FlareSQ2=3" }, after.Except(before).OrderBy(l => l).ToArray());
            // The one line that disappeared is the old FlareSQ2 value, so every other line came
            // through the apply unchanged.
            Assert.Equal(new[] { "FlareSQ2=2" }, before.Except(after).ToArray());
        }

        [Fact]
        public void DepartureAirbaseFillsUhfPresetsAndFollowsTheTheater()
        {
            LauncherAreaTests.resetInstall();
            using (new Dialogs())
            using (LauncherDsg dsg = LauncherAreaTests.open())
            {
                ComboBox airbases = Ui.field<ComboBox>(Ui.field<ABsDepartureUC>(dsg, "aBsDepartureUC"), "ui_airbasesCBox");
                Assert.Equal("Osan North AB", airbases.Items[0].ToString());
                airbases.SelectedIndex = 1;
                DataGridView uhf = presets(dsg, "uhfFrequenceTabUC");
                // The fourth cell holds no value, and string.Join turns it into an empty string,
                // which leaves the trailing "|".
                Assert.Equal("262750|308800|315400|", string.Join("|", Enumerable.Range(0, 4).Select(i => uhf.Rows[i].Cells[1].Value)));

                Ui.field<TheaterUC>(dsg, "theaterUC").ListTheaterComboBox.Text = "Balkans";
                dsg.applyBtn.PerformClick();
                Assert.Equal("Velika Ravan AB", airbases.Items[0].ToString());
                // Applying writes the UHF preset filled in from the chosen airbase into the COMMS
                // section of the pilot ini.
                Assert.Equal("262750", Src.AccessFile.IniFile.getValue("COMMS", "Comm1Freq1", Src.Extra.Datas.Instance.PilotIniPath));
                // Puts the theater back to Korea and applies it, so later tests find the default
                // theater in the registry.
                Ui.field<TheaterUC>(dsg, "theaterUC").ListTheaterComboBox.Text = "Korea";
                dsg.applyBtn.PerformClick();
            }
        }

        [Fact]
        public void ValuesCountAsChangedOnlyAfterTheirFirstAssignment()
        {
            CommsFreq freq = new CommsFreq();
            freq.Freq = "251100";
            // With the flag cleared, setting the same value again is not a change. Only a
            // different value sets the flag.
            freq.HaveChanged = false;
            freq.Freq = "251100";
            Assert.False(freq.HaveChanged);
            freq.Freq = "251200";
            Assert.True(freq.HaveChanged);

            CounterMeasure cm = new CounterMeasure();
            // The first assignment to BQ does not set BQChanged. Only the second, which changes 2
            // to 3, does, and the flags of other fields such as SIChanged stay false.
            cm.BQ = 2;
            Assert.False(cm.BQChanged);
            cm.BQ = 3;
            Assert.True(cm.BQChanged);
            cm.BQChanged = false;
            Assert.False(cm.BQChanged);
            Assert.False(cm.SIChanged);
        }
    }
}
