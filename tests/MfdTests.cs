/*
 * Drives the DTC tab's MFD pages by reflection on private controls and handlers, then checks the
 * OSB labels, the page picture and what applying writes to the pilot's Viper.ini. labels and
 * choose read and change one MFD's three OSBs, and openMfds reaches the MFD panel and waits for it
 * to load. The first test changes pages, applies, compares the ini line by line with its earlier
 * copy and reopens to see the pages read back. The second test starts from an ini with no MFD
 * section.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TalsaVo.Src;
using TalsaVo.Src.DTC.MFDs;
using TalsaVo.Src.UC.DTCUC;
using Xunit;

namespace TalsaVo.Tests
{
    /// <summary>
    /// DTC tab > MFDs: pages per avionic mode from the pilot ini, OSB menus and the keys written.
    /// </summary>
    [Collection("launcher")]
    public class MfdTests
    {
        private static string labels(MfdUC mfd)
        {
            // Joins the three OSB labels with "|" and puts "*" before the selected one, so
            // "SMS|*HSD|FCR" means OSB 2 is selected and shows HSD.
            return string.Join("|", new[] { 1, 2, 3 }.Select(i => Ui.field<OSBLbl>(mfd, "ui_osbLbl" + i)).Select(l => l.isSelected ? "*" + l.Text : l.Text));
        }

        private static void choose(MfdUC mfd, int osb, string page)
        {
            OSBBtn button = Ui.field<OSBBtn>(mfd, "ui_osbBtn" + osb);
            // First throws if no menu item has exactly that text, which fails the test.
            ToolStripItem item = button.Menu.Items.Cast<ToolStripItem>().First(i => i.Text == page);
            // Calls the private click handler with built event args instead of clicking, so the
            // menu never has to be shown.
            Ui.call(mfd, "Menu_ItemClicked", button.Menu, new ToolStripItemClickedEventArgs(item));
        }

        private static LauncherDsg openMfds(string secondMfd)
        {
            LauncherDsg dsg = LauncherAreaTests.open();
            Ui.field<TabControl>(dsg, "launcherTabs").SelectedIndex = 2;
            Ui.call(dsg, "mfdsPanelBtn_Click", null, null);
            // Waiting until the second MFD shows the expected labels marks the end of loading. A
            // wrong expectation makes waitFor time out.
            Ui.waitFor(() => labels(dsg.mfdUC2) == secondMfd);
            return dsg;
        }

        [Fact]
        public void MfdsShowThePilotPagesOfEachModeAndWriteOnlyWhatChanged()
        {
            LauncherAreaTests.resetInstall();
            string[] before = File.ReadAllLines(Path.Combine(Sandbox.Install, "config/Viper.ini"));
            using (new Dialogs())
            using (LauncherDsg dsg = openMfds("DTE|TEST|*TGP"))
            {
                Assert.Equal("SMS|*HSD|FCR", labels(dsg.mfdUC1));
                // Backslashes become slashes so the suffix check holds whichever separator the
                // path uses.
                Assert.EndsWith("HSD_NAV.jpg", dsg.mfdUC1.mfdPictBox.ImageLocation.Replace('\\', '/'));
                // The picture loads after ImageLocation is set, so the size can only be checked
                // once Image is no longer null.
                Ui.waitFor(() => dsg.mfdUC1.mfdPictBox.Image != null);
                Assert.Equal(326, dsg.mfdUC1.mfdPictBox.Image.Width);
                // Switching to AA and back to NAV shows that each mode keeps its own pages. The
                // pumps let the radio handlers run.
                dsg.aaRadioBox.Checked = true;
                Ui.pump(300);
                Assert.Equal("*BLANK|RWR|FCR", labels(dsg.mfdUC1));
                dsg.navRadioBox.Checked = true;
                Ui.pump(300);

                // Clicking OSB 3 moves the selection to FCR and swaps the picture to the FCR NAV
                // image.
                Ui.call(dsg.mfdUC1, "osbBtn_Click", Ui.field<OSBBtn>(dsg.mfdUC1, "ui_osbBtn3"), EventArgs.Empty);
                Assert.Equal("SMS|HSD|*FCR", labels(dsg.mfdUC1));
                Assert.EndsWith("FCR_NAV.jpg", dsg.mfdUC1.mfdPictBox.ImageLocation.Replace('\\', '/'));
                Ui.pump(300);
                // HSD was on OSB 2, so putting it on OSB 1 leaves OSB 2 BLANK. The same page is
                // not shown twice on one MFD.
                choose(dsg.mfdUC1, 1, "HSD");
                Assert.Equal("HSD|BLANK|*FCR", labels(dsg.mfdUC1));
                choose(dsg.mfdUC1, 2, "TGP");
                Assert.Equal("HSD|TGP|*FCR", labels(dsg.mfdUC1));
                // The second MFD gave up TGP to BLANK when the first MFD took it.
                Assert.Equal("DTE|TEST|*BLANK", labels(dsg.mfdUC2));

                Ui.field<Button>(dsg, "applyDTCBtn").PerformClick();
            }
            string[] after = File.ReadAllLines(Path.Combine(Sandbox.Install, "config/Viper.ini"));
            // Except keeps the lines found only in the new file, and the next assert keeps those
            // found only in the old one. Together they prove that just these four keys were
            // rewritten.
            Assert.Equal(new[] { "Display0-0-1=2", "Display0-0-2=7", "Display0-0-csel=0", "Display1-0-0=0" }, after.Except(before).OrderBy(l => l).ToArray());
            Assert.Equal(new[] { "Display0-0-1=7", "Display0-0-2=6", "Display0-0-csel=1", "Display1-0-0=2" }, before.Except(after).OrderBy(l => l).ToArray());

            using (new Dialogs())
            using (LauncherDsg dsg = openMfds("DTE|TEST|*BLANK"))
            {
                // Reopening shows the applied pages, so what was written is also read back.
                Assert.Equal("HSD|TGP|*FCR", labels(dsg.mfdUC1));
            }
        }

        [Fact]
        public void PilotIniWithoutMfdSectionLoadsBlankPages()
        {
            LauncherAreaTests.resetInstall();
            // The ini has a Pilot section but no MFD section, so every page starts BLANK.
            File.WriteAllText(Path.Combine(Sandbox.Install, "config/Viper.ini"), "[Pilot]\nCallsign=Viper\n");
            using (new Dialogs())
            using (LauncherDsg dsg = openMfds("*BLANK|BLANK|BLANK"))
            {
                Ui.field<Button>(dsg, "applyDTCBtn").PerformClick();
            }
            // Applying all-blank pages does not add an MFD section.
            Assert.DoesNotContain("[MFD]", File.ReadAllText(Path.Combine(Sandbox.Install, "config/Viper.ini")));
            // Puts the shipped install back for the tests that follow.
            LauncherAreaTests.resetInstall();
        }
    }
}
