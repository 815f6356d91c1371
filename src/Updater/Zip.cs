/*
 * Extracts a zip archive into the current working directory while moving a progress bar and a size
 * label. unZip first reads the archive once through getSizeFilesFromArchive to total the
 * uncompressed file sizes, which becomes the bar's maximum. It then reads the archive again and
 * writes each file entry in 1024-byte chunks, adding each chunk's length to the bar. ProgressBar
 * and SizeLabel must be set before unZip runs. The progress helpers marshal their updates to the
 * controls' thread when called from another thread.
 */
using System;
using System.Windows.Forms;
using TalsaVo.Src.Handlers;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;
using TalsaVo.Src.Crash;
using TalsaVo.Src.Extra;
using System.Drawing;

namespace TalsaVo.Src.Updater
{
    public class Zip
    {
        private ProgressBar progressBar;
        private Label progressLabel;
        private Label sizeLabel;
         
        public Zip() { }

        #region Properties
        public ProgressBar ProgressBar
        {
            set { this.progressBar = value; }
        }
        public Label ProgressLabel
        {
            set
            {
                // Setting the label also shows the extraction message right away. Refresh repaints
                // the label without waiting for the message loop.
                this.progressLabel = value;
                this.progressLabel.Text = "Extracting files...";
                this.progressLabel.Refresh();
            }
        }
        public Label SizeLabel
        {
            set { this.sizeLabel = value; }
        }
        #endregion

        /// <summary>
        /// Deflate Archive in current program directory
        /// </summary>
        /// <param name="archivePath">Path to Archive</param>
        /// <returns>false when the extraction failed, after showing why</returns>
        public bool unZip(string archivePath)
        {
            ZipInputStream stream = null;
            FileStream fw = null;
            try
            {
                // Maximum is the total uncompressed byte count. Value grows by each written chunk,
                // so it reaches Maximum once all files are written.
                this.progressBar.Maximum = (int)this.getSizeFilesFromArchive(archivePath);
                stream = new ZipInputStream(File.OpenRead(archivePath));
                byte[] buffer = new byte[1024];
                ZipEntry theEntry = null;
                // The trailing separator makes the prefix test below match only paths inside the
                // directory. Without it, C:\app would also match C:\app2\x.
                string baseDir = Path.GetFullPath(Directory.GetCurrentDirectory());
                if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    baseDir += Path.DirectorySeparatorChar;
                }

                while ((theEntry = stream.GetNextEntry()) != null)
                {
                    // GetFullPath resolves ".." segments, so an entry named "../x.txt" lands
                    // outside baseDir and is skipped.
                    string filename = Path.GetFullPath(Path.Combine(baseDir, theEntry.Name));
                    if (!filename.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }

                    if (theEntry.IsFile)
                    {
                        // Existing files are overwritten; a missing parent directory is created,
                        // since an archive need not hold its folders as entries.
                        Directory.CreateDirectory(Path.GetDirectoryName(filename));
                        fw = new FileStream(filename, FileMode.Create);
                        int size = 0;
                        // On a ZipInputStream, Read returns bytes of the current entry only and
                        // returns 0 at that entry's end.
                        while ((size = stream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            fw.Write(buffer, 0, size);
                            this.incrementProgress(size);
                            this.changeSizeLabel();
                        }
                        // fw still refers to this stream afterwards; closing it again in finally
                        // has no further effect.
                        fw.Close();
                    }
                    else if (theEntry.IsDirectory)
                    {
                        Directory.CreateDirectory(filename);
                    }
                }
                stream.Close();
                return true;
            }
            catch (Exception ex)
            {
                // Any failure ends the extraction part-way through; the caller keeps the old version.
                Display.erreur(ex);
                return false;
            }
            finally
            {
                // Closes whatever is still open when an exception ended the loop part-way through.
                if (fw != null) { fw.Close(); }
                if (stream != null) { stream.Close(); }
            }
        }

        /// <summary>
        /// Returns size of each file inside the archive
        /// </summary>
        /// <param name="filePath">Path of the archive</param>
        /// <returns>Total size in bytes</returns>
        private long getSizeFilesFromArchive(string filePath)
        {
            // Opens its own stream and closes it before unZip opens the archive again.
            ZipInputStream stream = new ZipInputStream(File.OpenRead(filePath));
            long size = 0;
            ZipEntry theEntry = null;

            while ((theEntry = stream.GetNextEntry()) != null)
            {
                if (theEntry.IsFile)
                {
                    // Entries with an unknown size report -1 until they are read through, which
                    // closing the entry does.
                    if (theEntry.Size < 0) { stream.CloseEntry(); }
                    // Example: file entries of 100 and 250 bytes give 350; directory entries add
                    // nothing.
                    size += theEntry.Size;
                }
            }
            stream.Close();

            return size;
        }
        private void incrementProgress(int value)
        {
            // When the bar belongs to another thread, the method calls itself through Invoke on
            // that thread and runs the else branch there.
            if (this.progressBar.InvokeRequired)
            {
                MyHandlers.IntHandler handler = new MyHandlers.IntHandler(this.incrementProgress);
                this.progressBar.Invoke(handler, new object[] { value });
            }
            else
            {
                // If Value would pass Maximum, the ProgressBar throws ArgumentOutOfRangeException,
                // which unZip's catch reports.
                this.progressBar.Value += value;
            }
        }
        private void changeSizeLabel()
        {
            if (this.sizeLabel.InvokeRequired)
            {
                MyHandlers.VoidHandler handler = new MyHandlers.VoidHandler(this.changeSizeLabel);
                this.sizeLabel.Invoke(handler);
            }
            else
            {
                // Keeps the label's right edge at x = 384. A label 60 pixels wide goes to x = 324,
                // so the label grows leftward as it widens.
                this.sizeLabel.Location = new Point(384 - this.sizeLabel.Width, this.sizeLabel.Location.Y);
            }
        }
    }
}
