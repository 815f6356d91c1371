/*
 * Checks, reads and edits INI files. isCorrect first rewrites the file through cleanFile, then
 * matches the whole text against a pattern built from placeholder strings. getValue and setValue
 * hand single keys to the Win32 profile-string calls in WinAPI. getSections scans the raw lines
 * for bracketed headers and records where each one appears.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using TalsaVo.Src.Extra;


namespace TalsaVo.Src.AccessFile
{
    public static class IniFile
    {
        public static bool isCorrect(string filePath)
        {
			// The pattern needs a newline after every element, including the last. The rewrite
			// ends each kept line with Environment.NewLine, so this step must run before the
			// match.
			cleanFile(filePath);

			string newLine = Environment.NewLine;
			// This character class leaves out the line-break characters and the parentheses, so a
			// single word cannot run across lines.
			string word = "[^(" + newLine + ")]*";
			string comment = "#(WORD)(NEWLINE)";
        	string section = @"\[(WORD)\](NEWLINE)";
			string line = "(WORD)=(WORD)(NEWLINE)";
            
        	string bloc = "(SECTION)((COMMENT)|(LINE))*";
			
			string regex = @"^(COMMENT)*(BLOC)+$";
			
			// The order matters because NEWLINE contains LINE. LINE is swapped out while no
			// NEWLINE text is present yet, and SECTION and COMMENT bring theirs in later. For
			// example, "[A]", "k=v" and "#c" each followed by a newline will match.
			regex = regex.Replace("BLOC", bloc).Replace("LINE", line).Replace("SECTION", section).Replace("COMMENT", comment).Replace("WORD", word).Replace("NEWLINE", newLine);

			Regex r = new Regex(regex);

			byte[] bytes;
			using (FileStream fs = File.OpenRead(filePath))
			{
				bytes = new Byte[fs.Length];
				fs.Read(bytes, 0, bytes.Length);
			}

			string data = Encoding.UTF8.GetString(bytes, 0, bytes.Length);

			return r.IsMatch(data);
        }


        public static void cleanFile(string filePath)
        {
				// An empty file returns early and is left untouched. Otherwise blank lines are
				// dropped and every line ending becomes Environment.NewLine.
				string[] lines = File.ReadAllLines(filePath);
			
				if(lines == null || lines.Length == 0) return;

				StringBuilder sb = new StringBuilder();
			
				for(int i = 0; i < lines.Length; i++)
				{
					lines[i] = lines[i].Trim().Trim(new char[]{'\t'});
					
					if(lines[i] != "")
					{
						sb.Append(lines[i]).Append(Environment.NewLine);
					}
				}

				File.WriteAllText(filePath, sb.ToString());
        }
		
        public static string getValue(string section, string key, string fileName)
        {

			// The buffer holds 255 characters, so longer values come back cut off. A missing key
			// returns the empty default.
			StringBuilder SB = new StringBuilder(255);
           		WinAPI.GetPrivateProfileString(section, key, "", SB, 255, fileName);
			return SB.ToString();
        }


        public static void setValue(string section, string key, string value, string fileName)
        {
            WinAPI.WritePrivateProfileString(section, key, value, fileName);
        }

        public static Section[] getSections(string localFilePath)
        {
            string[] lines = File.ReadAllLines(localFilePath);
            Section[] sections = new Section[0];
            int lineNumber = 0;
            int sectionNumber = 0;

			foreach (string line in lines)
			{
				string text = line.Trim();
        		        if (text.Length > 0 && text[0] == '[' && text[text.Length - 1] == ']')
        		        {
         		           Section[] newSections;

		                    // The array grows by one slot for each header, so its length always
		                    // equals the number of sections found.
		                    newSections = new Section[sections.Length + 1];
		                    sections.CopyTo(newSections, 0);
		                    sections = newSections;

		                    Section section = new Section();
		                    section.NumLineOfSection = lineNumber;
		                    section.IndexSection = sectionNumber;
		                    section.SectionName = text.Substring(1, text.Length - 2);

		                    sections[sectionNumber] = section;
		                    sectionNumber++;
		                }

				lineNumber++;
			}

            return sections;
        }

    }
}
