/*
 * Lists the files of one extension found on an HTTP directory listing page, and sorts grid rows
 * that hold those files by date and time. getListOfFile fetches the page at HttpAddress followed
 * by RemoteDirectoryPath and keeps the listing lines that show the extension and a time. It then
 * turns each kept line into a pipe-separated record, using the private helpers that pull out the
 * time, the date and the link target. orderDateFiles runs later on a DataGridView and reads its
 * DateFile and HourFile cells.
 */
using System;
using TalsaVo.Src.Extra;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TalsaVo.Src.AccessFile;
using System.Xml.Serialization;
using TalsaVo.Src.Updater;
using System.IO;

namespace TalsaVo.Src.FileTransfert
{
    class FilesTransfert
    {
        private string extension = Util.EMPTY_STRING;
        private string remoteDirectory = Util.EMPTY_STRING;
        private string httpAddress = Util.EMPTY_STRING;

        public FilesTransfert()
        {
            this.extension = ".ini";
            this.remoteDirectory = ".";
        }
        public FilesTransfert(string extension, string remoteDirectoryPath)
        {
            this.extension = extension;
            this.remoteDirectory = remoteDirectoryPath;
        }

        public string HttpAddress { get { return this.httpAddress; } set { this.httpAddress = value; } }
        public string Extension { get { return extension; } set { this.extension = value; } }
        public string RemoteDirectoryPath { get { return this.remoteDirectory; } set { this.remoteDirectory = value; } }

        public string[] getListOfFile()
        {
            // The address and directory are joined with no separator added, so with the default
            // "." the page requested is the address followed by a dot.
            string remoteDirUrl = HttpAddress + remoteDirectory;
            string[] lines = Util.getPageContent(remoteDirUrl, false);
            // A failed fetch gives null, which is returned as it is. A page with no matching line
            // also yields null, because arrFiles is only created when a line matches.
            if (lines == null) { return lines; }

            // Keeps lines that start with <IMG or <img, contain the extension in all-lower or
            // all-upper case, then an hh:mm time, and end with k plus optional whitespace. With
            // ".ini" the extension part becomes \.ini or \.INI, so mixed case such as .Ini is not
            // matched.
            Regex rgx = new Regex(@"^((<IMG)|(<img)).+((" + extension.ToLower().Replace(".", "\\.") + ")|(" + extension.ToUpper().Replace(".", "\\.") + ")).+\\d\\d:\\d\\d.+k\\s*$");
            
            string[] arrFiles = null;
            int index = 0, nbFilesRead = 0;

            while (index < lines.Length)
            {
                if (lines[index] != null && rgx.IsMatch(lines[index]))
                {
                    // file found !
                    arrFiles = Util.addStringToTab(arrFiles, lines[index]);
                    // The raw line just stored at position nbFilesRead is parsed and then
                    // overwritten with a record of listing line number (1-based), decoded name,
                    // dd/MM/yyyy date and hh:mm time, separated by pipes.
                    string fileHour = getHourFile(arrFiles[nbFilesRead]);
                    string fileDate = getDateFile(arrFiles[nbFilesRead]);
                    string fileName = getNameFile(arrFiles[nbFilesRead]);
                    fileName = Util.decodeFileName(fileName);
                    arrFiles[nbFilesRead] = Convert.ToString(index + 1) + "|" + fileName + "|" + fileDate + "|" + fileHour;
                    nbFilesRead ++;
                }
                index ++;
            }
            return arrFiles;
        }

        /// <summary>
        /// The greedy leading .+ makes the last hh:mm in the line win, as long as at least one
        /// character follows it. With no such time the fallback is 00:00.
        /// </summary>
        private string getHourFile(string line)
        {
            string hour = "";

            Regex rgx = new Regex(@"^.+(\d\d:\d\d).+$");
            Match match = rgx.Match(line);
            if (match.Success)
            {
                hour = match.Groups[1].Value;
            }
            else
            {
                hour = "00:00";
            }
            return hour;
        }
        /// <summary>
        /// Like getHourFile, this takes the last dd-Mon-yyyy in the line and rewrites it as
        /// day/month/year. With no date, the fallback 01-Jan-1901 becomes 01/01/1901. An
        /// unrecognized month abbreviation leaves the month part empty.
        /// </summary>
        private string getDateFile(string line)
        {
            string date = "";

            Regex rgx = new Regex(@"^.+(\d\d-[a-zA-Z]{3}-\d\d\d\d).+$");
            Match match = rgx.Match(line);
            if (match.Success)
            {
                date = match.Groups[1].Value;
            }
            else
            {
                date = "01-Jan-1901";
            }

            string day = date.Substring(0, 2), month = date.Substring(3, 3), year = date.Substring(7, 4);
            month = getMonthOf(month);

            return day + "/" + month + "/" + year;
        }

        /// <summary>
        /// Returns the text between the upper-case &lt;A HREF=" and the following "&gt;. A
        /// lower-case href tag does not match and gives No-File.
        /// </summary>
        private string getNameFile(string line)
        {
            Regex rgx = new Regex(@"^.+<A HREF=""(.+)"">.+$");
            Match match = rgx.Match(line);
            if (match.Success)
            {
                return match.Groups[1].Value;
            }
            else
            {
                return "No-File";
            }
        }

        /// <summary>
        /// Maps a case-sensitive three-letter English month abbreviation to a two-digit number. The
        /// index is incremented before the comparison succeeds, so Mar at position 2 yields 3,
        /// padded to 03. Anything else yields an empty string.
        /// </summary>
        private string getMonthOf(string month)
        {
            string[] arrMonth = new string[] { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };

            string monthNum = "";
            int i = 0;
            bool monthFind = false;
            while (!monthFind && i < arrMonth.Length)
            {
                if (month.Equals(arrMonth[i++]))
                {
                    monthNum = i.ToString();
                    if (i < 10) { monthNum = "0" + monthNum; }
                    return monthNum;
                }
            }
            return "";
        }

        /// <summary>
        /// Bubble sort over the grid rows: passes repeat until one makes no swap, so zero or one
        /// row finishes at once. Rows are compared first on the date part of the DateFile cell,
        /// which must hold a DateTime, then on the HourFile text. The text comparison orders
        /// correctly because the hours are zero-padded hh:mm. increase true puts the oldest first;
        /// false puts the newest first.
        /// </summary>
        public void orderDateFiles(DataGridView grid, bool increase)
        {
            // permet de trier les fichiers par ordre décroissant ou croissant de date

            DataGridViewRow dgvr = null;

            DateTime date1, date2;
            string hour1 = "", hour2 = "";

            
            int nbRows = grid.Rows.Count;
            bool swapped = true;
            while (swapped)
            {
                swapped = false;
                // trie par ordre croissant ou décroissant!
                for (int i = 0; i < nbRows - 1; i++)
                {
                    date1 = ((DateTime)grid.Rows[i].Cells["DateFile"].Value).Date;
                    date2 = ((DateTime)grid.Rows[i + 1].Cells["DateFile"].Value).Date;

                    hour1 = grid.Rows[i].Cells["HourFile"].Value.ToString();
                    hour2 = grid.Rows[i + 1].Cells["HourFile"].Value.ToString();

                    if (increase)
                    {
                        int comparaison = date1.CompareTo(date2);
                        // OK, le 1er fichier est plus récent que le second
                        if ((comparaison > 0) || (comparaison == 0 && hour1.CompareTo(hour2) > 0))
                        {
                            dgvr = grid.Rows[i];
                            // Only the first four cells of each row are exchanged, so the row
                            // data, including DateFile and HourFile, must sit in those columns.
                            object[] values = new object[] { dgvr.Cells[0].Value, dgvr.Cells[1].Value, dgvr.Cells[2].Value, dgvr.Cells[3].Value };
                            dgvr = grid.Rows[i + 1];
                            object[] nextValues = new object[] { dgvr.Cells[0].Value, dgvr.Cells[1].Value, dgvr.Cells[2].Value, dgvr.Cells[3].Value };
                            grid.Rows[i].SetValues(nextValues);
                            grid.Rows[i + 1].SetValues(values);
                            swapped = true;
                        }
                    }
                    else
                    {
                        int comparaison = date1.CompareTo(date2);
                        // OK, le 1er fichier est moins récent que le second
                        if ((comparaison < 0) || (comparaison == 0 && hour1.CompareTo(hour2) < 0))
                        {
                            dgvr = grid.Rows[i];
                            object[] values = new object[] { dgvr.Cells[0].Value, dgvr.Cells[1].Value, dgvr.Cells[2].Value, dgvr.Cells[3].Value };
                            dgvr = grid.Rows[i + 1];
                            object[] nextValues = new object[] { dgvr.Cells[0].Value, dgvr.Cells[1].Value, dgvr.Cells[2].Value, dgvr.Cells[3].Value };
                            grid.Rows[i].SetValues(nextValues);
                            grid.Rows[i + 1].SetValues(values);
                            swapped = true;
                        }
                    }
                }
            }
        }
    }
}
