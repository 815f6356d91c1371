/*
 * Keeps one shared instance of the paths and names the launcher needs. They come from the game
 * directory and callsign in Falcon.Instance and from the FTP profile selected in Settings. The
 * private constructor calls refresh once, so both of those singletons must be ready when
 * Datas.Instance is first used. refresh can be called again to rebuild every value.
 */
using System.IO;

using System.Windows.Forms;

using TalsaVo.Src.Settings_Launcher;

namespace TalsaVo.Src.Extra
{
	public class Datas
	{
		private string exeFalconPath = "";
		private string ftpProfilName = "";
		private string pilotIniPath = "";
		private string falconBMSFilePath = "";
		private string phoneBknPath = "";

		private string teamFreq1 = "307300";
		private string teamFreq2 = "236800";
		
		// Singleton
		private static readonly Datas mySelf = new Datas();

		private Datas()
		{
			refresh();
		}

		public static Datas Instance
		{
			get
			{
				return mySelf;
			}
		}

		public void refresh()
		{
			string falconDir = Falcon.Instance.FalconDir;

			ftpProfilName = Settings.Instance.getSelectedFTP().Name;

			phoneBknPath = Path.Combine(falconDir, "phonebkn.ini");
			falconBMSFilePath = Path.Combine(falconDir, "FalconBMS.cfg");
			// With directory C:\G and callsign Ace, this gives C:\G\config\Ace.ini.
			pilotIniPath = Path.Combine(Path.Combine(falconDir, "config"), Falcon.Instance.PiloteCallsign + ".ini");

			if (Falcon.Instance.IsBMS) 
			{
				exeFalconPath = Path.Combine(falconDir, @"BMS.exe");
			}
			else
			{
				exeFalconPath = Path.Combine(falconDir, @"F4-BMS.exe");
			}
		}

		public string ExeFalconPath
		{ 
			get
			{
				return exeFalconPath;
			}
		}

		public string FtpProfil
		{
			get
			{
				return ftpProfilName;
			}
			// A value set here lasts only until the next refresh, which takes the name from
			// Settings again.
			set
			{
				ftpProfilName = value;
			}
		}

		public string PilotIniPath
		{
			get
			{
				return pilotIniPath;
			}
		}

		public string FalconBMSFilePath
		{
			get
			{
				return falconBMSFilePath;
			}
		}

		public string PhoneBknPath
		{
			get
			{
				return phoneBknPath;
			}
		}

		public string TeamFreq1
		{
			get
			{
				return teamFreq1;
			}
		}

		public string TeamFreq2
		{
			get
			{
				return teamFreq2;
			}
		}
	}
}
