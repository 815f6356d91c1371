/*
 * Main launcher window logic. On Load it creates three lists of ILoadSave controls: launch
 * options, file transfer, and DTC (radio tables, departure base, EWS and the MFD set). UcsActions
 * loads, saves, resets or reloads each list as a group. The command line is built from the IP
 * control and the multiplayer control and shown in a label. Launching saves everything, starts the
 * configured devices and programs, optionally closes an external window, runs the game and then
 * disposes the form. DatasForAutoConf packs the shared multiplayer options into a pipe-separated
 * string and applies such a string from a host. Other handlers switch the game folder, set up the
 * file-transfer control for the selected tab, toggle the DTC panels and check for updates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TalsaVo.Src.AccessFile;
using TalsaVo.Src.Crash;
using TalsaVo.Src.DTC.COMMS;
using TalsaVo.Src.DTC.EWS;
using TalsaVo.Src.DTC.MFDs;
using TalsaVo.Src.Devices;
using TalsaVo.Src.Dsg;
using TalsaVo.Src.Extra;
using TalsaVo.Src.Forms;
using static TalsaVo.Src.Handlers.MyHandlers;
using TalsaVo.Src.Settings_Launcher;
using TalsaVo.Src.UC;
using TalsaVo.Src.UC.ConfigUC;
using TalsaVo.Src.UC.DTCUC;
using TalsaVo.Src.UC.DTCUC.COMMS;
using TalsaVo.Src.UC.DTCUC.EWSUC;
using TalsaVo.Src.UC.FileTransfertUC;
using TalsaVo.Src.UC.LauncherUC;
using TalsaVo.Src.Updater;
using TalsaVo.Src.Dsg.TeamSpeak;

namespace TalsaVo.Src
{
    public partial class LauncherDsg : Form, ILoadSave
    {
        /// <summary>
        /// Created in checkForUpdate and read again in askForUpdateLauncher, so the completion
        /// callback sees the State and AvailableVersion of the same check.
        /// </summary>
        private LauncherUpdater launcherUpdater;
        private UcsActions ucsActions;
        /// <summary>
        /// These three lists are null until LauncherDsg_Load creates them. Any ILoadSave call made
        /// before Load would therefore fail on them.
        /// </summary>
        private List<ILoadSave> arrLaunchUCs;
        private List<ILoadSave> arrFileTransfUCs;
        private List<ILoadSave> arrDtcUCs;
        /// <summary>
        /// Both are Windows Forms timers, so their Tick handlers run on the UI thread and can touch
        /// controls directly. timerTS is created only in start(), and its non-null value tells
        /// start() that the closing timer now owns disposing the form.
        /// </summary>
        private Timer timerTS;
        private Timer timerUpdate;

        /// <summary>
        /// Both are refreshed from Datas.Instance in loadData and again in reloadData.
        /// </summary>
        private string phoneBknPath = "";
        private string falconBMSFilePath = "";

        /// <summary>
        /// Only builds the controls. Data loading is deferred to the Load event, so the form has
        /// nothing to show until it is shown.
        /// </summary>
        public LauncherDsg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registers each settings control in the list its page belongs to, so UcsActions can drive
        /// a whole page in one call. m_mfdsInit must already exist because it joins the DTC list.
        /// The file-transfer control gets a reference to the same DTC list, not a copy, so it sees
        /// every control added here.
        /// </summary>
        public void initializeLauncherUCs()
        {
            arrLaunchUCs.Add(ipPersoUC);
            arrLaunchUCs.Add(paramMpUC);
            arrLaunchUCs.Add(ivcUC);
            arrLaunchUCs.Add(infoPeriphsUC);
            arrLaunchUCs.Add(mpCriticalOptionsUC);
            arrLaunchUCs.Add(theaterUC);

            arrFileTransfUCs.Add(fileTransfertUC);

            arrDtcUCs.Add(uhfFrequenceTabUC);
            arrDtcUCs.Add(vhfFrequenceTabUC);
            arrDtcUCs.Add(aBsDepartureUC);
            arrDtcUCs.Add(ewsUC);
            arrDtcUCs.Add(m_mfdsInit);
            // The UHF table is linked to the departure-base control so the two can work together.
            uhfFrequenceTabUC.ABsDepartureUC = aBsDepartureUC;
            // The DTC list is shared with the file-transfer control, so it works on the same DTC
            // controls this form saves.
            fileTransfertUC.DtcUcs = arrDtcUCs;

            // The two frequency tables share one control class. Only these three strings tell them
            // apart: the config key, the radio type and the group box caption.
            uhfFrequenceTabUC.FreqNameConfig = "Comm1";
            uhfFrequenceTabUC.FreqType = "UHF";
            uhfFrequenceTabUC.FreqGrpBoxText = "UHF";

            vhfFrequenceTabUC.FreqNameConfig = "Comm2";
            vhfFrequenceTabUC.FreqType = "VHF";
            vhfFrequenceTabUC.FreqGrpBoxText = "VHF";
        }

        /// <summary>
        /// Plain concatenation with no separator added here. Any spacing between the IP part and
        /// the multiplayer arguments must come from the two controls' own values.
        /// </summary>
        private String getArgs()
        {
            return ipPersoUC.ParamIP + paramMpUC.getArgs();
        }

        private void displayArgs()
        {
            changeCommandLineLblText(getArgs());
        }

        /// <summary>
        /// May be called from a thread other than the UI thread (for example by the IPFound event).
        /// In that case it re-enters itself through Invoke, so the label is only written on the
        /// thread that owns it.
        /// </summary>
        private void changeCommandLineLblText(String text)
        {
            if (commandLineLbl.InvokeRequired)
            {
                StringHandler d = new StringHandler(changeCommandLineLblText);
                Invoke(d, new object[] { text });
            }
            else
            {
                commandLineLbl.Text = text;
            }
        }

        #region ILoadSave Membres
        /// <summary>
        /// Subscribes displayArgs, reads paths and version, then hands all three lists to
        /// UcsActions. Any exception is written to the error log and reported as false instead of
        /// being thrown. Each call adds one more IPFound subscription, so calling it twice would
        /// refresh the label twice per event.
        /// </summary>
        public bool loadData()
        {
            try
            {
                ipPersoUC.IPFound += displayArgs;
                phoneBknPath = Datas.Instance.PhoneBknPath;
                falconBMSFilePath = Datas.Instance.FalconBMSFilePath;
                // The version shown is read from the game executable inside the game directory.
                // When that file is missing, the label shows whatever getVersionInfo returns.
                versionLbl.Text = Environnement.getVersionInfo(Falcon.Instance.FalconDir + "/F4-BMS.exe");
                // Records the name of the currently selected FTP profile. The file-transfer
                // handlers later look that profile up by this name.
                Datas.Instance.FtpProfil = Settings_Launcher.Settings.Instance.getSelectedFTP().Name;

                ucsActions.loadData(arrLaunchUCs, arrFileTransfUCs, arrDtcUCs);
                // Runs after the controls are loaded so the label shows the loaded values rather
                // than the designer defaults.
                displayArgs();
                // Programs listed to start with the launcher are run off the UI thread, so slow
                // starts do not freeze the form; the control that lists them is built here, on the
                // UI thread.
                //Launch download/upload programms
                FavoriteProgsUC fProgUc = new FavoriteProgsUC();
                fProgUc.Profiles = Settings_Launcher.Settings.Instance.ProgsAtStart;
                Environnement.runInThread(delegate(object s, DoWorkEventArgs ev) { fProgUc.launchProgs(); }, null);

                return true;
            }
            catch (Exception e)
            {
                Crash.Crash.writeToErrLog(e);
                return false;
            }
        }

        /// <summary>
        /// The theater chosen in the combo box becomes current before the controls are saved, so
        /// their save sees the new campaign directory. Afterwards the config file is written and
        /// the download folder is chosen for the current file-transfer tab. Any exception shows an
        /// error, is logged and returns false. Otherwise the result of the UcsActions save is
        /// returned.
        /// </summary>
        public bool saveData()
        {
            bool ret = true;

            try
            {
                // If the combo text matches no theater, CurrentTheater receives whatever
                // getTheaterFromName returns for an unknown name.
                Theaters.Instance.CurrentTheater = Theaters.Instance.getTheaterFromName(theaterUC.ListTheaterComboBox.Text);
                Theaters.Instance.refresh();

                ret = ucsActions.saveData(arrLaunchUCs, arrFileTransfUCs, arrDtcUCs);

                CfgFile.Instance.WriteCfgFile();

                aBsDepartureUC.reloadData();

                // Index 2 is the third page added to filesTransfertTabs, the DTC page. DTC files
                // download next to the pilot ini file, while mission files go under the game
                // folder's campaign directory.
                if (filesTransfertTabs.SelectedIndex == 2)
                {
                    fileTransfertUC.DirectoryFilesToDownload = Path.GetDirectoryName(Datas.Instance.PilotIniPath);
                }
                else
                {
                    fileTransfertUC.DirectoryFilesToDownload = Path.Combine(Falcon.Instance.FalconDir, Theaters.Instance.CampaignDir);
                }

                CfgFile.Instance.WriteCfgFile();
            }
            catch (Exception e)
            {
                Display.erreur("An error has occurred while savind settings.");
                Crash.Crash.writeToErrLog(e);
                return false;
            }

            return ret;
        }

        /// <summary>
        /// Clears the two labels and resets every registered control. Failures are shown and logged
        /// but not reported to the caller, since the method returns nothing.
        /// </summary>
        public void resetData()
        {
            try
            {
                versionLbl.Text = "No OF version found";
                commandLineLbl.Text = "";

                ucsActions.resetData(arrLaunchUCs, arrFileTransfUCs, arrDtcUCs);
            }
            catch (Exception e)
            {
                Display.erreur("An error has occurred while resetting TalsaVo's datas.");
                Crash.Crash.writeToErrLog(e);
            }
        }

        /// <summary>
        /// Used after the game folder changes. Unlike loadData, it does not add another IPFound
        /// handler, and it writes the label directly. It joins the folder and file name with the
        /// platform separator, giving for example "&lt;dir&gt;\F4-BMS.exe" on Windows. Exceptions
        /// are not caught here, so they reach the caller.
        /// </summary>
        public bool reloadData()
        {
            bool ret = true;

            this.ipPersoUC.CheckIP = false;

            phoneBknPath = Datas.Instance.PhoneBknPath;
            falconBMSFilePath = Datas.Instance.FalconBMSFilePath;
            versionLbl.Text = Environnement.getVersionInfo(Falcon.Instance.FalconDir + Path.DirectorySeparatorChar + "F4-BMS.exe");

            ret = ucsActions.reloadData(arrLaunchUCs, arrFileTransfUCs, arrDtcUCs);

            commandLineLbl.Text = getArgs();

            return ret;
        }

        #region utile pour l'autoconfiguration

        /// <summary>
        /// Get or Set in DatasForAutoConfiguration
        /// </summary>
        public string DatasForAutoConf
        {
            get
            {
                string str = "";
                str += paramMpUC.BWClientTxtBox.Text.Trim();

            
                if (ivcUC.IvcActivated)
                {
                    string gameHostIP = CfgFile.Instance.getValue("g_svoicehostip");
                    // The config value may carry surrounding double quotes, which are stripped so
                    // the comparison below can match.
                    gameHostIP = gameHostIP.Replace("\"", "");

                    // A wildcard or loopback host means this machine hosts the voice server. It is
                    // replaced by the local IP, which other players can reach.
                    if (gameHostIP == "0.0.0.0" || gameHostIP == "127.0.0.1")
                        gameHostIP = ipPersoUC.IP;

                    str += "|" + gameHostIP + ((ivcUC.HiFiActivated) ? "|1" : "|0");
                }
                else
                {
                    str += "|null" + "|1";
                }

                 str += "|" + ((this.mpCriticalOptionsUC.IDMDataLinkChkBox.Checked) ? "1" : "0");
                 str += "|" + ((this.mpCriticalOptionsUC.ManualRadioTunChkBox.Checked) ? "1" : "0");
                 str += "|" + ((mpCriticalOptionsUC.TreesChkBox.Checked) ? "1" : "0");
                 str += "|" + ((mpCriticalOptionsUC.TurbulencesChkBox.Checked) ? "1" : "0");
                 str += "|" + ((mpCriticalOptionsUC.AbRelocChkBox.Checked) ? "1" : "0");

                 String selectedTheater = theaterUC.ListTheaterComboBox.Text;
                 // An unknown theater name is never sent. "Korea" is sent instead, so field 9
                 // always holds a theater name.
                 Theater theater = Theaters.Instance.getTheaterFromName(selectedTheater);
                 if (theater != null)
                 {
                     str += "|" + selectedTheater;
                 }
                 else
                 {
                     str += "|Korea";
                 }

                return str;
            }
            set
            {
                try
                {
                    // Expects the nine fields produced by the getter. With fewer fields, an index
                    // past the end throws, and the empty catch absorbs it. Fields applied before
                    // that point stay applied and no message is shown.
                    String[] tab = value.Split('|');
                    paramMpUC.BWChkBox.Checked = true;
                    // The received bandwidth is placed in BWTxtBox with BWChkBox forced on, so it
                    // is always applied here.
                    paramMpUC.BWTxtBox.Text = tab[0];

                    // Assigns IvcActivated and tests it in one step. When field 2 is "null", IVC
                    // is switched off and the hi-fi field is skipped.
                    if ((ivcUC.IvcActivated = (tab[1] != "null")) == true)
                    {
                        if (ipPersoUC.IP == tab[1])
                        {
                            ivcUC.InServerMode = true;
                            ivcUC.GameHostIP = "0.0.0.0";
                        }
                        else
                        {
                            ivcUC.InServerMode = false;
                            ivcUC.GameHostIP = tab[1];
                        }
                        ivcUC.HiFiActivated = (tab[2] == "1") ? true : false;
                    }
                    mpCriticalOptionsUC.IDMDataLinkChkBox.Checked = (tab[3] == "1") ? true : false;
                    mpCriticalOptionsUC.ManualRadioTunChkBox.Checked = (tab[4] == "1") ? true : false;
                    mpCriticalOptionsUC.TreesChkBox.Checked = (tab[5] == "1") ? true : false;
                    mpCriticalOptionsUC.TurbulencesChkBox.Checked = (tab[6] == "1") ? true : false;
                    mpCriticalOptionsUC.AbRelocChkBox.Checked = (tab[7] == "1") ? true : false;

                    // Stays true only if the host's theater exists locally. A missing theater
                    // still lets every other setting be saved below, but suppresses the success
                    // message.
                    bool autoConfDone = true;
                    Theater theater = Theaters.Instance.getTheaterFromName(tab[8]);
                    if (theater != null)
                    {
                        theaterUC.ListTheaterComboBox.Text = tab[8];
                    }
                    else
                    {
                        autoConfDone = false;
                        Display.info("The hoster uses a theater that you don't have.");
                    }

                    // Saves without the confirmation box. In server mode, applySettings
                    // republishes the string again from the controls just set.
                    applySettings(false);

                    if (autoConfDone)
                    {
                        Display.info("Online settings have been successfully applied.");
                    } 
                }
                catch (Exception)
                {

                }
            }
        }

        #endregion

        /// <summary>
        /// The order matters. The lists and m_mfdsInit must exist before initializeLauncherUCs
        /// fills them, and they must be filled before loadData passes them to UcsActions. Leftover
        /// update files are deleted in the background while this runs.
        /// </summary>
        private void LauncherDsg_Load(object sender, EventArgs e)
        {
            Environnement.runInThread(cleanUpdatesFile, null);

            arrLaunchUCs = new List<ILoadSave>();
            arrFileTransfUCs = new List<ILoadSave>();
            arrDtcUCs = new List<ILoadSave>();
            ucsActions = new UcsActions();

            m_mfdsInit = new MfdsInit(this);

            // The title combines the application version and the pilot callsign from the Falcon
            // instance.
            this.Text = "OF Launcher " + Application.ProductVersion + " - " + Falcon.Instance.PiloteCallsign;
            falconDirTxtBox.Text = Falcon.Instance.FalconDir;

            initializeLauncherUCs();
            paramMpUC.LauncherDsg = this;

            loadData();

            // The Comms/EWS panel is shown first. This matches the designer, where its button
            // starts highlighted in SkyBlue.
            commsEWSPnl.Dock = DockStyle.Fill;
            commsEWSPnl.Visible = true;

            mfdPanel.Dock = DockStyle.Fill;
            mfdPanel.Visible = false;

            // A red settings button signals that the external window will be closed when the game
            // is launched.
            if (Settings_Launcher.Settings.Instance.TS.Close)
            {
                tsSettingsBtn.BackColor = Color.Red;
            }
            else
            {
                tsSettingsBtn.BackColor = Color.Empty;
            }

            // The update check is only scheduled when a connection is available. It is delayed
            // 2000 ms so it does not compete with the form's first display.
            if (Util.IsConnected())
            {
                timerUpdate = new Timer();
                timerUpdate.Interval = 2000;
                timerUpdate.Tick += checkForUpdate;
                timerUpdate.Start();
            }

            // When no game folder was found, every action that needs the game folder is disabled.
            // browseBtn stays available so a folder can still be chosen.
            if (falconDirTxtBox.Text == "Not Found")
            {
                launchOFBtn.Enabled = false;
                applyBtn.Enabled = false;
                applyDTCBtn.Enabled = false;
                voiceServerToolStripMenuItem.Enabled = false;
                voiceSetupToolStripMenuItem.Enabled = false;
                configEditorBtn.Enabled = false;
            }

            // Ends the wait animation only after loading finishes, so it covers the whole startup.
            Wait.Instance.stopAnimation();
        }


        /// <summary>
        /// Stops the timer on its first tick, so the check runs once. The check itself runs off the
        /// UI thread, and askForUpdateLauncher is passed as the callback for when it completes.
        /// </summary>
        private void checkForUpdate(object sender, EventArgs e)
        {
            timerUpdate.Stop();
            launcherUpdater = new LauncherUpdater();
            Environnement.runInThread(launcherUpdater.checkForUpdate, askForUpdateLauncher);
        }

        /// <summary>
        /// Shows any developer message first and then offers the update. infos[0] is stored as the
        /// last message number and infos[1] is the text displayed. ShowNextTime comes from the
        /// user's choice in the dialog, and the settings are written at once.
        /// </summary>
        private void askForUpdateLauncher(object sender, RunWorkerCompletedEventArgs e)
        {
            InfoForUsersDsg infoForUser = new InfoForUsersDsg();

            string[] infos = infoForUser.getInfoFromDev();
            if (infos != null)
            {
                infoForUser.Message = infos[1];
                infoForUser.ShowDialog();
                Settings_Launcher.Settings.Instance.InfoFromDev.LastInfoNumber = infos[0];
                Settings_Launcher.Settings.Instance.InfoFromDev.ShowNextTime = infoForUser.ShowNextTime;
                XmlReaderWriter.Instance.writeSettings();

                infoForUser.Dispose();
            }

            // The install starts only when the updater reported NEW_VERSION and the user answered
            // Yes.
            if (launcherUpdater.State == UpdateManager.NEW_VERSION)
            {
                DialogResult result = Display.question("A new version is available: \"" + launcherUpdater.AvailableVersion + "\". Do you want to upgrade your version ?");
                if (result == DialogResult.Yes)
                {
                    launcherUpdater.update();
                }
            }
        }


        public void applyBtn_Click(object sender, EventArgs e)
        {
            applySettings(true);
        }

        /// <summary>
        /// The label is refreshed before saving, so it matches what will be saved. The upload
        /// folder is then rebuilt for the current file type using '/' (AltDirectorySeparatorChar).
        /// For example, an IniMissionDir of "ini" with a campaign directory of "camp" gives
        /// "ini/camp". A missing FTP profile falls back to a default FavoriteFTP, and an unknown
        /// file type leaves the folder empty.
        /// </summary>
        private void applySettings(bool showConfirmMess)
        {
            commandLineLbl.Text = getArgs();
            if (saveData())
            {
                if (showConfirmMess)
                    Display.info("Settings have been saved successfully.");
            }

            FavoriteFTP selectedFTP = Settings_Launcher.Settings.Instance.getFTP(Datas.Instance.FtpProfil);
            if (selectedFTP == null)
                selectedFTP = new FavoriteFTP();

            String dir = "";

            if (this.fileTransfertUC.TypeFile == FileTransfertUC.FileType.INI_MISSION)
            {
                dir = selectedFTP.IniMissionDir + Path.AltDirectorySeparatorChar + Theaters.Instance.CampaignDir;
            }
            else if (this.fileTransfertUC.TypeFile == FileTransfertUC.FileType.TAC_MISSION)
            {
                dir = selectedFTP.TacMissionDir + Path.AltDirectorySeparatorChar + Theaters.Instance.CampaignDir;
            }
            else if (this.fileTransfertUC.TypeFile == FileTransfertUC.FileType.DTC_FILE)
            {
                dir = selectedFTP.DtcFilesDir;
            }

            fileTransfertUC.DirectoryFilesToUpload = dir;

            // In server mode the current options are republished to the server. This keeps the
            // data served to clients in step with every apply.
            if (paramMpUC.InServerMode)
                paramMpUC.Server.Datas = DatasForAutoConf;
        }

        /// <summary>
        /// The button is disabled and the wait cursor shown for the duration of the save. If the
        /// save fails, both are restored here. On success, start() restores them before running the
        /// game.
        /// </summary>
        public void launchOFBtn_Click(object sender, EventArgs e)
        {
            this.launchOFBtn.Enabled = false;
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            if (saveData())
                start();
            else
            {
                this.launchOFBtn.Enabled = true;
                this.Cursor = System.Windows.Forms.Cursors.Arrow;
            }
        }

        /// <summary>
        /// Runs the launch sequence in order: controller profile, second device, programs
        /// configured for this step, optional closing of an external window, then the game itself.
        /// If the game process started, no close timer exists and "Do not close" is unchecked, the
        /// form disposes itself at once. When a timer was created, its Tick does that instead.
        /// </summary>
        private void start()
        {
            //Joystick TMcougar
            if (Settings_Launcher.Settings.Instance.Devices.Launch.Thrustmaster_HOTAS_Cougar && infoPeriphsUC.Cougar.checkPeriphLinked())
            {
                Cougar cougarCl = new Cougar();

                // Profile 1 is used only with IVC on and a non-empty name. Otherwise profile 2 is
                // tried. For example, with IVC on but profile 1 empty, profile 2 is loaded. If
                // both names are empty, no profile is loaded.
                if (ivcUC.IvcActivated && Settings_Launcher.Settings.Instance.Devices.Launch.ProfileCougar1 != "")
                {
                    cougarCl.loadProfile(Settings_Launcher.Settings.Instance.Devices.Launch.ProfileCougar1, Settings_Launcher.Settings.Instance.Devices.Launch.EmulationOn);
                }
                else if (Settings_Launcher.Settings.Instance.Devices.Launch.ProfileCougar2 != "")
                {
                    cougarCl.loadProfile(Settings_Launcher.Settings.Instance.Devices.Launch.ProfileCougar2, Settings_Launcher.Settings.Instance.Devices.Launch.EmulationOn);
                }
            }

            //TrackIR
            if (Settings_Launcher.Settings.Instance.Devices.Launch.TrackIR && infoPeriphsUC.TrackIR.checkPeriphLinked())
            {
                // The device is started when no process matching the given name is found. When one
                // is already running, it is reloaded instead.
                if (Environnement.checkProcessLaunch("TrackIR") == null)
                    infoPeriphsUC.TrackIR.start();
                else
                    infoPeriphsUC.TrackIR.reload();
            }

            //Launch download/upload programms
            FavoriteProgsUC fProgUc = new FavoriteProgsUC();
            fProgUc.Profiles = Settings_Launcher.Settings.Instance.ProgsOnClose;
            // Unlike the start-up programs in loadData, this list runs on the UI thread before the
            // game starts.
            fProgUc.launchProgs();

            //CloseTS 2
            if (Settings_Launcher.Settings.Instance.TS.Close)
            {
                // A positive delay is given in seconds and converted to milliseconds. For example,
                // 5 gives an Interval of 5000. A delay of 0 or less closes the window at once.
                if (Settings_Launcher.Settings.Instance.TS.Delay > 0)
                {
                    timerTS = new Timer();
                    timerTS.Interval = Settings_Launcher.Settings.Instance.TS.Delay * 1000;
                    timerTS.Tick += timer_CloseFormAndTS;
                    timerTS.Start();
                }
                else
                {
                    Environnement.closeWindow("TeamSpeak 2", false);
                }
            }

            this.launchOFBtn.Enabled = true;
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            if (Environnement.startProcess(Datas.Instance.ExeFalconPath, getArgs()) != null && timerTS == null && !doNotCloseChkBox.Checked)
            {
                this.Dispose();
            }
        }

        /// <summary>
        /// Fires once, since the timer stops itself. It closes the external window, then disposes
        /// the form unless "Do not close" is checked, completing the close that start() skipped.
        /// </summary>
        private void timer_CloseFormAndTS(object sender, EventArgs e)
        {
            timerTS.Stop();
            Environnement.closeWindow("TeamSpeak 2", false);
            if (!doNotCloseChkBox.Checked)
            {
                this.Dispose();
            }
        }

        /// <summary>
        /// A folder is accepted only if it holds one of the two game executables. On success, the
        /// data is reloaded, the file-transfer settings are rebuilt for the current tab and the
        /// first theater is selected. On failure, the launch button stays enabled but the other
        /// game actions are disabled.
        /// </summary>
        public void browseBtn_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = Falcon.Instance.FalconDir;
            DialogResult result = folderBrowserDialog1.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                string selectedPath = folderBrowserDialog1.SelectedPath;
                if (File.Exists(Path.Combine(selectedPath, "F4-BMS.exe")) || File.Exists(Path.Combine(selectedPath, "BMS.exe")))
                {
                    bool ret = Falcon.Instance.changeVersionOfFalcon(selectedPath);

                    if (ret)
                    {
                        falconDirTxtBox.Text = selectedPath;

                        if (!falconDirTxtBox.Text.Equals("Not found"))
                        {
                            ret = reloadData();
                            if (ret)
                            {
                                // Called directly with null arguments. The handler uses neither
                                // argument, only the currently selected page.
                                filesTransfertTabs_SelectedIndexChanged(null, null);

                                //On se positionne sur la 1ère theatre
                                if (theaterUC.ListTheaterComboBox.Items.Count > 0) 
                                    theaterUC.ListTheaterComboBox.SelectedIndex = 0;
                            }
                        }
                    }

                    if (ret)
                    {
                        launchOFBtn.Enabled = true;
                        applyBtn.Enabled = true;
                        applyDTCBtn.Enabled = true;
                        voiceServerToolStripMenuItem.Enabled = true;
                        voiceSetupToolStripMenuItem.Enabled = true;
                        configEditorBtn.Enabled = true;
                        Display.info("OF Version has been successfully changed.");
                    }
                    else
                    {
                        launchOFBtn.Enabled = true;
                        applyBtn.Enabled = false;
                        applyDTCBtn.Enabled = false;
                        voiceServerToolStripMenuItem.Enabled = false;
                        voiceSetupToolStripMenuItem.Enabled = false;
                        configEditorBtn.Enabled = false;
                        Display.erreur("An error has occured while changing the OF Version");
                    }
                }
                else
                {
                    Display.erreur("The directory is not an OF Directory.");
                }
            }
        }

        public void configEditorBtn_Click(object sender, EventArgs e)
        {
            Environnement.startProcess(Path.Combine(Falcon.Instance.FalconDir, "F4-BMS config editor.exe"));
        }

        public void explorerPicture_Click(object sender, EventArgs e)
        {
            Environnement.startProcess(Environment.GetEnvironmentVariable("windir") + "\\explorer.exe", Falcon.Instance.FalconDir);
        }


        /// <summary>
        /// Configures the single shared file-transfer control for the selected page: filter,
        /// extension, file type, upload and download folders, and captions. Mission pages upload
        /// under the profile's folder joined with the campaign directory and download under the
        /// game folder. The DTC page uses the profile's DTC folder, downloads beside the pilot ini
        /// file and writes the received file into that ini. A missing FTP profile falls back to a
        /// default FavoriteFTP.
        /// </summary>
        private void filesTransfertTabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            FavoriteFTP selectedFTP = Settings_Launcher.Settings.Instance.getFTP(Datas.Instance.FtpProfil);
            if (selectedFTP == null)
                selectedFTP = new FavoriteFTP();

            fileTransfertUC.HttpAddress = selectedFTP.HttpAddress;

            // Matches by page Name rather than by index, so the three branches stay correct if the
            // pages are reordered.
            String currentPageName = this.filesTransfertTabs.TabPages[filesTransfertTabs.SelectedIndex].Name;

            if (currentPageName == this.iniPage.Name)
            {
                fileTransfertUC.Filter = "Ini Mission File (*.ini)|*.ini";
                fileTransfertUC.Extension = ".ini";
                fileTransfertUC.TypeFile = FileTransfertUC.FileType.INI_MISSION;

                fileTransfertUC.DirectoryFilesToUpload = Path.Combine(selectedFTP.IniMissionDir, Theaters.Instance.CampaignDir);

                fileTransfertUC.DirectoryFilesToDownload = Path.Combine(Falcon.Instance.FalconDir, Theaters.Instance.CampaignDir);
                fileTransfertUC.FileToUploadGrpBoxText = "Upload an Ini Mission File";
                fileTransfertUC.FileToUploadLblText = "Ini Mission File to Upload :";
                fileTransfertUC.AvailableFilesGrpBoxText = "Ini Mission Files Availables";
                fileTransfertUC.MustWriteInLocalFile = false;
            }
            else if (currentPageName == this.tacPage.Name)
            {
                fileTransfertUC.Filter = "Tac Mission File (*.tac)|*.tac";
                fileTransfertUC.Extension = ".tac";
                fileTransfertUC.TypeFile = FileTransfertUC.FileType.TAC_MISSION;

                fileTransfertUC.DirectoryFilesToUpload = Path.Combine(selectedFTP.TacMissionDir, Theaters.Instance.CampaignDir);

                fileTransfertUC.DirectoryFilesToDownload = Path.Combine(Falcon.Instance.FalconDir, Theaters.Instance.CampaignDir);
                fileTransfertUC.FileToUploadGrpBoxText = "Upload a Tac Mission File";
                fileTransfertUC.FileToUploadLblText = "Tac Mission File to Upload :";
                fileTransfertUC.AvailableFilesGrpBoxText = "Tac Mission Files Availables";
                fileTransfertUC.MustWriteInLocalFile = false;
            }
            else if (currentPageName == this.dtcPage.Name)
            {
                fileTransfertUC.Filter = "Dtc Mission File (*.ini)|*.ini";
                fileTransfertUC.Extension = ".ini";
                fileTransfertUC.TypeFile = FileTransfertUC.FileType.DTC_FILE;

                fileTransfertUC.DirectoryFilesToUpload = selectedFTP.DtcFilesDir;

                fileTransfertUC.DirectoryFilesToDownload = Path.GetDirectoryName(Datas.Instance.PilotIniPath);
                fileTransfertUC.FileToUploadGrpBoxText = "Upload a DTC File";
                fileTransfertUC.FileToUploadLblText = "DTC File to Upload :";
                fileTransfertUC.AvailableFilesGrpBoxText = "DTC Files Availables";
                fileTransfertUC.setMustWriteInLocalFile(true, Datas.Instance.PilotIniPath);
            }

            // Clears the control so it shows no listing left over from the previous file type.
            fileTransfertUC.resetData();
        }
        #endregion

        #region DTC & AvioMode
        /// <summary>
        /// Created in LauncherDsg_Load and also registered in the DTC list. It receives every
        /// avionic mode change from the radio buttons below.
        /// </summary>
        private MfdsInit m_mfdsInit;

        public void navRadioBox_CheckedChanged(object sender, EventArgs e)
        {
            // Each mode button raises its event for the button left too: only the one checked
            // changes the mode.
            if (((RadioButton)sender).Checked)
                m_mfdsInit.changeAvioMode(AvioModes.NAV);
        }

        public void aaRadioBox_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
                m_mfdsInit.changeAvioMode(AvioModes.AA);
        }

        public void agRadioBox_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
                m_mfdsInit.changeAvioMode(AvioModes.AG);
        }

        public void dgftRadioBox_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
                m_mfdsInit.changeAvioMode(AvioModes.DGFT);
        }

        public void mrmRadioBox_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
                m_mfdsInit.changeAvioMode(AvioModes.MRM);
        }

        /// <summary>
        /// Shows the Comms/EWS panel and highlights its button. The avionic mode choices are hidden
        /// because they only apply to the MFD panel.
        /// </summary>
        private void commsEwsPanelBtn_Click(object sender, EventArgs e)
        {
            mfdPanel.Visible = false;

            commsEWSPnl.Visible = true;
            mfdsPanelBtn.BackColor = Color.Empty;
            commsEwsPanelBtn.BackColor = Color.SkyBlue;
            avionicModeGrpBox.Visible = false;
        }

        private void mfdsPanelBtn_Click(object sender, EventArgs e)
        {
            commsEWSPnl.Visible = false;

            mfdPanel.Visible = true;
            mfdsPanelBtn.BackColor = Color.SkyBlue;
            commsEwsPanelBtn.BackColor = Color.Empty;
            avionicModeGrpBox.Visible = true;
        }

        /// <summary>
        /// Saves only the DTC list. The launch options and the config file are left untouched,
        /// unlike applyBtn.
        /// </summary>
        private void applyDTCBtn_Click(object sender, EventArgs e)
        {
            if (ucsActions.saveData(arrDtcUCs))
                Display.info("DTC has been successfully saved.");
        }

        
        #endregion

        /// <summary>
        /// Any change of main tab clears the file-transfer control, so returning to that page
        /// starts from a fresh state.
        /// </summary>
        private void launcherTabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            fileTransfertUC.resetData();
        }

        private void quitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Any result other than Cancel may have changed the FTP profile or device settings. The
        /// file-transfer configuration and peripheral info are therefore rebuilt.
        /// </summary>
        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SettingsDsg settingsDsg = new SettingsDsg(this);
            settingsDsg.loadData();
            DialogResult result = settingsDsg.ShowDialog();
            if (result != DialogResult.Cancel)
            {
                filesTransfertTabs_SelectedIndexChanged(null, null);
                infoPeriphsUC.reloadData();
            }
        }

        private void voiceSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Environnement.startProcess(Falcon.Instance.FalconDir + Path.DirectorySeparatorChar + "voicesetup.exe");
        }

        private void voiceServerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Environnement.startProcess(Falcon.Instance.FalconDir + Path.DirectorySeparatorChar + "voiceserverBMS2.2.exe");
        }

        private void configEditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Environnement.startProcess(Path.Combine(Falcon.Instance.FalconDir, "F4-BMS config editor.exe"));
        }


        #region TeamSpeak2


        /// <summary>
        /// Only an OK result writes the settings and refreshes the button colour. Red means the
        /// external window will be closed on launch, the same rule Load applies.
        /// </summary>
        private void tsSettingsBtn_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            TSSettingsDsg tsSettingsDsg = new TSSettingsDsg();
            DialogResult result = tsSettingsDsg.ShowDialog();
            if (result == DialogResult.OK)
            {
                XmlReaderWriter.Instance.writeSettings();
                if (Settings_Launcher.Settings.Instance.TS.Close)
                {
                    button.BackColor = Color.Red;
                }
                else
                {
                    button.BackColor = Color.Empty;
                }
            }
        }
        #endregion

        /// <summary>
        /// The dialog is disposed explicitly after closing, since a form shown with ShowDialog is
        /// not disposed when it closes.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox1 aboutBox1 = new AboutBox1();
            aboutBox1.ShowDialog();
            aboutBox1.Dispose();
        }

        /// <summary>
        /// Runs in the background from Load. File.Delete does not throw for a missing file, but a
        /// locked or protected file throws. Because one try surrounds all deletes, the first such
        /// failure skips every file listed after it.
        /// </summary>
        private void cleanUpdatesFile(object sender, DoWorkEventArgs e)
        {
            //hack Launcher Update task could not delete OF_Updater.exe
            String root = Application.StartupPath + Path.DirectorySeparatorChar;
            try
            {
                File.Delete(root + "OF_Updater.exe");
                File.Delete(root + "TalsaVo_Update.zip");
                File.Delete(root + "TalsaVo.ini");
                File.Delete(root + "Readme.txt");
                File.Delete(root + "profil.xml");
                File.Delete(root + "TalsaVo_OLD.exe");
                File.Delete(root + "ICSharpCode.SharpZipLib.dll");
                File.Delete(root + "TalsaVo_Updater.exe");
            }
            catch (Exception)
            {

            }
        }
    }
}
