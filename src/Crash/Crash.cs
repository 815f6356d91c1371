/*
 * Records an exception in CrashLog.txt beside the executable and can offer to send the same report
 * through a web request. The report is built in sections: a timestamp banner, the product version,
 * then message, data, source and stack trace. Each section is written to the log as soon as it is
 * built and is also appended to a second buffer that becomes the mail body. The log file is closed
 * before the user is asked, so the entry is on disk even if sending is declined or fails.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using TalsaVo.Src.Extra;
using TalsaVo.Src.Settings_Launcher;

namespace TalsaVo.Src.Crash
{
    public class Crash
    {
        /// <summary>
        /// Shorthand that logs the exception and then asks the user about sending it.
        /// </summary>
        public static void writeToErrLog(Exception ex)
        {
            writeToErrLog(ex, true);
        }

        public static void writeToErrLog(Exception ex, bool sendMail)
        {
            String lineBreak = Environment.NewLine;
            DateTime lastCrashed = DateTime.Now;
            StreamWriter errWrite = File.AppendText(Path.Combine(Application.StartupPath, "CrashLog.txt"));
            StringBuilder eMessage = new StringBuilder();
            StringBuilder eMessageForMail = new StringBuilder();

            // The time is written as day/month/year hour:minute:second without zero padding, so
            // 09:05:03 appears as 9:5:3.
            eMessage.Append("-----------------------------------------------------------------")
                .Append(lineBreak)
                .Append("Error occured on ")
                .Append(lastCrashed.Day).Append("/")
                .Append(lastCrashed.Month).Append("/")
                .Append(lastCrashed.Year).Append(" at ")
                .Append(lastCrashed.Hour).Append(":")
                .Append(lastCrashed.Minute).Append(":")
                .Append(lastCrashed.Second)
                .Append(lineBreak)
                .Append("-----------------------------------------------------------------")
                .Append(lineBreak);
            // eMessage is replaced by a new builder after each section. The mail buffer therefore
            // receives each section once, and each log line holds only that section.
            eMessageForMail.Append(eMessage);
            errWrite.WriteLine(eMessage.ToString());

            eMessage = new StringBuilder();
            eMessage.Append("Version:")
                .Append(lineBreak)
                .Append(Application.ProductVersion)
                .Append(lineBreak);
            eMessageForMail.Append(eMessage);
            errWrite.WriteLine(eMessage.ToString());

            if (ex.Message != null)
            {
                eMessage = new StringBuilder();
                eMessage.Append("Message:")
                    .Append(lineBreak)
                    .Append(ex.Message)
                    .Append(lineBreak);
                eMessageForMail.Append(eMessage);
                errWrite.WriteLine(eMessage.ToString());
            }
            if (ex.Data != null)
            {
                eMessage = new StringBuilder();
                // Each Data entry becomes one "key = value" line; an empty dictionary yields an
                // empty line under the heading.
                eMessage.Append("Data:")
                    .Append(lineBreak)
                    .Append(string.Join(lineBreak, ex.Data.Cast<DictionaryEntry>().Select(d => d.Key + " = " + d.Value)))
                    .Append(lineBreak);
                eMessageForMail.Append(eMessage);
                errWrite.WriteLine(eMessage.ToString());
            }
            if (ex.Source != null)
            {
                eMessage = new StringBuilder();
                eMessage.Append("Source:")
                    .Append(lineBreak)
                    .Append(ex.Source)
                    .Append(lineBreak);
                eMessageForMail.Append(eMessage);
                errWrite.WriteLine(eMessage.ToString());
            }
            if (ex.StackTrace != null)
            {
                eMessage = new StringBuilder();
                eMessage.Append("StackTrace:")
                    .Append(lineBreak)
                    .Append(ex.StackTrace)
                    .Append(lineBreak);
                eMessageForMail.Append(eMessage);
                errWrite.WriteLine(eMessage.ToString());
            }

            // An extra blank line separates this report from the next one appended to the same
            // file.
            errWrite.WriteLine(lineBreak);
            errWrite.Close();

            // With sendMail false nothing is shown. Otherwise Display.question must return Yes
            // before anything is sent.
            if (sendMail && Display.question("An unexpected error has occured in the TalsaVo. Do you want to send the Crashlog to the developper ?") == DialogResult.Yes)
            {
                try
                {
                    string from = "crashreport@mail.example";
                    string to = "developer@mail.example";
                    string subject = "TalsaVo CrashLog From "+Falcon.Instance.PiloteCallsign;
                    string body = eMessageForMail.ToString();

                    // The report travels as query-string parameters to mail.php under the update
                    // URL, encoded. Any failure while sending is ignored, so reporting one crash does
                    // not raise another.
                    Util.getPageContent(Settings.Instance.UrlUpdate + "/mail.php?from=" + from + "&to=" + to + "&subject=" + Uri.EscapeDataString(subject) + "&body=" + Uri.EscapeDataString(body));
                }
                catch (Exception) { }
            }
        }
    }
}
