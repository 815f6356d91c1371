using System;
using System.IO;
using System.Text;
using Microsoft.Win32;
using TalsaVo.Src.AccessFile;

namespace TalsaVo.Src.Extra
{
    /// <summary>
    /// The simulator's install folder and pilot, read from the registry key that the simulator's
    /// installer writes (HKLM SOFTWARE\Microprose\Falcon\4.0).
    /// </summary>
    public class Falcon
    {
        private const string FALCON_REG_KEY = "SOFTWARE\\Microprose\\Falcon\\4.0";

        private static readonly Falcon m_mySelf = new Falcon();

        private Falcon()
        {
        }

        public static Falcon Instance
        {
            get { return m_mySelf; }
        }

        private object getRegValue(string name)
        {
            RegistryKey key = Registry.LocalMachine.OpenSubKey(FALCON_REG_KEY);
            if (key == null) { return null; }
            object value = key.GetValue(name);
            key.Close();
            return value;
        }

        /// <summary>
        /// "Not Found" when no install folder is registered or the folder is gone.
        /// </summary>
        public string FalconDir
        {
            get
            {
                object dir = getRegValue("baseDir");
                if (dir == null || !Directory.Exists(dir.ToString())) { return "Not Found"; }
                return dir.ToString();
            }
        }

        /// <summary>
        /// The simulator stores the callsign as a string or as bytes padded with zeros.
        /// </summary>
        public string PiloteCallsign
        {
            get
            {
                object callsign = getRegValue("PilotCallName");
                if (callsign is byte[]) { callsign = Encoding.Default.GetString((byte[])callsign); }
                return callsign == null ? "" : callsign.ToString().Split('\0')[0];
            }
        }

        public bool IsBMS
        {
            get { return File.Exists(Path.Combine(FalconDir, "BMS.exe")); }
        }

        /// <summary>
        /// Registers another install folder, then rebuilds what is derived from it.
        /// </summary>
        public bool changeVersionOfFalcon(string path)
        {
            try
            {
                RegistryKey key = Environnement.openLocalMachineRegKey(FALCON_REG_KEY);
                key.SetValue("baseDir", path);
                key.Close();

                Datas.Instance.refresh();
                CfgFile.Instance.reloadCfgFile();
                Theaters.Instance.refresh();
                return true;
            }
            catch (Exception ex)
            {
                Crash.Crash.writeToErrLog(ex);
                return false;
            }
        }
    }
}
