/*
 * Binds five checkboxes to five boolean keys of the shared CfgFile, each stored as "1" or "0", as
 * one ILoadSave implementer. loadData checks a box only when its value is exactly "1", and
 * saveData writes each box state back. resetData unchecks every box, and reloadData runs reset and
 * then load, so keys that are missing end up unchecked. The read-only properties expose the
 * checkbox controls themselves, so callers can read or change them directly.
 */
using System;
using System.Windows.Forms;
using TalsaVo.Src.AccessFile;
using TalsaVo.Src.Crash;

namespace TalsaVo.Src.UC.LauncherUC
{
    public partial class MpCriticalOptionsUC : UserControl, ILoadSave
    {
        private CfgFile cfgFile = CfgFile.Instance;

        public MpCriticalOptionsUC()
        {
            InitializeComponent();
        }

        public CheckBox IDMDataLinkChkBox
        {
            get{ return idmDataLinkChkBox; }
        }

        public CheckBox ManualRadioTunChkBox
        {
            get { return manRadioTunChkBox; }
        }

        public CheckBox TreesChkBox
        {
            get { return this.treesChkBox; }
        }

        public CheckBox TurbulencesChkBox
        {
            get { return this.turbulencesChkBox; }
        }

        public CheckBox AbRelocChkBox
        {
            get { return this.abRelocChkBox; }
        }

        public Boolean loadData()
        {
            // Any other value, such as "0", "true" or an empty string, leaves the box unchecked.
            this.turbulencesChkBox.Checked = cfgFile.getValue("g_bTurb").Equals("1");
            this.treesChkBox.Checked = cfgFile.getValue("g_bDisplayTrees").Equals("1");
            this.abRelocChkBox.Checked = cfgFile.getValue("g_bEnableABRelocation").Equals("1");
            this.idmDataLinkChkBox.Checked = cfgFile.getValue("g_bIDMDatalink").Equals("1");
            this.manRadioTunChkBox.Checked = cfgFile.getValue("g_bManualRadioTuning").Equals("1");
            return true;
        }

        public Boolean saveData()
        {
            try
            {
                cfgFile.setValue("g_bTurb", this.turbulencesChkBox.Checked ? "1" : "0");
                cfgFile.setValue("g_bDisplayTrees", this.treesChkBox.Checked ? "1" : "0");
                cfgFile.setValue("g_bEnableABRelocation", this.abRelocChkBox.Checked ? "1" : "0");
                cfgFile.setValue("g_bIDMDatalink", this.idmDataLinkChkBox.Checked ? "1" : "0");
                cfgFile.setValue("g_bManualRadioTuning", this.manRadioTunChkBox.Checked ? "1" : "0");
            }
            catch (Exception e)
            {
                // The exception is logged and false is returned; keys written earlier in the try
                // block stay changed.
                Crash.Crash.writeToErrLog(e);
                return false;
            }
            return true;
        }

        public void resetData()
        {
            this.turbulencesChkBox.Checked = false;
            this.treesChkBox.Checked = false;
            this.abRelocChkBox.Checked = false;
            this.idmDataLinkChkBox.Checked = false;
            this.manRadioTunChkBox.Checked = false;
        }

        /// <summary>
        /// Always returns true, whatever loadData returns.
        /// </summary>
        public Boolean reloadData()
        {
            this.resetData();
            this.loadData();
            return true;
        }
    }
}
