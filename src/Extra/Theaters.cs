/*
 * Keeps the list of Falcon theaters read from theater.lst and tracks which one the registry marks
 * as current. refresh locates theater.lst under the Falcon folder and reads each listed theater
 * definition file into a table keyed by theater name. It then looks up the registry's curTheater
 * value in that table. Setting CurrentTheater writes the chosen theater and its folders back to
 * the registry. The single instance runs refresh from its constructor, and refresh does nothing
 * while Falcon.Instance.FalconDir is "Not Found".
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using TalsaVo.Src.Crash;

namespace TalsaVo.Src.Extra
{
    public class Theaters
    {
        private string m_theaterFilePath = "";
        private string m_softwareRegKey = "";
        /// <summary>
        /// Maps a theater name to its Theater; refresh replaces it with a new table each time.
        /// </summary>
        private Hashtable m_theaters;
        private Theater m_currTheater;

        private static readonly Theaters m_mySelf = new Theaters();
        public static Theaters Instance
        {
            get { return m_mySelf; }
        }

        /// <summary>
        /// The Falcon key is opened only as a probe and closed at once. If that throws, later
        /// registry paths use the Wow6432Node branch instead of SOFTWARE.
        /// </summary>
        private Theaters() 
        {
            m_theaters = new Hashtable();
            m_softwareRegKey = "SOFTWARE";
            try { Microsoft.Win32.Registry.LocalMachine.OpenSubKey(m_softwareRegKey + "\\Microprose\\Falcon\\4.0")?.Close(); }
            catch (Exception) { m_softwareRegKey = "SOFTWARE\\Wow6432Node"; }
            refresh();
        }

        public void refresh()
        {
            // Returning here keeps the previous table and current theater as they were.
            if (Falcon.Instance.FalconDir == "Not Found") { return; }
            
            //If BMS, the "theater.lst" file is not the same
            string nameForTheatersFile = "theater.lst";
            if (Falcon.Instance.IsBMS){ nameForTheatersFile = "terrdata/theaterdefinition/theater.lst"; }
            m_theaterFilePath = Falcon.Instance.FalconDir + "\\" + nameForTheatersFile;


            m_theaters.Clear();
            m_theaters = getListTheaters();

            try
            {
                Microsoft.Win32.RegistryKey key = Environnement.openLocalMachineRegKey(m_softwareRegKey + "\\Microprose\\Falcon\\4.0");
                // A failure here, such as a missing curTheater value, leaves no current theater,
                // and a name not in the table also gives null. Both cases fall back to Korea,
                // which is null again when no listed theater has that name.
                string theaterName = key.GetValue("curTheater").ToString();
                key.Close();                
                m_currTheater = this.getTheaterFromName(theaterName);
            }
            catch (Exception) 
            {
                m_currTheater = null;
            }
            if (m_currTheater == null) { m_currTheater = this.getTheaterFromName("Korea"); }
        }

        public Theater getTheaterFromName(string pName)
        {
            if (m_theaters.ContainsKey(pName)) { return (Theater)m_theaters[pName]; }
            return null;
        }

        /// <summary>
        /// Built fresh from the table's keys on each call and sorted with the default string
        /// comparer, so callers may change the returned list freely.
        /// </summary>
        public List<string> SortedTheatersNameList
        {
            get
            {
                IEnumerator it_k = m_theaters.Keys.GetEnumerator();
                List<string> names = new List<string>();
                while (it_k.MoveNext())
                    names.Add(it_k.Current.ToString());
                names.Sort();
                return names;
            }
        }

        public string CampaignDir
        {
            get
            {
                if (m_currTheater == null) { return ""; }

                return m_currTheater.CampaignDir;
            }
        }

        public Theater CurrentTheater
        {
            get { return m_currTheater; }
            // The setter only writes the registry and leaves m_currTheater unchanged. The getter
            // therefore returns the new theater only after the next refresh reads curTheater back.
            // Folder values are joined to the Falcon root with Path.Combine, e.g. root R and
            // terrdata\korea give R\terrdata\korea. Any exception, including one from a null
            // value, is shown to the user and logged with the offer to send it.
            set
            {
                try
                {
                    Microsoft.Win32.RegistryKey key = Environnement.openLocalMachineRegKey(m_softwareRegKey + "\\Microprose\\Falcon\\4.0");
                    string root = Falcon.Instance.FalconDir;

                    key.SetValue("curTheater", value);
                    key.SetValue("theaterDir", Path.Combine(root, value.TheaterDir) );
                    key.SetValue("moviedir", Path.Combine(root, value.MovieDir));
                    key.SetValue("objectdir", Path.Combine(root, value.ObjectDir));
                    key.SetValue("misctexdir", Path.Combine(root, value.MisctexDir));
                    key.Close();
                }
                catch (Exception ex) 
                { 
                    Display.erreur("An error has occured while setting the current Theater.\nPlease check your registry keys and your theaters configuration.");
                    Crash.Crash.writeToErrLog(ex);
                }
            }
        }

        /// <summary>
        /// Returns the full path of every entry in theater.lst. The result is null if the file
        /// lists no entries, which gives no theaters.
        /// </summary>
        private string[] getTheatersPath()
        {
            string[] theaterPaths = null;

            if (!File.Exists(m_theaterFilePath) && Falcon.Instance.FalconDir != "Not Found") 
            { 
                Display.erreur("The file \"theater.lst\" has not been found.\nApplication will abort.");
                Application.Exit();
            }
            string[] lines = File.ReadAllLines(m_theaterFilePath);
            if (lines == null) { Display.erreur("An error has occured while opening the file \"theater.lst\".\nApplication will exit."); Application.Exit(); }
            if (lines.Length == 0) { Display.erreur("The file \"theater.lst\" is empty, you should reinstall Falcon.\nApplication will exit."); Application.Exit(); }

            for (int i = 0; i < lines.Length; i++)
            {
                // Lines are trimmed first, so indented comments and blank lines are skipped too.
                // Each remaining entry is combined with FalconDir, which Path.Combine ignores when
                // the entry is already rooted.
                lines[i] = lines[i].Trim();
                if (!lines[i].StartsWith("#") && !lines[i].Equals(""))
                {
                    theaterPaths = Util.addStringToTab(theaterPaths, Path.Combine(Falcon.Instance.FalconDir, lines[i]));
                }
            }
            return theaterPaths;
        }

        /// <summary>
        /// Listed files that do not exist or are empty are skipped. A file with no name line is
        /// stored under the empty string. A later file whose name is already present makes Add
        /// throw, which is ignored, so the first listed definition wins.
        /// </summary>
        private Hashtable getListTheaters()
        {
            string[] theaters = this.getTheatersPath();
            Hashtable lTheaters = new Hashtable();
            for (int i = 0; theaters != null && i < theaters.Length; i++)
            {
                if (File.Exists(theaters[i]))
                {
                    string[] tContent = File.ReadAllLines(theaters[i]);
                    if (tContent != null && tContent.Length > 0)
                    {
                        string _name = this.getDataFromFile(tContent, "name");
                        string _campaigndir = this.getDataFromFile(tContent, "campaigndir");
                        string _terraindir = this.getDataFromFile(tContent, "terraindir");
                        string _moviedir = this.getDataFromFile(tContent, "moviedir");
                        string _objectdir = this.getDataFromFile(tContent, "objectdir");
                        string _misctexdir = this.getDataFromFile(tContent, "misctexdir");
                        Theater newTheater = new Theater();
                        newTheater.Name = _name;
                        newTheater.CampaignDir = _campaigndir;
                        newTheater.TheaterDir = _terraindir;
                        newTheater.MovieDir = _moviedir;
                        // A definition without objectdir or misctexdir falls back to the standard
                        // terrdata subfolders; other missing keys stay empty.
                        newTheater.ObjectDir = _objectdir!="" ? _objectdir : @"terrdata\objects";
                        newTheater.MisctexDir = _misctexdir!="" ? _misctexdir : @"terrdata\misctex";

                        try { lTheaters.Add(_name, newTheater); }
                        catch (Exception) { }
                    }
                }
            }
            return lTheaters;
        }

        /// <summary>
        /// Returns the text after the first space of the first line containing pData, trimmed of
        /// spaces; e.g. "name Korea" with key name gives "Korea". Matching is a substring test, so
        /// an earlier line that merely contains the key wins. A matching line with no space makes
        /// the index fail, and that or a null file yields "".
        /// </summary>
        private string getDataFromFile(string[] pFile, string pData)
        {
            try
            {
                if (pFile == null) { return ""; }
                for (int i = 0; i < pFile.Length; i++)
                {
                    if (pFile[i].TrimStart(' ').Contains(pData))
                    {
                        string val = pFile[i].Split(new char[] {' '}, 2)[1].TrimStart(' ');
                        return val.TrimEnd(' ');
                    }
                }
                return "";
            }
            catch (Exception) { return ""; }
        }
    }
}
