/*
 * Runs the launcher's developer news, self-update check, archive extraction and crash report
 * against files written into the update site's Soft folder under the sandbox web root. Each test
 * writes the site files it needs, runs the launcher code while a Dialogs object answers message
 * boxes and records what they said, and then checks settings.xml, the extracted files or the logs.
 * Tests that hand relative names to the code switch the current directory into the sandbox and
 * restore it in a finally block. The news and update tests delete the site files they wrote, so
 * later tests in the "launcher" collection find neither news nor a newer version.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using TalsaVo.Src;
using TalsaVo.Src.Forms;
using TalsaVo.Src.Settings_Launcher;
using TalsaVo.Src.Updater;
using Xunit;

namespace TalsaVo.Tests
{
    /// <summary>
    /// News from the developers, the self-update and crash reports, against the web stand-in that
    /// plays the update site (Settings.UrlUpdate).
    /// </summary>
    [Collection("launcher")]
    public class UpdateTests
    {
        /// <summary>
        /// Site folder that the version file and the news file are written to.
        /// </summary>
        private static readonly string SOFT = Path.Combine(Sandbox.WebRoot, "Soft");

        /// <summary>
        /// Lists two update files, Readme.txt and TalsaVo_Update.zip, which no test writes to the
        /// site, so an update run fails on its first download.
        /// </summary>
        private static void versionFile(string num)
        {
            File.WriteAllText(Path.Combine(SOFT, "Version_Launcher.xml"), "<Version><Num>" + num + "</Num><Files>"
                + "<UpdateFile><Url>http://localhost:8080/Soft/Readme.txt</Url><Msg>Readme</Msg></UpdateFile>"
                + "<UpdateFile><Url>http://localhost:8080/Soft/TalsaVo_Update.zip</Url><Msg>Launcher</Msg></UpdateFile>"
                + "</Files></Version>");
        }

        [Fact]
        public void NewsIsShownUntilThePilotAsksNotToSeeItAgain()
        {
            // Starts from fresh settings so that news number 5 counts as not yet seen.
            Sandbox.resetSettings();
            // First line is the news number and the lines after it are the message; the assertion
            // below expects those lines joined with Environment.NewLine and the trailing newline
            // dropped.
            File.WriteAllText(Path.Combine(SOFT, "News.txt"), "5\nNew squadron server\nfrom Monday\n");
            // A newer site version makes the launcher offer an update, and that message is what
            // the test waits for below.
            versionFile("9.9.9.9");
            using (Dialogs dialogs = new Dialogs())
            {
                // Every message box is answered "No", which also declines the offered update.
                dialogs.Answer = "No";
                string message = null;
                // Takes only the news form, reads its text and closes it; returning false leaves
                // any other form alone.
                dialogs.Handler = delegate(Form form)
                {
                    if (!(form is InfoForUsersDsg)) { return false; }
                    message = Ui.field<TextBox>(form, "messageTxtBox").Text;
                    form.Close();
                    return true;
                };
                using (LauncherDsg dsg = LauncherAreaTests.open())
                {
                    // Waits up to 8000 ms for the update offer, which shows the startup checks
                    // have run.
                    Ui.waitFor(() => dialogs.All.Contains("A new version is available: \"9.9.9.9\""), 8000);
                }
                Assert.Equal("New squadron server" + Environment.NewLine + "from Monday", message);
                // After the form closes, news 5 is recorded and ShowNextTime is saved as false, so
                // asking again for the same number gives null.
                Assert.Equal("5", Settings.Instance.InfoFromDev.LastInfoNumber);
                Assert.Contains("<ShowNextTime>false</ShowNextTime>", File.ReadAllText(Path.Combine(Application.StartupPath, "settings.xml")));
                Assert.Null(new InfoForUsersDsg().getInfoFromDev());
                // A higher number, 6, makes the news available again, with the number in element
                // 0.
                File.WriteAllText(Path.Combine(SOFT, "News.txt"), "6\nOther news\n");
                Assert.Equal("6", new InfoForUsersDsg().getInfoFromDev()[0]);
            }
            File.Delete(Path.Combine(SOFT, "News.txt"));
            File.Delete(Path.Combine(SOFT, "Version_Launcher.xml"));
            Sandbox.resetSettings();
        }

        [Fact]
        public void UpdateCheckComparesTheSiteVersionWithThisOne()
        {
            versionFile("9.9.9.9");
            LauncherUpdater updater = new LauncherUpdater();
            Assert.Equal(UpdateManager.NEW_VERSION, updater.checkForUpdate());
            Assert.Equal("9.9.9.9", updater.AvailableVersion);

            // Neither file is on the site: the update stops at the first one and says why.
            string current = Directory.GetCurrentDirectory();
            // Files the update writes by relative name land in the sandbox work folder; the
            // finally block restores the folder even if update() throws.
            Directory.SetCurrentDirectory(Sandbox.Work);
            // The handler takes the progress form. The watchdog disposes any ProgressDsg still
            // open after 15000 ms, through BeginInvoke on the form's own thread, so a stalled
            // download cannot hang the test.
            using (Dialogs dialogs = new Dialogs { Handler = form => form is ProgressDsg })
            using (Timer watchdog = new Timer { Interval = 15000, Enabled = true })
            {
                watchdog.Tick += delegate { foreach (Form form in Application.OpenForms) { if (form is ProgressDsg) { form.BeginInvoke(new MethodInvoker(form.Dispose)); } } };
                try
                {
                    updater.update();
                }
                finally
                {
                    Directory.SetCurrentDirectory(current);
                }
                Assert.Contains("404", dialogs.All);
            }
            versionFile("2.6.0.0");
            Assert.Equal(UpdateManager.SAME_VERSION, new LauncherUpdater().checkForUpdate());
            File.Delete(Path.Combine(SOFT, "Version_Launcher.xml"));
            Assert.Equal(UpdateManager.CANT_UPGRADE, new LauncherUpdater().checkForUpdate());
        }

        [Fact]
        public void UnzipKeepsToTheFolderAndReportsABrokenArchive()
        {
            // Two levels deep, so "../outside.txt" would land in Sandbox.Work/unzip, where the
            // test can look for it.
            string folder = Path.Combine(Sandbox.Work, "unzip/app");
            Directory.CreateDirectory(folder);
            string archive = Path.Combine(folder, "update.zip");
            // Written as a stream, as a server may: entry sizes are unknown until read.
            using (ZipOutputStream zip = new ZipOutputStream(new CryptoStream(File.Create(archive), SHA1.Create(), CryptoStreamMode.Write)))
            {
                // A root file, a name that leaves the folder, a directory entry, and a nested file
                // whose folders do not exist yet.
                foreach (string name in new[] { "TalsaVo.exe", "../outside.txt", "images/", "images/dtc/NAV/HSD_NAV.jpg" })
                {
                    zip.PutNextEntry(new ZipEntry(name));
                    // Directory entries, the names that end in "/", get no content.
                    if (!name.EndsWith("/")) { byte[] content = System.Text.Encoding.ASCII.GetBytes("new " + name); zip.Write(content, 0, content.Length); }
                }
            }
            // Keeps only the first 60 bytes, which cuts the archive off inside its first entry.
            File.WriteAllBytes(Path.Combine(folder, "broken.zip"), File.ReadAllBytes(archive).Take(60).ToArray());
            string current = Directory.GetCurrentDirectory();
            // unZip is given bare file names, so it reads them from this folder and extracts into
            // it.
            Directory.SetCurrentDirectory(folder);
            using (Dialogs dialogs = new Dialogs())
            {
                try
                {
                    // Zip needs its progress bar and labels set even when no form shows them.
                    Assert.True(new Zip { ProgressBar = new ProgressBar(), ProgressLabel = new Label(), SizeLabel = new Label() }.unZip("update.zip"));
                    Assert.False(new Zip { ProgressBar = new ProgressBar(), ProgressLabel = new Label(), SizeLabel = new Label() }.unZip("broken.zip"));
                }
                finally
                {
                    Directory.SetCurrentDirectory(current);
                }
                // Only the broken archive raises a dialog; the intact one extracts without any.
                Assert.Single(dialogs.Seen);
            }
            // Nested folders are created from the entry paths, and the "../" entry is not written
            // outside the folder.
            Assert.Equal("new TalsaVo.exe", File.ReadAllText(Path.Combine(folder, "TalsaVo.exe")));
            Assert.True(Directory.Exists(Path.Combine(folder, "images")));
            Assert.Equal("new images/dtc/NAV/HSD_NAV.jpg", File.ReadAllText(Path.Combine(folder, "images/dtc/NAV/HSD_NAV.jpg")));
            Assert.False(File.Exists(Path.Combine(folder, "../outside.txt")));
        }

        [Fact]
        public void CrashIsLoggedAndSentOnlyWhenThePilotAgrees()
        {
            // CrashLog.txt sits next to the application; mail.log records what a sent crash report
            // contained.
            string crashLog = Path.Combine(Application.StartupPath, "CrashLog.txt");
            string mailLog = Path.Combine(Sandbox.Work, "mail.log");
            File.Delete(crashLog);
            File.Delete(mailLog);
            using (Dialogs dialogs = new Dialogs())
            {
                // With "No", the crash is written to the log but no mail goes out.
                dialogs.Answer = "No";
                Src.Crash.Crash.writeToErrLog(new InvalidOperationException("first failure"));
                Assert.Contains("first failure", File.ReadAllText(crashLog));
                Assert.False(File.Exists(mailLog));

                // With "Yes", the mail carries only this crash, while CrashLog.txt keeps both
                // entries.
                dialogs.Answer = "Yes";
                Src.Crash.Crash.writeToErrLog(new InvalidOperationException("second failure"));
                Assert.Contains("Do you want to send the Crashlog", dialogs.All);
            }
            string log = File.ReadAllText(crashLog);
            Assert.Contains("first failure", log);
            Assert.Contains("second failure", log);
            string mail = File.ReadAllText(mailLog);
            Assert.Contains("TalsaVo CrashLog From Viper", mail);
            Assert.Contains("second failure", mail);
            Assert.DoesNotContain("first failure", mail);
        }
    }
}
