namespace TalsaVo.Src.Devices
{
    using Microsoft.Win32;
    using System;

    /// <summary>
    /// Looks in the registry for a USB device whose enumeration key name contains codeName. Key
    /// names are lowercased before comparing, so codeName only matches when lowercase.
    /// </summary>
    public class Device
    {
        protected string codeName = "";
        protected bool hasToCheck;
        protected string name = "";

        public Device()
        {
        }

        /// <summary>
        /// Returns false without touching the registry when checking is off.
        /// </summary>
        public bool checkPeriphLinked()
        {
            return (this.hasToCheck && this.checkPeriphUSB());
        }

        /// <summary>
        /// Takes a symbolic name cut after its first '}'. The string "none" means no interface and
        /// gives false.
        /// </summary>
        private bool checkEtatFromPeriphUSB(string symbolicName)
        {
            if (symbolicName.Equals("none"))
            {
                return false;
            }
            // Swaps the first two characters for two backslashes, e.g. "\??\USB#A#B#{C}" becomes
            // "\\?\USB#A#B#{C}", to match SymbolicLink values.
            symbolicName = symbolicName.Substring(2);
            symbolicName = @"\\" + symbolicName;
            bool resu = false;
            string[] sp = symbolicName.Split(new char[] { '{' });
            // The last "{...}" segment is the interface class key under DeviceClasses.
            string strecherh = "{" + sp[sp.Length - 1];
            RegistryKey deviceClasses = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\DeviceClasses").OpenSubKey(strecherh);
            try
            {
                string[] deviceClassesValues = deviceClasses.GetSubKeyNames();
                bool bFind = true;

                // Stops at the first matching link with Linked = 1. A missing key or value ends
                // the scan and returns what was found so far.
                for (int i = 0; bFind && (i < deviceClasses.SubKeyCount); i++)
                {
                    RegistryKey test123 = deviceClasses.OpenSubKey(deviceClassesValues[i]).OpenSubKey("#");
                    if (test123.GetValue("SymbolicLink").ToString().Equals(symbolicName))
                    {
                        try
                        {
                            // A non-numeric Linked value is ignored for that entry.
                            if (Convert.ToInt16(test123.OpenSubKey("Control").GetValue("Linked").ToString()) == 1)
                            {
                                resu = true;
                                bFind = false;
                            }
                        }
                        catch (Exception) { }
                    }
                }
            }
            catch (Exception) { }
            return resu;
        }

        /// <summary>
        /// True if any instance under a matching USB key has a linked interface. A failure on one
        /// instance skips only that instance. A failure reading Enum\USB gives false.
        /// </summary>
        private bool checkPeriphUSB()
        {
            try
            {
                RegistryKey USBSub = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Enum\USB");
                string[] subKeysName = USBSub.GetSubKeyNames();
                int findInUSB = 0;
                bool resu = false;
                for (; findInUSB < USBSub.SubKeyCount; findInUSB++)
                {
                    RegistryKey SubUSB = USBSub.OpenSubKey(subKeysName[findInUSB]);
                    if (SubUSB.Name.ToLower().Contains(this.codeName))
                    {
                        string[] subSubKeysName = SubUSB.GetSubKeyNames();

                        for (int i = 0; i < SubUSB.SubKeyCount; i++)
                        {
                            try
                            {
                                string symbolicName = SubUSB.OpenSubKey(subSubKeysName[i]).OpenSubKey("Device Parameters").GetValue("SymbolicName").ToString();
                                // With no '}' this yields an empty string, which throws in the
                                // next call and skips that instance.
                                symbolicName = symbolicName.Substring(0, symbolicName.IndexOf('}') + 1);
                                resu = resu || this.checkEtatFromPeriphUSB(symbolicName);
                            }
                            catch (Exception) { }
                        }
                    }

                }
                return resu;
            }
            catch (Exception) { }
            return false;
        }

        public string CodeName
        {
            get
            {
                return this.codeName;
            }
        }

        public bool HasToCheck
        {
            get
            {
                return this.hasToCheck;
            }
            set
            {
                this.hasToCheck = value;
            }
        }

        public string Name
        {
            get
            {
                return this.name;
            }
        }
    }
}
