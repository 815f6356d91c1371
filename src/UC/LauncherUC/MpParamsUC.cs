/*
 * A user control that edits multiplayer launch options and stores them in two places. Hires, the
 * bandwidth flag and extra parameters go to the XML settings. The host address and the bandwidth
 * value go to the "Contact 1" section of an INI file whose path comes from Datas. loadData fills
 * the controls, saveData writes them back, and getArgs builds the command-line suffix. In server
 * mode a MyTcpServer on port 2934 serves dsg.DatasForAutoConf. In client mode the
 * auto-configuration button fetches that text from the saved host.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TalsaVo.Src.AutoConfiguration;
using TalsaVo.Src.AccessFile;
using TalsaVo.Src.Crash;
using TalsaVo.Src.Settings_Launcher;
using TalsaVo.Src.Extra;

namespace TalsaVo.Src.UC.LauncherUC
{
    public partial class MpParamsUC : UserControl,ILoadSave
    {
        /// <summary>
        /// Created once with the control and reused each time server mode is toggled.
        /// </summary>
        private MyTcpServer server;
        /// <summary>
        /// Set through LauncherDsg. The mode-change and auto-configuration handlers use it without
        /// a null check, so it has to be set before the user uses either of them.
        /// </summary>
        private LauncherDsg dsg;
        /// <summary>
        /// Empty until loadData runs. Every IniFile read and write in this control uses this path.
        /// </summary>
        private string phoneBknPath = "";

        public MpParamsUC()
        {
            this.InitializeComponent();
            // The listener is created here but starts only when server mode is selected.
            this.server = new MyTcpServer(2934);
        }

        #region Properties
        public bool InServerMode
        {
            get { return this.serverRdBtn.Checked; }
        }
        public LauncherDsg LauncherDsg
        {
            set { this.dsg = value; }
        }
        public MyTcpServer Server
        {
            get { return this.server; }
        }
        // Publique
        public CheckBox BWChkBox
        {
            get { return this.bwChkBox; }
        }
        public TextBox BWTxtBox
        {
            get { return this.bwTxtBox; }
        }
        public TextBox BWClientTxtBox
        {
            get { return this.bwClientTxtBox; }
        }
        #endregion

        // Ajoute les parametres à la commande de démarrage
        public string getArgs()
        {
            // Example: hires checked and bandwidth checked with 512 gives " -hires -bandwidth
            // 512". Each part begins with a space, so the result can be appended straight to a
            // command line.
            string args = "";
            if (this.hiresChkBox.Checked) { args += " -hires"; }
            // The text is used as it stands; the digit check happens only in saveData.
            if (this.bwChkBox.Checked) { args += (" -bandwidth " + this.bwTxtBox.Text); }
            if (this.otherParamsChkBox.Checked) { args += (" " + this.paramTxtBox.Text); }

            return args;
        }
        // Fills the list items of "ipHostGameCBox" with the favorite game hosts
        public void updateHostsGameBox()
        {
            // The items are rebuilt rather than merged, so repeated calls leave no duplicates.
            this.ipHostGameCBox.Items.Clear();
            List<FavoriteProfile> hostProperties = Settings.Instance.GameHost;

            if (hostProperties != null)
            {
                for (int i = 0; i < hostProperties.Count; i++)
                {
                    // Each item reads "Desc - Value", the form that saveData later splits on " - "
                    // to get the address.
                    this.ipHostGameCBox.Items.Add(hostProperties[i].Desc + " - " + hostProperties[i].Value);
                }
            }
        }

        #region Events

        private void MpParamsUC_Load(object sender, EventArgs e)
        {
            this.autoConfBtn.Location = new Point(28, 24);
        }
        private void bwChkBox_CheckedChanged(object sender, EventArgs e)
        {
            this.bwTxtBox.Enabled = this.bwChkBox.Checked;
        }
        private void otherParamsChkBox_CheckedChanged(object sender, EventArgs e)
        {
            this.paramTxtBox.Enabled = this.otherParamsChkBox.Checked;
        }
        private void bwTxtBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and Backspace get through. Pasted text does not pass through KeyPress,
            // so saveData checks the value again.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != (char)8) // \b==(char)8
            {
                e.Handled = true;
            }
        }
        private void bwTxtBox_Leave(object sender, EventArgs e)
        {
            // A box left empty or blank falls back to 256 when focus leaves it.
            if (this.bwTxtBox.Text.Trim() == "")
            {
                this.bwTxtBox.Text = "256";
            }
        }
        private void ipHostGameCBox_Leave(object sender, EventArgs e)
        {
            this.ipHostGameCBox.Text = this.ipHostGameCBox.Text.Trim();
            if (this.ipHostGameCBox.Text.Equals(""))
            {
                this.ipHostGameCBox.Text = "0.0.0.0";
            }
        }
        private void serverRdBtn_CheckedChanged(object sender, EventArgs e)
        {
            // Only the server button is wired to this handler. Its Checked state therefore tells
            // server mode from client mode, and the handler runs on both checking and unchecking.
            bool serverMode = ((RadioButton)sender).Checked;

            this.bwClientLbl.Visible = serverMode;
            this.bwClientTxtBox.Visible = serverMode;
            this.autoConfBtn.Visible = !serverMode;
            this.hostIpLbl.Enabled = !serverMode;
            this.ipHostGameCBox.Enabled = !serverMode;

            if (serverMode)
            {
                this.ipHostGameCBox.Text = "0.0.0.0";
                this.server.stop();
                // The served text is taken from dsg only when server mode is entered. Later
                // changes to DatasForAutoConf are not served until the mode is switched off and on
                // again.
                this.server.Datas = this.dsg.DatasForAutoConf;
                this.server.start();
            }
            else
            {
                this.server.stop();
            }
        }
        private void autoConfBtn_Click(object sender, EventArgs e)
        {
            // Saving first stores the typed host, including a resolved host name, in the INI file,
            // and the address is then read back from there. The values saveData wrote are used
            // even when it returns false.
            this.saveData();

            string hostIp = IniFile.getValue("Contact 1", "IPaddress", this.phoneBknPath);

            if (hostIp != "0.0.0.0" && hostIp != "127.0.0.1")
            {
                try
                {
                    ((Button)sender).Enabled = false;
                    MyTcpClient client = new MyTcpClient(hostIp);
                    if (client.connect())
                    {
                        string datasForAutoConf;
                        // close runs even when getDatas throws; the exception then reaches the
                        // outer catch, and dsg keeps its old text.
                        try { datasForAutoConf = client.getDatas(); }
                        finally { client.close(); }
                        // When connect returns false, DatasForAutoConf stays unchanged and no
                        // message is shown.
                        dsg.DatasForAutoConf = datasForAutoConf;
                    }
                }
                catch (Exception ex)
                {
                    Display.erreur(ex.Message);
                }
                finally
                {
                    ((Button)sender).Enabled = true;
                }
            }
        }
        #endregion

        #region LoadSave
        /// <summary>
        /// phoneBknPath must be read before the two IniFile calls below that use it. Checking the
        /// boxes also enables their text boxes through the CheckedChanged handlers. The method
        /// always returns true.
        /// </summary>
        public bool loadData()
        {
            // Charge les hôtes favoris dans la liste
            this.updateHostsGameBox();

            // Recupere le chemin des "telephone"
            this.phoneBknPath = Datas.Instance.PhoneBknPath;

            // Le Hires
            this.hiresChkBox.Checked = Settings.Instance.Online.Hires;
            // Le BandWidth
            this.bwChkBox.Checked = Settings.Instance.Online.BandWidth;
            // Les autres Parametres
            this.otherParamsChkBox.Checked = Settings.Instance.Online.Param;
            this.paramTxtBox.Text = Settings.Instance.Online.ParamValue;

            // Le HostIp
            this.ipHostGameCBox.Text = IniFile.getValue("Contact 1", "IPaddress", this.phoneBknPath);
            // Le BandWidth
            this.bwTxtBox.Text = IniFile.getValue("Contact 1", "SetBandWidth", this.phoneBknPath);

            return true;
        }
        public bool saveData()
        {
            // checkOK collects validation failures while saving goes on. An exception instead
            // stops saving and returns false at once.
            bool checkOK = true;
            try
            {
                #region Setting XML
                Settings.Instance.Online.Hires = this.hiresChkBox.Checked;
                Settings.Instance.Online.BandWidth = this.bwChkBox.Checked;
                Settings.Instance.Online.Param = this.otherParamsChkBox.Checked;
                Settings.Instance.Online.ParamValue = this.paramTxtBox.Text;

                // The XML settings are written before the INI checks run, so a later validation
                // failure does not undo them.
                XmlReaderWriter.Instance.writeSettings();
                #endregion

                #region Setting INI
                // Le BandWidth
                string pattern = @"^[0-9][0-9]*$";
                // An invalid bandwidth is reported and makes the method return false; the other
                // values are still saved.
                if (this.bwChkBox.Checked && !Regex.IsMatch(this.bwTxtBox.Text, pattern))
                {
                    Display.erreur("BandWidth must be a positive integer");
                    this.bwTxtBox.Focus();
                    checkOK = false;
                }
                else
                {
                    // When the bandwidth option is unchecked, the text is written whatever it
                    // holds; only a checked option is validated.
                    IniFile.setValue("Contact 1", "SetBandWidth", this.bwTxtBox.Text, this.phoneBknPath);
                }

                // L'HostIP

                // On teste si la valeur du ipHostGameCBox contient un nom de machine, ou une addresse  IP
                int indexHostName = this.ipHostGameCBox.Text.IndexOf(" - ");
                bool conversionNeeded = false;
                string hostName = "";
                string ipValue = "";


                // Rempli la valeur de ipValue en extrayant la valeur du ipHostGameCBox, en fonction de la 
                // valeur contenu dans ce ComboBox
                if (indexHostName != -1)
                {// Si la chaine de caracteres contient un " - ", on doit rentrer en mode "Hostname", sinon on rentre en mode "IP"
                    ipValue = this.ipHostGameCBox.Text.Substring(indexHostName + 3).Trim();
                    // When the part after the separator is not an address, it is kept as a host
                    // name to resolve.
                    if (!Util.isIP(ipValue))
                    {// On test si l'utilisateur à tapé dans les elements déroulant du comboBox ou tapés directement ds la zone de texte
                        hostName = ipValue;
                        conversionNeeded = true;
                    }
                }
                else
                {// Si " - " n'est pas contenu dans le ipHostGameCBox, on se retrouve avec l'ip saisir à la main ds le ComboBox
                    ipValue = this.ipHostGameCBox.Text.Trim();
                    if (!Util.isIP(ipValue))
                    {// On test si l'utilisateur à tapé dans les elements déroulant du comboBox ou tapés directement ds la zone de texte
                        hostName = ipValue;
                        conversionNeeded = true;
                    }
                }

                // Conversion Hostname en IP
                if (conversionNeeded)
                {
                    try
                    {
                        ipValue = Util.getIpFromDNS(hostName);
                    }
                    catch (Exception)
                    {
                        ipValue = "0.0.0.0";
                    }
                    if (ipValue == "0.0.0.0")
                    {
                        Display.erreur("Hostname \"" + hostName + "\" not found.");
                        checkOK = false;
                    }
                }

                // Final Write
                IniFile.setValue("Contact 1", "IPaddress", ipValue, this.phoneBknPath);

                #endregion
            }
            catch (Exception ex)
            {
                // Exceptions are logged, not shown to the user. By this point the XML settings and
                // part of the INI file may already be written.
                Crash.Crash.writeToErrLog(ex);
                return false;
            }
            return checkOK;
        }
        #endregion

        /// <summary>
        /// Clears only the controls, leaving the INI file and the XML settings untouched.
        /// Unchecking the boxes also disables their text boxes through the CheckedChanged handlers.
        /// </summary>
        public void resetData()
        {
            this.ipHostGameCBox.Items.Clear();
            this.ipHostGameCBox.Text = "0.0.0.0";
            this.hiresChkBox.Checked = false;
            this.bwChkBox.Checked = false;
            this.bwTxtBox.Text = "";
            this.otherParamsChkBox.Checked = false;
            this.paramTxtBox.Text = "";
        }
        /// <summary>
        /// Returns loadData's result, which is always true.
        /// </summary>
        public bool reloadData()
        {
            this.resetData();
            return this.loadData();
        }
    }
}
