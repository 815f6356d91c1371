/*
 * Exercises the File Transfer tab against the server folders the tests write into directly. The
 * campaign ini, tac and DTC pages each upload to and list their own remote folder. Double-clicking
 * a row downloads the file, and for a DTC file a merge dialog then copies the checked sections
 * into the pilot ini. The last two tests call the ini checks, the file name encoding and the
 * private directory guard directly, without opening the window.
 */
using System;
using System.IO;
using System.Windows.Forms;
using TalsaVo.Src;
using TalsaVo.Src.AccessFile;
using TalsaVo.Src.Extra;
using TalsaVo.Src.FileTransfert;
using TalsaVo.Src.UC.FileTransfertUC;
using Xunit;

namespace TalsaVo.Tests
{
    /// <summary>
    /// The File Transfer tab against the FTP server and the web stand-in that Sandbox starts on
    /// the same folder.
    /// </summary>
    [Collection("launcher")]
    public class FileSharingTests
    {
        /// <summary>
        /// Smallest content the ini check accepts: every key=value line comes after a section
        /// header.
        /// </summary>
        private const string MISSION = "[Mission]\nname=Strike\n[Flight]\ncallsign=Viper\n";

        /// <summary>
        /// Selects the Files tab and a page, then calls the handler directly so that the page's
        /// setup also runs when that page was already selected.
        /// </summary>
        private static FileTransfertUC tab(LauncherDsg dsg, int page)
        {
            Ui.field<TabControl>(dsg, "launcherTabs").SelectedIndex = 1;
            Ui.field<TabControl>(dsg, "filesTransfertTabs").SelectedIndex = page;
            Ui.call(dsg, "filesTransfertTabs_SelectedIndexChanged", null, null);
            return Ui.field<FileTransfertUC>(dsg, "fileTransfertUC");
        }

        private static string local(string name, string content)
        {
            string path = Path.Combine(Sandbox.Work, name);
            File.WriteAllText(path, content);
            return path;
        }

        /// <summary>
        /// Clicks refresh first so the grid shows the remote folder as it is now. Each NameFile
        /// cell is followed by "|", so "a|b|" means two rows.
        /// </summary>
        private static string names(FileTransfertUC files)
        {
            files.refreshBtn.PerformClick();
            string list = "";
            foreach (DataGridViewRow row in files.dataGridViewFile.Rows) { list += row.Cells["NameFile"].Value + "|"; }
            return list;
        }

        /// <summary>
        /// Raises the double-click handler on column 1 of every row whose name matches.
        /// </summary>
        private static void doubleClick(FileTransfertUC files, string name)
        {
            foreach (DataGridViewRow row in files.dataGridViewFile.Rows)
            {
                if ((string)row.Cells["NameFile"].Value == name) { Ui.call(files, "dataGridViewFile_CellDoubleClick", null, new DataGridViewCellEventArgs(1, row.Index)); }
            }
        }

        [Fact]
        public void UploadedMissionIsListedNewestFirstAndDownloaded()
        {
            LauncherAreaTests.resetInstall();
            string older = Path.Combine(Sandbox.WebRoot, "ini/campaign/old one.ini");
            File.WriteAllText(older, MISSION);
            // Gives the older file an earlier write time, so the file just uploaded is listed
            // above it.
            File.SetLastWriteTime(older, new DateTime(2020, 5, 1, 10, 30, 0));
            using (Dialogs dialogs = new Dialogs())
            using (LauncherDsg dsg = LauncherAreaTests.open())
            {
                FileTransfertUC files = tab(dsg, 0);
                files.filesToUploadTxtBox.Text = local("My mission #1.ini", MISSION);
                files.uploadBtn.PerformClick();
                Assert.Contains("The file \"My mission #1.ini\" has been successfully uploaded", dialogs.All);
                // Removes carriage returns so that the line endings used for the transfer do not
                // matter.
                Assert.Equal(MISSION, File.ReadAllText(Path.Combine(Sandbox.WebRoot, "ini/campaign/My mission #1.ini")).Replace("\r", ""));

                Assert.Equal("My mission #1.ini|old one.ini|", names(files));
                // Row 1 is the older file. The DateFile column holds a DateTime and HourFile holds
                // hours and minutes, both taken from its write time.
                Assert.Equal("01/05/2020|10:30", ((DateTime)files.dataGridViewFile.Rows[1].Cells["DateFile"].Value).ToString("dd/MM/yyyy") + "|" + files.dataGridViewFile.Rows[1].Cells["HourFile"].Value);

                doubleClick(files, "old one.ini");
                Assert.Contains("has been successfully downloaded", dialogs.All);
                Assert.Equal(MISSION, File.ReadAllText(Path.Combine(Sandbox.Install, "campaign/old one.ini")).Replace("\r", ""));

                // This file fails the check because a key line comes before any section header.
                files.filesToUploadTxtBox.Text = local("broken.ini", "no section\n");
                files.uploadBtn.PerformClick();
                Assert.Contains("The file \"broken.ini\" is not a correct ini File.", dialogs.All);
                files.filesToUploadTxtBox.Text = Path.Combine(Sandbox.Work, "missing.ini");
                files.uploadBtn.PerformClick();
                Assert.Contains("missing.ini\" was not found.", dialogs.All);

                // Page 1 uploads to tac/campaign, and its list shows only that folder.
                files = tab(dsg, 1);
                files.filesToUploadTxtBox.Text = local("strike.tac", "binary campaign");
                files.uploadBtn.PerformClick();
                Assert.True(File.Exists(Path.Combine(Sandbox.WebRoot, "tac/campaign/strike.tac")));
                Assert.Equal("strike.tac|", names(files));
            }
        }

        [Fact]
        public void DownloadedDtcIsMergedIntoThePilotIni()
        {
            LauncherAreaTests.resetInstall();
            File.WriteAllText(Path.Combine(Sandbox.WebRoot, "dtc/wing.ini"), "[COMMS]\nComm1Freq1=299900\n[EWS]\nChaffBQ1=7\n");
            using (Dialogs dialogs = new Dialogs())
            using (LauncherDsg dsg = LauncherAreaTests.open())
            {
                // Applies while the DTC page is selected and another tab is showing, then checks
                // that uploads still go to the dtc folder.
                FileTransfertUC files = tab(dsg, 2);
                // Settings applied with this tab selected: DTC files are still sent to the DTC folder.
                Ui.field<TabControl>(dsg, "launcherTabs").SelectedIndex = 0;
                dsg.applyBtn.PerformClick();
                Ui.field<TabControl>(dsg, "launcherTabs").SelectedIndex = 1;
                files.filesToUploadTxtBox.Text = local("lead.ini", "[COMMS]\nComm1Freq1=251000\n");
                files.uploadBtn.PerformClick();
                Assert.True(File.Exists(Path.Combine(Sandbox.WebRoot, "dtc/lead.ini")));
                // Deletes the new upload so the list holds only wing.ini.
                File.Delete(Path.Combine(Sandbox.WebRoot, "dtc/lead.ini"));
                Assert.Equal("wing.ini|", names(files));
                dialogs.Handler = delegate(Form form)
                {
                    if (!(form is MergeIniFileDsg)) { return false; }
                    // Cancelling the merge leaves the launcher enabled and the pilot ini without
                    // the server's value.
                    Dialogs.findButton(form, "Cancel").PerformClick();
                    return true;
                };
                doubleClick(files, "wing.ini");
                Assert.True(dsg.Enabled);
                Assert.NotEqual("299900", IniFile.getValue("COMMS", "Comm1Freq1", Datas.Instance.PilotIniPath));

                string modifications = null;
                dialogs.Handler = delegate(Form form)
                {
                    if (form is ViewModifsDsg)
                    {
                        modifications = ((TextBox)form.Controls["linesTxtBox"] ?? Ui.field<TextBox>(form, "linesTxtBox")).Text;
                        form.Close();
                        return true;
                    }
                    if (!(form is MergeIniFileDsg)) { return false; }
                    MergeIniFileUC merge = ((MergeIniFileDsg)form).getMergeIniFileUC();
                    // Checks only the COMMS box, so the EWS section is neither shown in the
                    // modifications nor merged.
                    foreach (Control c in Ui.field<GroupBox>(merge, "sectionToCopyGrpBox").Controls)
                    {
                        if (c.Text == "COMMS") { ((CheckBox)c).Checked = true; }
                    }
                    Ui.field<Button>(merge, "viewModifsBtn").PerformClick();
                    ((MergeIniFileDsg)form).mergeBtn.PerformClick();
                    return true;
                };
                doubleClick(files, "wing.ini");
                Assert.Contains("[COMMS]", modifications);
                Assert.Contains("Comm1Freq1=299900", modifications);
                Assert.DoesNotContain("[EWS]", modifications);
                Assert.Contains("has been successfully merged", dialogs.All);
                Assert.True(dsg.Enabled);
                // Gives the launcher time to reload the pilot ini into the UHF grid before the
                // values are read back.
                Ui.pump(1000);
                Assert.Equal("299900", IniFile.getValue("COMMS", "Comm1Freq1", Datas.Instance.PilotIniPath));
                Assert.NotEqual("7", IniFile.getValue("EWS", "ChaffBQ1", Datas.Instance.PilotIniPath));
                Assert.Equal("299900", Ui.field<DataGridView>(Ui.field<TalsaVo.Src.UC.DTCUC.FrequenceTabUC>(dsg, "uhfFrequenceTabUC"), "ui_freqGridView").Rows[0].Cells[1].Value);
            }
        }

        [Fact]
        public void IniFilesAreCheckedAndCutInSections()
        {
            // Comment lines, blank lines and spaces around "=" are all allowed. A key before any
            // section fails, and so does a line that has no "=".
            Assert.True(IniFile.isCorrect(local("ok.ini", "# comment\n\n[A]\n  key = value\n# other\n[B]\nx=1\n")));
            Assert.False(IniFile.isCorrect(local("nosection.ini", "key=value\n[A]\n")));
            Assert.False(IniFile.isCorrect(local("noequal.ini", "[A]\njust text\n")));

            // NumLineOfSection is the zero-based line of the header. Here the lines run top=1 (0),
            // [A] (1), a=1 (2), blank (3), [B] (4), so A is at 1 and B at 4.
            Section[] sections = IniFile.getSections(local("sections.ini", "top=1\n[A]\na=1\n\n[B]\nb=2\n"));
            Assert.Equal("A@1|B@4", sections[0].SectionName + "@" + sections[0].NumLineOfSection + "|" + sections[1].SectionName + "@" + sections[1].NumLineOfSection);
            Assert.Equal(1, Section.getIndexOfSection(sections, "B"));
            Assert.Equal(-1, Section.getIndexOfSection(sections, "C"));
            Assert.Null(Section.getSectionOfLine(sections, 0));
            Assert.Equal("A", Section.getSectionOfLine(sections, 3).SectionName);
            Assert.Equal("B", Section.getSectionOfLine(sections, 5).SectionName);
        }

        [Fact]
        public void RemoteNamesAreEncodedDecodedAndKeptInsideTheFolder()
        {
            // A space becomes %20 and # becomes %23.
            Assert.Equal("My%20mission%231.ini", Util.encodeFileName("My mission#1.ini"));
            Assert.Equal("My mission#1.ini & co", Util.decodeFileName("My%20mission%231.ini%20&amp;%20co"));
            // Decoding takes one pass: %25 gives %, and the "41" after it stays as text, so the
            // result has "%41" rather than another decoded character.
            Assert.Equal("100%41 sure.ini", Util.decodeFileName("100%2541%20sure.ini"));
            // Calls the private static isInsideDirectory through reflection.
            Func<string, string, bool> inside = (dir, path) => (bool)typeof(FileTransfertUC).GetMethod("isInsideDirectory", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, new object[] { dir, path });
            Assert.True(inside("/tmp/game", "/tmp/game/a.ini"));
            // A ".." step that leaves the folder, a sibling folder that only shares the prefix,
            // and the folder itself all count as outside.
            Assert.False(inside("/tmp/game", "/tmp/game/../a.ini"));
            Assert.False(inside("/tmp/game", "/tmp/game2/a.ini"));
            Assert.False(inside("/tmp/game", "/tmp/game"));
        }
    }
}
