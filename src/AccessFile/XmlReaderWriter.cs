/*
 * Loads and saves the application settings as settings.xml beside the executable, using
 * XmlSerializer on the shared Settings.Instance object. Reading first checks whether the file is
 * in the older iso-8859-15 layout. If it is, the file is rewritten in place into the element names
 * the serializer expects, and only then deserialized. After loading, a leftover ftppasswd file is
 * folded into the FTP favorites and deleted, and the settings are saved again so the migrated form
 * persists. Callers reach the class through its single Instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using TalsaVo.Src.Settings_Launcher;
using TalsaVo.Src.Extra;

namespace TalsaVo.Src.AccessFile
{ 
    public class XmlReaderWriter
    {
        /// <summary>
        /// Single shared instance, created when the class is first used; the class keeps no other
        /// state of its own.
        /// </summary>
        private static readonly XmlReaderWriter mySelf = new XmlReaderWriter();
        public static XmlReaderWriter Instance
        {
            get { return mySelf; }
        }

        /// <summary>
        /// Copies FTP data from Passwd into the deserialized favorites, so it must run after
        /// Settings.Instance has been loaded. Each favorite gets Selected true only when its Name
        /// equals Passwd.CurrentProfil. Its Password becomes Cryptage.crypt of what
        /// Passwd.getPassword returns for that name.
        /// </summary>
        private void readAllFtpPasswdFile()
        {
            List<FavoriteFTP> ftps = Settings.Instance.FTP;
            for (int i = 0; i < ftps.Count; i++)
            {
                ftps[i].Selected = (ftps[i].Name == Passwd.CurrentProfil);
                ftps[i].Password = Cryptage.crypt(Passwd.getPassword(ftps[i].Name));
            }
        }

        /// <summary>
        /// Converts an old-format settings.xml in place, in two passes that each rewrite the file.
        /// The first pass makes case-sensitive replacements over the whole text. The second walks
        /// the lines with flags that remember which section is open, so the same &lt;Profile&gt;
        /// tag can be renamed according to where it sits.
        /// </summary>
        private void replaceOldXml()
        {
            string content = File.ReadAllText(Application.StartupPath + Path.DirectorySeparatorChar + "settings.xml");
            content = content
                .Replace("name=", "Name=")
                .Replace("<profile", "<Profile")
                .Replace("</profile>", "</Profile>");
            File.WriteAllText(Application.StartupPath + Path.DirectorySeparatorChar + "settings.xml", content);

            string[] lines = File.ReadAllLines(Application.StartupPath + Path.DirectorySeparatorChar + "settings.xml");
            if (lines == null) return;

            // Each flag is set by its section's opening line. Online, Check, Launch and TS clear
            // theirs at the first </Profile> after it. The favorite, FTP and host flags stay set
            // across several profiles until their own closing tag appears.
            bool isInFTP = false;
            bool isInOnlineProfile = false;
            bool isInCheckProfile = false;
            bool isInLaunchProfile = false;
            bool isInFavoriteProfile = false;
            bool isInTSProfile = false;
            bool isInProfileHost = false;

            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];

                // A 1 or 0 element value becomes a boolean. Lines containing Delay keep their
                // number.
                if(line.Contains(">1<") && !line.Contains("Delay")) { line = line.Replace(">1<", ">true<"); }
                if (line.Contains(">0<") && !line.Contains("Delay")) { line = line.Replace(">0<", ">false<"); }
                if (line.Contains("<Args>")) { line = line.Replace("<Args>", "<Value>"); }
                if (line.Contains("</Args>")) { line = line.Replace("</Args>", "</Value>"); }
                if (line.Contains("<Ip>")) { line = line.Replace("<Ip>", "<Value>"); }
                if (line.Contains("</Ip>")) { line = line.Replace("</Ip>", "</Value>"); }

                if (line.Contains("<?xml version=\"1.0\" encoding=\"iso-8859-15\"?>")) { line = "<?xml version=\"1.0\"?>"; }
                if (line.Contains("<Profiles>")) { line = line.Replace("<Profiles>", "<Settings xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">"); }
                if (line.Contains("</Profiles>")) { line = line.Replace("</Profiles>", "</Settings>"); }
                if (line.Contains("<Params>")) { line = line.Replace("<Params>", ""); }
                if (line.Contains("</Params>")) { line = line.Replace("</Params>", ""); }

                // The whole line is replaced, so <Profile Name="Online"> becomes <Online> and any
                // other text on that line is dropped; Check and Launch work the same way.
                if (line.Contains("Name=\"Online\"")) { line = "<Online>"; isInOnlineProfile = true; }
                if (line.Contains("Name=\"Check\"")) { line = "<Check>"; isInCheckProfile = true; }
                if (line.Contains("Name=\"Launch\"")) { line = "<Launch>"; isInLaunchProfile = true; }
                if (line.Contains("<Progs")) { isInFavoriteProfile = true; }
                if (line.Contains("<TS>")) { isInTSProfile = true; }
                // ToUpper makes the FTP tag match in any letter case, and the line is normalised
                // to exactly <FTP>.
                if (line.ToUpper().Contains("<FTP>")) { line = "<FTP>"; isInFTP = true; }
                if (line.Contains("<Game_host>")) { line = line.Replace("<Game_host>", "<GameHost>"); isInProfileHost = true; }
                if (line.Contains("<Ivc_host>")){line =line.Replace("<Ivc_host>", "<IvcHost>"); isInProfileHost = true; }

                if (line.Contains("</Progs")) { isInFavoriteProfile = false; }
                if (line.ToUpper().Contains("</FTP>")) { line = "</FTP>"; isInFTP = false; }
                if (line.Contains("</Game_host>")) { line = line.Replace("</Game_host>", "</GameHost>"); isInProfileHost = false; }
                if (line.Contains("</Ivc_host>")) { line = line.Replace("</Ivc_host>", "</IvcHost>"); isInProfileHost = false; }

                // Inside a list, a generic profile becomes a typed entry. In <Progs> or a host
                // block, <Profile Name="a"> turns into <FavoriteProfile Desc="a">; in <FTP> it
                // turns into <FavoriteFTP Name="a">.
                if (isInFavoriteProfile && line.Contains("<Profile Name=")) { line = line.Replace("<Profile Name=", "<FavoriteProfile Desc="); }
                // The TS profile's opening line is blanked and its closing tag is removed below,
                // so its children end up directly inside <TS>.
                if(isInTSProfile && line.Contains("<Profile Name=\"TS\">")) { line = ""; }
                if (isInFTP && line.Contains("<Profile Name=")) { line = line.Replace("<Profile Name=", "<FavoriteFTP Name="); }
                if (isInProfileHost && line.Contains("<Profile Name=")) { line = line.Replace("<Profile Name=", "<FavoriteProfile Desc="); }

                // A closing tag is renamed after whichever section flag is set. Online, Check,
                // Launch and TS clear their flag here because each wraps a single profile.
                if (line.Contains("</Profile>"))
                {
                    if (isInOnlineProfile) { line = line.Replace("</Profile>", "</Online>"); isInOnlineProfile = false; }
                    if (isInCheckProfile) { line = line.Replace("</Profile>", "</Check>"); isInCheckProfile = false; }
                    if (isInLaunchProfile) { line = line.Replace("</Profile>", "</Launch>"); isInLaunchProfile = false; }
                    if (isInFavoriteProfile) { line = line.Replace("</Profile>", "</FavoriteProfile>"); }
                    if (isInTSProfile) { line = line.Replace("</Profile>", ""); isInTSProfile = false; }
                    if (isInFTP) { line = line.Replace("</Profile>", "</FavoriteFTP>"); }
                    if (isInProfileHost) { line = line.Replace("</Profile>", "</FavoriteProfile>"); }

                }
                lines[i] = line;
            }
            
            File.WriteAllLines(Application.StartupPath + Path.DirectorySeparatorChar + "settings.xml", lines);
        }

        /// <summary>
        /// Must run before anything reads Settings.Instance; a missing settings.xml throws from the
        /// first read. The iso-8859-15 declaration marks the old layout, and replaceOldXml replaces
        /// that declaration line with a plain one.
        /// </summary>
        public void readSettings()
        {
            bool save_ancient_settings = false;

            string content = File.ReadAllText(Application.StartupPath + Path.DirectorySeparatorChar + "settings.xml");
            if (content.Contains("encoding=\"iso-8859-15\""))
            {
                save_ancient_settings = true;
                replaceOldXml();       
            }     

            using (FileStream stream = new FileStream(Application.StartupPath + Path.DirectorySeparatorChar + "settings.xml", FileMode.Open))
            {
                XmlSerializer reader = new XmlSerializer(typeof(Settings));
                Settings.Instance = (Settings)reader.Deserialize(stream);
            }

            // *** Migration du fichier ftppasswd (à côté de l'exe, où Passwd le lit) vers settings.xml
            string ftppasswd = Path.Combine(Application.StartupPath, "ftppasswd");
            // The migration needs the freshly loaded FTP list, then deletes the file and saves.
            // Clearing save_ancient_settings stops the save below from running a second time.
            if (File.Exists(ftppasswd)) { readAllFtpPasswdFile(); File.Delete(ftppasswd); writeSettings(); save_ancient_settings = false; }

            if (save_ancient_settings) writeSettings();
        }

        /// <summary>
        /// FileMode.Create truncates an existing file, so the whole Settings.Instance graph is
        /// rewritten on each call.
        /// </summary>
        public void writeSettings()
        {
            FileStream stream = new FileStream(Application.StartupPath + Path.DirectorySeparatorChar + "settings.xml", FileMode.Create);
            XmlSerializer writer = new XmlSerializer(typeof(Settings));
            writer.Serialize(stream, Settings.Instance);
            stream.Close();
        }
    }
}
