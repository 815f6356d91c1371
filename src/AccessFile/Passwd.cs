/*
 * Reads and writes the ftppasswd file in the application's startup directory, which holds
 * name=value lines. getPassword finds the line whose name equals the profile and passes its value
 * through Cryptage.decrypt_old. CurrentProfil reads or writes the line named current. Every call
 * reads the file again, so nothing is kept between calls.
 */
using System;
using System.Windows.Forms;
using System.IO;
using TalsaVo.Src.Extra;

namespace TalsaVo.Src.AccessFile
{
	public static class Passwd
	{
		public static string getPassword(string profileName)
		{
			return Cryptage.decrypt_old(getPass(profileName));
		}

		private static string getPass(string profileName)
		{
			string filePathPasswd = Path.Combine(Application.StartupPath, "ftppasswd");
			if (!File.Exists(filePathPasswd))
			{
				return "";
			}

			string[] lines = File.ReadAllLines(filePathPasswd);
			for (int i = 0; i < lines.Length; i++)
			{
				// Only the part between the first and second '=' is kept, so "pilot=ab=c" gives
				// "ab". Unlike CurrentProfil, this value is not trimmed.
				string[] texte = lines[i].Trim().Split('=');
				if (texte != null && texte.Length > 0 && texte[0].Trim() == profileName)
				{
					return texte[1];
				}
			}

			return "";
		}

		public static string CurrentProfil
		{
			get
			{
				string filePathPasswd = Path.Combine(Application.StartupPath, "ftppasswd");
				if (!File.Exists(filePathPasswd))
				{
					return "";
				}

				string[] lines = File.ReadAllLines(filePathPasswd);
				if (lines != null && lines.Length > 0)
				{
					for (int i = 0; i < lines.Length; i++)
					{
						lines[i] = lines[i].Trim();
						// Only the line whose name is "current" matches, not a profile whose
						// name contains the word.
						if (lines[i].Split('=')[0].Trim() == "current")
						{
							string[] texte = lines[i].Split('=');
							if (texte != null && texte.Length > 0)
							{
								return texte[1].Trim();
							}
						}
					}
				}

				return "";
			}
			set
			{
				string filePathPasswd = Path.Combine(Application.StartupPath, "ftppasswd");
				if (!File.Exists(filePathPasswd))
				{
					// A missing file is created empty, so ReadAllLines yields no lines and the
					// current line is appended below.
					File.WriteAllText(filePathPasswd, "");
				}

				string[] lines = File.ReadAllLines(filePathPasswd);
				if (lines != null)
				{
					bool found = false;
					// Only the first current line is replaced, because the loop stops once it is
					// found; any later current lines stay as they were.
					for (int i = 0; !found && i < lines.Length; i++)
					{
						if (lines[i].Split('=')[0].Trim() == "current")
						{
							found = true;
							lines[i] = "current=" + value;
						}
					}

					if (!found)
					{
						Array.Resize<string>(ref lines, lines.Length + 1);
						lines[lines.Length - 1] = "current=" + value;
					}

					File.WriteAllLines(filePathPasswd, lines);
				}
			}
		}
	}
}
