/*
 * Identifies the Thrustmaster HOTAS Cougar and drives its installed tools. The install folder
 * comes from the registry, and both the profile loader and the current-profile lookup depend on
 * it.
 */
using System;
using System.IO;
using System.Diagnostics;
using TalsaVo.Src.Settings_Launcher;
using Microsoft;
using Microsoft.Win32;
using TalsaVo.Src.Extra;
using TalsaVo.Src.AccessFile;

namespace TalsaVo.Src.Devices
{
    public class Cougar : Device 
    {
        public Cougar()
        {
            codeName = "Vid_044f&Pid_0400".ToLower();
            name = "Thrustmaster HOTAS Cougar";
            hasToCheck = Settings.Instance.Devices.Check.Thrustmaster_HOTAS_Cougar;
        }

        public void loadProfile(string profilPath, bool emulationON)
        {
			// "/CE" is passed when emulation is on and "/CD" otherwise. The profile path is quoted
			// so that spaces survive as one argument.
			string switchEmulation = "/CD";
			if(emulationON)
			{
				switchEmulation = "/CE";
			}
			
			string compiler = HotasDirectory + Path.DirectorySeparatorChar + "HOTASCompiler.exe";
            if (File.Exists(compiler))
            {
                Process compilerProcess = Environnement.startProcess(compiler, "/LOADER " + switchEmulation + " \"" + profilPath + "\"", false);
                if (compilerProcess != null)
                {
                    try
                    {
                        IntPtr hwnd = IntPtr.Zero;
                        Stopwatch watch = Stopwatch.StartNew();
                        do
                        {
                            // This polls every 100 ms for a window with exactly this title, until
                            // the compiler exits or 10 seconds have passed.
                            hwnd = WinAPI.FindWindow(null, "HOTAS Cougar Compiler, version 3.00.1");
                        } while (hwnd == IntPtr.Zero && !compilerProcess.WaitForExit(100) && watch.ElapsedMilliseconds < 10000);

                        // Nothing to close when the compiler ended without showing its window.
                        if (hwnd != IntPtr.Zero)
                        {
                            WinAPI.CloseWindow(hwnd);
                            // This asks the process to close its main window. The process is not
                            // killed.
                            compilerProcess.CloseMainWindow();
                        }
                    }
                    catch (Exception ex)
                    {
                        Display.erreur(ex);
                    }
                    // Runs even after a caught error and releases the Process object without
                    // waiting for the compiler to exit.
                    compilerProcess.Dispose();
                }
            }
        }

		public string CurrentProfil
		{
			get
			{
				// Returns only the file name of the last loaded profile, or an empty string when
				// the key is missing.
				return Path.GetFileName(IniFile.getValue("Compiler", "LastDownload", HotasDirectory + Path.DirectorySeparatorChar + "HOTAS.ini"));
			}
		}
		
		private string HotasDirectory
		{
			get
			{
				try
				{
					// A missing registry key or value ends in the catch below, and the folder then
					// comes back as an empty string.
					using (RegistryKey rk = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Thrustmaster\\HOTAS Cougar"))
					{
						return rk.GetValue("Directory").ToString();
					}
				}
				catch(Exception)
				{
					return "";
				}
			}
		}
    }
}
