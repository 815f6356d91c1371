/*
 * Keeps the lines of a configuration text file in memory as one shared instance, so callers can
 * read and replace "set" entries and write them back later. The path comes from Datas.Instance
 * when the instance is built and each time reloadCfgFile runs. readCfgFile creates an empty file
 * if none exists, and returns null if anything fails. getValue and setValue change only the lines
 * in memory, so nothing reaches disk until WriteCfgFile is called.
 */
using System;
using System.IO;
using TalsaVo.Src.Extra;

namespace TalsaVo.Src.AccessFile
{
    class CfgFile
    {
        private string cfgFilePath = "";
        private String[] lines;

        /// <summary>
        /// Built eagerly, so the file is read the first time the class is used.
        /// </summary>
        private static readonly CfgFile mySelf = new CfgFile();


        public static CfgFile Instance
        {
            get { return mySelf; }
        }


        private CfgFile()
        {
            reloadCfgFile();
        }


        public void reloadCfgFile()
        {
            this.lines = readCfgFile(Datas.Instance.FalconBMSFilePath);
        }


        /// <summary>
        /// Finds the first line that contains param anywhere and returns the text after it,
        /// trimmed. For example, "set abc 1" with param "abc" splits into "set " and " 1", which
        /// gives "1". Returns "" when no line matches or no lines were loaded.
        /// </summary>
        public string getValue(String param)
        {
            if (this.lines != null && this.lines.Length > 0)
            {
                int i = 0;
                bool boucle = true;
                String value = "";
                while (boucle && i < this.lines.Length)
                {
                    if (this.lines[i].Contains(param))
                    {
                        boucle = false;
                        value = this.lines[i].Split(new String[] { param }, StringSplitOptions.None)[1];
                    }
                    i++;
                }
                return value.Trim();
            }
            else
            {
                return "";
            }
        }


        /// <summary>
        /// The first matching line is replaced whole by "set param value". If nothing matches, or
        /// the lines are null, that text is added through Util.addStringToTab.
        /// </summary>
        public void setValue(String param, String value)
        {
            bool done = false;

            if (this.lines != null)
            {
                for (int i = 0; !done && i < this.lines.Length; i++)
                {
                    if (this.lines[i].Contains(param))
                    {
                        done = true;
                        this.lines[i] = "set " + param + " " + value;
                    }
                }
            }
            if (!done)
            {
                this.lines = Util.addStringToTab(this.lines, "set " + param + " " + value);
            }
        }


        /// <summary>
        /// Writes only when the folder of the last path read exists; otherwise the call does
        /// nothing.
        /// </summary>
        public void WriteCfgFile()
        {
            if (Directory.Exists(Path.GetDirectoryName(cfgFilePath)))
                File.WriteAllLines(cfgFilePath, lines);
        }


        private String[] readCfgFile(String cfgFile)
        {
            try
            {
                // The path is kept before any failure, so WriteCfgFile can still target it when
                // reading fails.
                this.cfgFilePath = cfgFile;
                if (!File.Exists(this.cfgFilePath))
                {
                    File.WriteAllText(cfgFile, "");
                }
                return File.ReadAllLines(cfgFile);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
