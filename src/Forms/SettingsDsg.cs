/*
 * Settings dialog for the launcher. A column of six buttons on the left chooses which of six
 * stacked panels is visible, and each panel holds user controls for one group of settings. On
 * load, every panel is docked to fill the same area and each control is filled from
 * Settings.Instance; the favorites controls are handed the shared profile lists. Ok and Apply copy
 * the controls back into Settings.Instance, write them through XmlReaderWriter, and refresh the
 * host lists in the owning LauncherDsg and the connection-test control. Ok, Cancel and closing the
 * form each call closeAllConnections on the connection-test control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TalsaVo.Src.Settings_Launcher;
using TalsaVo.Src.UC.ConfigUC;
using TalsaVo.Src.AccessFile;
using TalsaVo.Src.Extra;


namespace TalsaVo.Src.Forms
{
    public partial class SettingsDsg : Form, ILoadSave
    {


        /// <summary>
        /// Owning launcher dialog; saveData refreshes its paramMpUC and ivcUC host boxes so new
        /// hosts show up there without a restart.
        /// </summary>
        private LauncherDsg dsg;
        /// <summary>
        /// Nav buttons in the same order as the panels they show; filled in Load, so
        /// newButtonPressed needs Load to have run first.
        /// </summary>
        Button[] buttons;

        #region Constructor
        public SettingsDsg(LauncherDsg dsg)
        {
            this.dsg = dsg;
            InitializeComponent();
        }
        #endregion

        #region Loading
        /// <summary>
        /// Runs once when the form first loads, before any nav button can be clicked, so buttons is
        /// always set by the time a click handler uses it.
        /// </summary>
        private void SettingsDsg_Load(object sender, EventArgs e)
        {
            this.buttons = new Button[6];
            this.buttons[0] = this.atStartBtn;
            this.buttons[1] = this.onCloseBtn;
            this.buttons[2] = this.devicesBtn;
            this.buttons[3] = this.hostPanelBtn;
            this.buttons[4] = this.ftpPanelBtn;
            this.buttons[5] = this.connectionPanelBtn;

            // The designer leaves the six panels at scattered positions inside
            // splitContainer1.Panel1. Docking them all to Fill stacks them on the same area, so
            // Visible alone decides which one shows. At Start is visible first, which matches
            // atStartBtn's designer colour of SkyBlue.
            this.atStartPnl.Dock = DockStyle.Fill;
            this.atStartPnl.Visible = true;
            this.onClosePnl.Dock = DockStyle.Fill;
            this.onClosePnl.Visible = false;
            this.devicesPnl.Dock = DockStyle.Fill;
            this.devicesPnl.Visible = false;
            this.hostsPnl.Dock = DockStyle.Fill;
            this.hostsPnl.Visible = false;
            this.ftpPnl.Dock = DockStyle.Fill;
            this.ftpPnl.Visible = false;
            this.connectionPnl.Dock = DockStyle.Fill;
            this.connectionPnl.Visible = false;

            // The bool result is not checked here: if any control fails to load, the dialog still
            // opens, and controls after the failing one stay unloaded.
            this.loadData();

        }
        #endregion

        /// <summary>
        /// Highlights the clicked button and clears the other five. Clicking Devices, for example,
        /// turns buttons[2] SkyBlue and sets the others to an empty Color, so they fall back to the
        /// inherited background.
        /// </summary>
        private void newButtonPressed(Button button)
        {
            for (int i = 0; i < this.buttons.Length; i++)
            {
                if (button == this.buttons[i])
                {
                    this.buttons[i].BackColor = Color.SkyBlue;
                }
                else 
                {
                    this.buttons[i].BackColor = new Color();
                }
            }

        }

        #region Panel Configuration
        /// <summary>
        /// Each panel handler highlights its own button and sets exactly one of the six panels
        /// visible. Adding a panel means adding it to buttons and to every handler.
        /// </summary>
        private void onCloseBtn_Click(object sender, EventArgs e)
        {
            this.newButtonPressed((Button)sender);
            this.onClosePnl.Visible = true;
            this.atStartPnl.Visible = false;
            this.devicesPnl.Visible = false;
            this.ftpPnl.Visible = false;
            this.connectionPnl.Visible = false;
            this.hostsPnl.Visible = false;
        }

        private void atStartBtn_Click(object sender, EventArgs e)
        {
            this.newButtonPressed((Button)sender);
            this.atStartPnl.Visible = true;
            this.onClosePnl.Visible = false;
            this.devicesPnl.Visible = false;
            this.ftpPnl.Visible = false;
            this.connectionPnl.Visible = false;
            this.hostsPnl.Visible = false;
        }

        private void devicesBtn_Click(object sender, EventArgs e)
        {
            this.newButtonPressed((Button)sender);
            this.atStartPnl.Visible = false;
            this.onClosePnl.Visible = false;
            this.devicesPnl.Visible = true;
            this.ftpPnl.Visible = false;
            this.connectionPnl.Visible = false;
            this.hostsPnl.Visible = false;
        }

        private void hostPanelBtn_Click(object sender, EventArgs e)
        {
            this.newButtonPressed((Button)sender);
            this.atStartPnl.Visible = false;
            this.onClosePnl.Visible = false;
            this.devicesPnl.Visible = false;
            this.ftpPnl.Visible = false;
            this.connectionPnl.Visible = false;
            this.hostsPnl.Visible = true;
        }

        private void ftpPanelBtn_Click(object sender, EventArgs e)
        {
            this.newButtonPressed((Button)sender);
            this.atStartPnl.Visible = false;
            this.onClosePnl.Visible = false;
            this.devicesPnl.Visible = false;
            this.ftpPnl.Visible = true;
            this.connectionPnl.Visible = false;
            this.hostsPnl.Visible = false;
        }

        private void connectionPanelBtn_Click(object sender, EventArgs e)
        {
            this.newButtonPressed((Button)sender);
            this.atStartPnl.Visible = false;
            this.onClosePnl.Visible = false;
            this.devicesPnl.Visible = false;
            this.ftpPnl.Visible = false;
            this.connectionPnl.Visible = true;
            this.hostsPnl.Visible = false;

        }
        #endregion



        #region Ok Cancel Apply
        /// <summary>
        /// Connections are closed only after a successful save, so a failed Ok leaves the open
        /// connections as they were.
        /// </summary>
        private void okBtn_Click(object sender, EventArgs e)
        {
            // The dialog stays open when the settings could not be saved.
            if (!this.saveData()) { return; }
            this.connectionTestUC.closeAllConnections();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Saves without closing; a failure has already been shown to the user by saveData.
        /// </summary>
        private void applyBtn_Click(object sender, EventArgs e)
        {
            this.saveData();
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            this.connectionTestUC.closeAllConnections();
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region Load / Save

        /// <summary>
        /// Each favorites control gets its Profiles list from Settings.Instance before its own
        /// loadData runs. Any exception stops the sequence and returns false.
        /// </summary>
        public bool loadData()
        {
            try
            {
                this.checkAtStartUC.loadData();
                this.deviceToLaunchUC.loadData();
                this.ftpConfigUC.loadData();

                this.atStartProgsUC.Profiles = Settings.Instance.ProgsAtStart;
                this.atStartProgsUC.loadData();
                this.onCloseProgsUC.Profiles = Settings.Instance.ProgsOnClose;
                this.onCloseProgsUC.loadData();
                this.gameHostIPsUC.Profiles = Settings.Instance.GameHost;
                this.gameHostIPsUC.loadData();
                this.ivcHostIPsUC.Profiles = Settings.Instance.IvcHost;
                this.ivcHostIPsUC.loadData();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Called by both Ok and Apply; any exception is shown to the user and reported as false,
        /// and Ok then leaves the dialog open.
        /// </summary>
        public bool saveData()
        {
            // For every favorites control, its saveData runs before its Profiles are read back
            // into Settings.Instance. The settings file is written only after all controls have
            // been copied in.
            try
            {
                this.checkAtStartUC.saveData();
                this.deviceToLaunchUC.saveData();

                this.atStartProgsUC.saveData();
                Settings.Instance.ProgsAtStart =this.atStartProgsUC.Profiles;
                this.onCloseProgsUC.saveData();
                Settings.Instance.ProgsOnClose = this.onCloseProgsUC.Profiles;
                this.ftpConfigUC.saveData();
                this.gameHostIPsUC.saveData();
                Settings.Instance.GameHost = this.gameHostIPsUC.Profiles;
                this.ivcHostIPsUC.saveData();
                Settings.Instance.IvcHost = this.ivcHostIPsUC.Profiles;

                XmlReaderWriter.Instance.writeSettings();
                // The host boxes are refreshed only after the file write succeeds; if an earlier
                // step throws, they keep their old contents.
                this.dsg.paramMpUC.updateHostsGameBox();
                this.dsg.ivcUC.updateHostsIvcBox();
                this.connectionTestUC.updateHostsGameBox();
                return true;
            }
            catch (Exception ex)
            {
                Display.erreur(ex.Message);
                return false;
            }
        }
        public void resetData()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool reloadData()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region Dispose
        /// <summary>
        /// Covers closing by the title bar or keyboard as well as Ok and Cancel, so connections are
        /// closed on every way out of the dialog.
        /// </summary>
        private void SettingsDsg_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.connectionTestUC.closeAllConnections();
        }
        #endregion
    }
}
