/*
 * A WinForms panel that maps the voice-communication controls to keys of the shared CfgFile, as
 * one ILoadSave implementer. loadData fills the host combo from the Settings favourites and then
 * sets the controls from config values. saveData writes the values back, turning the server field
 * into an IP address and also storing it in the phone book INI file. The event handlers keep
 * enabled states consistent: the checkbox turns the option groups on or off, and server mode
 * disables the address group and sets it to 0.0.0.0.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TalsaVo.Src.AccessFile;
using TalsaVo.Src.Settings_Launcher;
using TalsaVo.Src.Crash;
using TalsaVo.Src.Extra;

namespace TalsaVo.Src.UC.LauncherUC
{
    public partial class IvcUC : UserControl, ILoadSave
    {
        /// <summary>
        /// The same singleton instance other panels use, so every panel reads and writes one shared
        /// set of values.
        /// </summary>
        private CfgFile cfgFile = CfgFile.Instance;

        public IvcUC()
        {
            InitializeComponent();
        }

        public bool IvcActivated
        {
            get { return ivcChkBox.Checked; }
            set { ivcChkBox.Checked = value; }
        }

        /// <summary>
        /// Sets both buttons explicitly so the pair always holds opposite values.
        /// </summary>
        public Boolean InServerMode
        {
            set
            {
                this.serverRdBtn.Checked = value;
                this.clientRdBtn.Checked = !value;
            }
        }

        /// <summary>
        /// Sets only the editable text; the value is not added to Items.
        /// </summary>
        public String GameHostIP
        {
            set { this.ipHostCommsCBox.Text = value; }
        }

        public Boolean HiFiActivated
        {
            get { return this.hifiRdBtn.Checked; }
            set
            {
                this.hifiRdBtn.Checked = value;
                this.lowfiRdBtn.Checked = !value;
            }
        }
 
        /// <summary>
        /// Entries take the form "Desc - Value", which saveData splits on " - ". A null list leaves
        /// the combo empty.
        /// </summary>
        public void updateHostsIvcBox()
        {
            ipHostCommsCBox.Items.Clear();
            List<FavoriteProfile> ivcHosts = Settings.Instance.IvcHost;
            if(ivcHosts != null)
            {
                for(int i=0; i<ivcHosts.Count; i++)
                {
                    ipHostCommsCBox.Items.Add(ivcHosts[i].Desc + " - " + ivcHosts[i].Value);
                }
            }
        }

        private void ivcChkBox_CheckedChanged(object sender, EventArgs e)
        {
            bool ivcEnabled = ((CheckBox)sender).Checked;
            this.serverRdBtn.Enabled = ivcEnabled;
            this.clientRdBtn.Enabled = ivcEnabled;
            this.teamGrpBox.Enabled = ivcEnabled;
            this.commsQualityGrpBox.Enabled = ivcEnabled;
            // In server mode the address group stays disabled even when IVC is switched on,
            // matching serverRdBtn_CheckedChanged.
            if(this.serverRdBtn.Checked)
            {
                this.ivcServerAdressGrpBox.Enabled = false;
            }
            else
            {
                this.ivcServerAdressGrpBox.Enabled = ivcEnabled;
            }
        }

        private void ipHostCommsCBox_Leave(object sender, EventArgs e)
        {
            this.ipHostCommsCBox.Text = ipHostCommsCBox.Text.Trim();
            if(this.ipHostCommsCBox.Text.Equals(""))
            {
                this.ipHostCommsCBox.Text="0.0.0.0";
            }
        }

        private void serverRdBtn_CheckedChanged(object sender, EventArgs e)
        {
            // Fires on both check and uncheck; moving to client mode enables the address group,
            // and moving to server mode overwrites the address.
            Boolean serverMode = ((RadioButton)sender).Checked;
            this.ivcServerAdressGrpBox.Enabled = !serverMode;
            if(serverMode)
            {
                this.ipHostCommsCBox.Text = "0.0.0.0";
            }
        }

        public Boolean loadData()
        {
            this.updateHostsIvcBox();
            this.ipHostCommsCBox.Text = cfgFile.getValue("g_svoicehostip").Replace("\"", "");
            this.ivcChkBox.Checked = cfgFile.getValue("g_bVoiceCom").Equals("1");
            // Only Low-Fi is set here. Hi-fi ends up checked only because resetData ran first,
            // which reloadData guarantees.
            this.lowfiRdBtn.Checked = cfgFile.getValue("g_bLowBwVoice").Equals("1");
            // Red is chosen whenever the value differs from TeamFreq1, including TeamFreq2, an
            // empty value or any other value.
            this.redRdBtn.Checked = !cfgFile.getValue("g_nF1TeamUiFreq").Equals(Datas.Instance.TeamFreq1);
            return true;
        }

        public Boolean saveData()
        {
            Boolean retVal = true;
            try
            {
                cfgFile.setValue("g_bVoiceCom", this.ivcChkBox.Checked ? "1" : "0");
                cfgFile.setValue("g_bLowBwVoice", this.lowfiRdBtn.Checked ? "1" : "0");

                //Detect Hostname
                int indexSeparator = this.ipHostCommsCBox.Text.IndexOf(" - ");
                Boolean isHostname = false;
                String hostname = "";

                String ipAdress = "";
                if(indexSeparator != -1)
                {
                    ipAdress = this.ipHostCommsCBox.Text.Substring(indexSeparator + 3).Trim();
                    if(!Util.isIP(ipAdress))
                    {
                        hostname = ipAdress;
                        isHostname = true;
                    }
                }
                else
                {
                    ipAdress = this.ipHostCommsCBox.Text.Trim();
                    if (!Util.isIP(ipAdress))
                    {
                        hostname = ipAdress;
                        isHostname = true;
                    }
                }

                if(isHostname)
                {
                    try
                    {
                        ipAdress = Util.getIpFromDNS(hostname);
                    }
                    catch(Exception)
                    {
                        ipAdress = "0.0.0.0";
                    }
                    if(ipAdress == "0.0.0.0")
                    {
                        Display.erreur("Hostname \"" + hostname + "\" not found.");
                        retVal = false;
                    }
                }

                // The same address goes to the phone book INI under "Contact 1" and, quoted, to
                // the config.
                IniFile.setValue("Contact 1", "Voicehostip", ipAdress, Datas.Instance.PhoneBknPath);
                cfgFile.setValue("g_svoicehostip", "\"" + ipAdress + "\"");

                // Blue maps to TeamFreq1 and red to TeamFreq2, the inverse of the check in
                // loadData.
                cfgFile.setValue("g_nF1TeamUiFreq", this.blueRdBtn.Checked ? Datas.Instance.TeamFreq1 : Datas.Instance.TeamFreq2);
            }
            catch (Exception e)
            {
                // Any exception is logged and reported as false; keys written before the throw
                // keep their new values.
                Crash.Crash.writeToErrLog(e);
                return false;
            }
            return retVal;
        }

        /// <summary>
        /// Sets the controls to the state shown when no config is loaded; blue and hi-fi are
        /// checked, since unchecking the other button of a group checks neither.
        /// </summary>
        public void resetData()
        {
            this.ipHostCommsCBox.Items.Clear();
            this.ipHostCommsCBox.Text = "0.0.0.0";
            this.ivcChkBox.Checked = false;
            this.hifiRdBtn.Checked = true;
            this.blueRdBtn.Checked = true;
        }

        public Boolean reloadData()
        {
            this.resetData();
            this.loadData();
            return true;
        }
    }
}
