using System;
using System.Windows.Forms;
using System.IO;

namespace TalsaVo.Src.Crash
{
    public static class Log
    {
        private static bool mustLog = false;

        /// <summary>
        /// Save log in txt
        /// </summary>
        /// <param name="txt">Text</param>
        public static void log(string txt)
        {
            // Off by default; nothing is written until MustLog is set to true.
            if (mustLog)
            {
                DateTime date = DateTime.Now;
                // Fields are not zero-padded, so 9:05:03 is written as "9:5:3".
                string heure = date.Hour + ":" + date.Minute + ":" + date.Second;
                // Appends to Log.txt beside the executable, opening and closing the file on every
                // call.
                StreamWriter w = File.AppendText(Path.Combine(Application.StartupPath, "Log.txt"));
                w.WriteLine("[" + heure + "] - " + txt);
                w.Close();
            }
        }

        /// <summary>
        /// Set  "mustLog" boolean for manage Log utilisation
        /// </summary>
        public static bool MustLog
        {
            set { mustLog = value; }
        }
    }
}
