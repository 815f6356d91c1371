/*
 * Compares a remote XML version description with the running product version. When they differ, it
 * queues the listed files on a ProgressDsg, which update then shows modally to download and
 * install them. checkForUpdate must run first, because it fills the form's lists. Its result is
 * kept in State, and AvailableVersion holds the remote number only while a new version is found.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using TalsaVo.Src.Extra;
using System.Windows.Forms;
using TalsaVo.Src.Forms;

namespace TalsaVo.Src.Updater
{
    public class UpdateManager
    {        
        public static int NEW_VERSION = 1;
        public static int SAME_VERSION = 2;
        public static int CANT_UPGRADE = 3;

        private ProgressDsg progressForm;
        
        private string versionFileUrl = Util.EMPTY_STRING;
        private string availableVersion = Util.EMPTY_STRING;

        private int state = UpdateManager.SAME_VERSION;

        public UpdateManager()
        {
            progressForm = new ProgressDsg();
        }

        public int State { get { return this.state; } }
        public string AvailableVersion { get { return this.availableVersion; } }
        public string VersionFileUrl { set { this.versionFileUrl = value; } }
        
        /// <summary>
        /// Background-worker entry point. The return value is dropped here, so the result must be
        /// read from State afterwards.
        /// </summary>
        public void checkForUpdate(object sender, System.ComponentModel.DoWorkEventArgs e)
        { 
            this.checkForUpdate();
        }

        public int checkForUpdate()
        {
            try
            {

                string[] pageContent = Util.getPageContent(this.versionFileUrl, true);

                if (pageContent != null && pageContent.Length > 0)
                {
                    // Only the first line of the page is parsed, so the XML must fit on that line.
                    // A failed parse returns null, and the following .Num access then throws,
                    // which the catch turns into CANT_UPGRADE.
                    AvailableVersion siteVersion = getAvailableVersion(pageContent[0]);
                    this.availableVersion = siteVersion.Num;

                    // Any textual difference counts as a new version, whether the remote number is
                    // higher or lower. Each such call appends to the same form's lists.
                    if (siteVersion.Num != Application.ProductVersion)
                    {
                        for (int i = 0; i < siteVersion.Files.Count; i++)
                        {
                            progressForm.FilesToDownload.Add(siteVersion.Files[i].Url);
                            progressForm.ProgressBarTexts.Add(siteVersion.Files[i].Msg);
                        }
                        state = UpdateManager.NEW_VERSION;                        
                    }
                    else 
                    { 
                        this.availableVersion = Util.EMPTY_STRING;
                        state = UpdateManager.SAME_VERSION; 
                    }
                }
                else
                {
                    this.state = UpdateManager.CANT_UPGRADE;                    
                }
                return state;
                
            }
            catch (Exception)
            {
                this.state = UpdateManager.CANT_UPGRADE;
                return this.state;
            }
        }        

        /// <summary>
        /// Blocks until the form closes. The form's Load handler starts the downloads that
        /// checkForUpdate queued.
        /// </summary>
        public void update()
        {            
            progressForm.ShowDialog();
        }

        /// <summary>
        /// Returns null when the text is not a valid AvailableVersion document, because every
        /// exception is swallowed.
        /// </summary>
        private AvailableVersion getAvailableVersion(string pageContent)
        {
            AvailableVersion av = null;

            try
            {
                StringReader txtReader = new StringReader(pageContent);
                XmlReader xmlReader = XmlReader.Create(txtReader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null });
                XmlSerializer xmlDeserializer = new XmlSerializer(typeof(AvailableVersion));
                av = (AvailableVersion)xmlDeserializer.Deserialize(xmlReader);
                txtReader.Close();
            }
            catch (Exception) { }

            return av;
        }
    }
}
