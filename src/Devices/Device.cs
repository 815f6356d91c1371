/*
 * Decides whether a USB peripheral is plugged in by reading the Windows registry under
 * HKEY_LOCAL_MACHINE. checkPeriphLinked returns false at once unless hasToCheck is set, and
 * otherwise calls checkPeriphUSB. That method scans the Enum\USB keys whose lowercased name
 * contains codeName, reads the SymbolicName of each instance, and passes it to
 * checkEtatFromPeriphUSB. That method looks for a matching symbolic link under
 * Control\DeviceClasses and reports true when its Control\Linked value is 1. Any registry read
 * that fails gives false, never an exception.
 */
namespace TalsaVo.Src.Devices
{
    using Microsoft.Win32;
    using System;

    public class Device
    {
        /// <summary>
        /// Compared against lowercased key names, so only a lowercase codeName can match; an empty
        /// one matches every USB key.
        /// </summary>
        protected string codeName = "";
        protected bool hasToCheck;
        protected string name = "";

        public Device()
        {
        }

        public bool checkPeriphLinked()
        {
            // The && short-circuits, so with hasToCheck false the registry is never read.
            return (this.hasToCheck && this.checkPeriphUSB());
        }

        private bool checkEtatFromPeriphUSB(string symbolicName)
        {
            // "none" returns false without any registry access.
            if (symbolicName.Equals("none"))
            {
                return false;
            }
            // Replaces the first two characters with two backslashes so the string can be compared
            // with the SymbolicLink values below; a string shorter than two characters throws
            // here, and the caller's catch absorbs it.
            symbolicName = symbolicName.Substring(2);
            symbolicName = @"\\" + symbolicName;
            bool resu = false;
            // Keeps the text after the last '{' and puts the brace back, e.g. "x#{A-B}" splits
            // into ["x#", "A-B}"], giving "{A-B}" as the interface class key.
            string[] parts = symbolicName.Split(new char[] { '{' });
            string interfaceClassKey = "{" + parts[parts.Length - 1];
            // OpenSubKey returns null for a missing class key; the null then throws inside the try
            // below, which leaves resu false.
            RegistryKey deviceClasses = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Control\DeviceClasses").OpenSubKey(interfaceClassKey);
            try
            {
                string[] deviceClassesSubKeyNames = deviceClasses.GetSubKeyNames();
                bool bSearching = true;

                // bSearching stops the loop at the first link found with Linked equal to 1.
                for (int i = 0; bSearching && (i < deviceClasses.SubKeyCount); i++)
                {
                    RegistryKey linkKey = deviceClasses.OpenSubKey(deviceClassesSubKeyNames[i]).OpenSubKey("#");
                    if (linkKey.GetValue("SymbolicLink").ToString().Equals(symbolicName))
                    {
                        try
                        {
                            // A missing or non-numeric Linked value throws and is swallowed, so
                            // the search moves on to the next subkey.
                            if (Convert.ToInt16(linkKey.OpenSubKey("Control").GetValue("Linked").ToString()) == 1)
                            {
                                resu = true;
                                bSearching = false;
                            }
                        }
                        catch (Exception) { }
                    }
                }
            }
            catch (Exception) { }
            return resu;
        }

        private bool checkPeriphUSB()
        {
            try
            {
                RegistryKey usbKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Enum\USB");
                string[] subKeysName = usbKey.GetSubKeyNames();
                int usbIndex = 0;
                bool resu = false;
                for (; usbIndex < usbKey.SubKeyCount; usbIndex++)
                {
                    RegistryKey deviceKey = usbKey.OpenSubKey(subKeysName[usbIndex]);
                    // Both sides of the match are case-sensitive after ToLower, which is why
                    // codeName needs to be lowercase.
                    if (deviceKey.Name.ToLower().Contains(this.codeName))
                    {
                        string[] subSubKeysName = deviceKey.GetSubKeyNames();

                        for (int i = 0; i < deviceKey.SubKeyCount; i++)
                        {
                            try
                            {
                                string symbolicName = deviceKey.OpenSubKey(subSubKeysName[i]).OpenSubKey("Device Parameters").GetValue("SymbolicName").ToString();
                                // Cuts everything after the first '}'; with no '}', IndexOf gives
                                // -1, the result is "", and the throw that follows in
                                // checkEtatFromPeriphUSB is caught here.
                                symbolicName = symbolicName.Substring(0, symbolicName.IndexOf('}') + 1);
                                // Once resu is true, the || skips further registry lookups, but
                                // the loops still run to the end.
                                resu = resu || this.checkEtatFromPeriphUSB(symbolicName);
                            }
                            catch (Exception) { }
                        }
                    }

                }
                return resu;
            }
            catch (Exception) { }
            // Reached only when Enum\USB itself cannot be read.
            return false;
        }

        public string CodeName
        {
            get
            {
                return this.codeName;
            }
        }

        /// <summary>
        /// Must be set to true, or checkPeriphLinked always returns false.
        /// </summary>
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
