using System;
using System.IO;
using TalsaVo.Src.Extra;

namespace TalsaVo.Src.AccessFile
{
    class CfgFile
    {
        private string cfgFile = "";
        private String[] file;

        /// <summary>
        /// Built when the type is first used, and the constructor reads the file at once.
        /// Datas.Instance.FalconBMSFilePath must therefore be set before Instance is first touched.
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
            this.file = readCfgFile(Datas.Instance.FalconBMSFilePath);
        }


        /// <summary>
        /// Uses the first line containing param, as a substring match, and returns the text after
        /// it, trimmed. With param "foo", the line "set foo 1" gives "1". Returns "" when nothing
        /// matches or no file was read.
        /// </summary>
        public string getValue(String param)
        {
            if (this.file != null && this.file.Length > 0)
            {
                int i = 0;
                bool boucle = true;
                String value = "";
                while (boucle && i < this.file.Length)
                {
                    if (this.file[i].Contains(param))
                    {
                        boucle = false;
                        value = this.file[i].Split(new String[] { param }, StringSplitOptions.None)[1];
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
        /// Rewrites the whole first matching line as "set param value". If no line matches, the
        /// line is appended.
        /// </summary>
        public void setValue(String param, String value)
        {
            bool done = false;

            if (this.file != null)
            {
                for (int i = 0; !done && i < this.file.Length; i++)
                {
                    if (this.file[i].Contains(param))
                    {
                        done = true;
                        this.file[i] = "set " + param + " " + value;
                    }
                }
            }
            if (!done)
            {
                this.file = Util.addStringToTab(this.file, "set " + param + " " + value);
            }
        }


        public void WriteCfgFile()
        {
            if (Directory.Exists(Path.GetDirectoryName(cfgFile)))
                File.WriteAllLines(cfgFile, file);
        }


        /// <summary>
        /// Creates an empty file when none exists. Returns null on any I/O error.
        /// </summary>
        private String[] readCfgFile(String cfgFile)
        {
            try
            {
                this.cfgFile = cfgFile;
                if (!File.Exists(this.cfgFile))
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
