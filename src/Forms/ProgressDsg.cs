/*
 * Downloads a queue of files one after another with a progress bar, then installs the update. Load
 * shows the form and starts the first download. Each completion event disposes its WebClient,
 * advances nbDownloaded and starts the next file. After the last file, finishUpgrade moves the
 * running executable aside, unzips the second downloaded file and restarts the application.
 * mustStop, set by stopUpdate on cancel or error, makes the progress handler cancel the transfer
 * and the completion handler do nothing further.
 */
using TalsaVo.Src.Updater;
using TalsaVo.Src.Extra;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.ComponentModel;
using System.Windows.Forms;

namespace TalsaVo.Src.Forms
{
    public partial class ProgressDsg : Form
    {   
        private int nbDownloaded = 0;
        private bool mustStop = false;
        /// <summary>
        /// These lists are parallel and filled before the form is shown: entry n of
        /// ProgressBarTexts labels the download of entry n of FilesToDownload.
        /// </summary>
        private List<string> filesToDownload;
        private List<string> progressBarTexts;

        public ProgressDsg()
        {
            InitializeComponent();
        }

        private void ProgressDsg_Load(object sender, EventArgs e)
        {
            this.Text = "Download in progress";
            this.Show();
            downloadFile(0);
        }

        public List<string> FilesToDownload { get { if (filesToDownload == null) { filesToDownload = new List<string>(); } return filesToDownload; } set { filesToDownload = value; } }
        public List<string> ProgressBarTexts { get { if (progressBarTexts == null) { progressBarTexts = new List<string>(); } return progressBarTexts; } set { progressBarTexts = value; } }

        /// <summary>
        /// Reads the fields rather than the lazy properties, so both lists must already have been
        /// set or touched through their properties. The file is saved in the startup folder under
        /// the last segment of its URL.
        /// </summary>
        protected void downloadFile(int indexFile)
        {            
            this.progressBarLbl.Text = progressBarTexts[indexFile];           

            downloadFromWebWithProgressBar(filesToDownload[indexFile],
                Path.Combine(new string[]{Application.StartupPath, Path.GetFileName(filesToDownload[indexFile])}));
        }

        private void downloadFromWebWithProgressBar(string remoteFilePath, string localFilePath)
        {
            WebClient wc = new WebClient();
            wc.DownloadFileCompleted += wc_DownloadFileCompleted;
            wc.DownloadProgressChanged += delegate(object sender, DownloadProgressChangedEventArgs e)
            {
                if (mustStop) { wc.CancelAsync(); return; }

                progressBar1.Value = e.ProgressPercentage;
                // Sizes are shown in whole kilobytes by integer division; for example, 1536 bytes
                // shows as 1 Ko.
                this.sizeLbl.Text = Convert.ToString(e.BytesReceived / 1024) + " Ko / " +
                Convert.ToString(e.TotalBytesToReceive / 1024) + " Ko";
            };

            try
            {
                wc.DownloadFileAsync(new Uri(remoteFilePath), localFilePath);
            }
            catch (WebException)
            {
                wc.Dispose();
            }
        }
        /// <summary>
        /// Any completion that arrives after mustStop is set, including the one a cancel produces,
        /// is ignored.
        /// </summary>
        protected void wc_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            ((WebClient)sender).Dispose();
            if (!mustStop)
            {
                // A file that could not be downloaded ends the update.
                if (e.Error != null)
                {
                    Display.erreur(e.Error.Message);
                    stopUpdate();
                    return;
                }
                progressBar1.Value = 0;
                nbDownloaded++;
                if (nbDownloaded != filesToDownload.Count)
                {
                    downloadFile(nbDownloaded);
                }
                else { finishUpgrade(); }
            }
        }

        private void finishUpgrade()
        {
            this.Text = "Updating TalsaVo...";
            // The running executable is renamed to the backup name, and a failed unzip later
            // deletes whatever then sits at the executable's name. Bare file names resolve against
            // the current working directory.
            File.Move(Path.GetFileName(Application.ExecutablePath), "TalsaVo_OLD.exe");

            Zip zip = new Zip();
            zip.ProgressBar = progressBar1;
            zip.ProgressLabel = progressBarLbl;
            zip.SizeLabel = sizeLbl;
            // The archive is the second queued file, so at least two files must have been
            // downloaded.
            if (!zip.unZip(Path.GetFileName(filesToDownload[1])))
            {
                // The old version takes its place back.
                File.Delete(Path.GetFileName(Application.ExecutablePath));
                stopUpdate();
                return;
            }

            Application.Restart();
        }

        private void stopUpdate()
        {
            // Set first so that progress and completion events still in flight stop the sequence.
            // The backup, if any, is then renamed back to the executable's name and the form is
            // disposed.
            mustStop = true;
            if (File.Exists("TalsaVo_OLD.exe"))
            {
                File.Move("TalsaVo_OLD.exe", Path.GetFileName(Application.ExecutablePath));
            }
            this.Dispose();
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            stopUpdate();
        }

    }
}
