/*
 * A user control for choosing which devices start at launch and which two Cougar joystick profile
 * files go with them. loadData copies the Launch values of the shared Settings_Launcher singleton
 * into the check boxes and text boxes, and saveData writes them back; each returns false instead
 * of throwing. The profile group is enabled only while the Cougar box is checked. Both Browse
 * buttons share one file dialog, which is set up once on Load.
 */
using System;
using System.Windows.Forms;

namespace TalsaVo.Src.UC.ConfigUC
{
    public partial class DeviceToLaunch : UserControl, ILoadSave
    {
        public DeviceToLaunch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting cougarChkBox.Checked from loadData or resetData also raises this, so the profile
        /// group follows the loaded or cleared value.
        /// </summary>
        private void cougarChkBox_CheckedChanged(object sender, EventArgs e)
        {
            profilsGrpBox.Enabled = cougarChkBox.Checked;
        }

        /// <summary>
        /// The dialog settings are applied here, on Load, so they are in place before either Browse
        /// button can be clicked.
        /// </summary>
        private void DeviceToLaunch_Load(object sender, EventArgs e)
        {
            openFileDialog1.CheckFileExists = true;
            openFileDialog1.AddExtension = true;
            openFileDialog1.InitialDirectory = @"E:\Program Files\Foxy\Files";
            openFileDialog1.Filter = @"Thrumaster joystick files (*.TMJ)|*.TMJ";
            openFileDialog1.Title = "HOTAS Cougar joystick file...";
        }

        private void browse1Btn_Click(object sender, EventArgs e)
        {
            // Seeding FileName with the current text opens the dialog on the existing profile; on
            // cancel the text box keeps its value.
            openFileDialog1.FileName = profil1TxtBox.Text;

            var result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
                profil1TxtBox.Text = openFileDialog1.FileName;
        }

        private void browse2Btn_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = profil2TxtBox.Text;

            var result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
                profil2TxtBox.Text = openFileDialog1.FileName;
        }

        /// <summary>
        /// Any exception is swallowed and reported only as false, and boxes filled before the
        /// failure keep their new values.
        /// </summary>
        public bool loadData()
        {
            try
            {
                emulationChkBox.Checked = Settings_Launcher.Settings.Instance.Devices.Launch.EmulationOn;
                trackIRChkBox.Checked = Settings_Launcher.Settings.Instance.Devices.Launch.TrackIR;
                cougarChkBox.Checked = Settings_Launcher.Settings.Instance.Devices.Launch.Thrustmaster_HOTAS_Cougar;

                profil1TxtBox.Text = Settings_Launcher.Settings.Instance.Devices.Launch.ProfileCougar1;
                profil2TxtBox.Text = Settings_Launcher.Settings.Instance.Devices.Launch.ProfileCougar2;

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Settings written before a failure stay changed, since nothing is rolled back.
        /// </summary>
        public bool saveData()
        {
            try
            {
                Settings_Launcher.Settings.Instance.Devices.Launch.EmulationOn = emulationChkBox.Checked;
                Settings_Launcher.Settings.Instance.Devices.Launch.TrackIR = trackIRChkBox.Checked;
                Settings_Launcher.Settings.Instance.Devices.Launch.Thrustmaster_HOTAS_Cougar = cougarChkBox.Checked;

                Settings_Launcher.Settings.Instance.Devices.Launch.ProfileCougar1 = profil1TxtBox.Text;
                Settings_Launcher.Settings.Instance.Devices.Launch.ProfileCougar2 = profil2TxtBox.Text;

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void resetData()
        {
            emulationChkBox.Checked = false;
            trackIRChkBox.Checked = false;
            cougarChkBox.Checked = false;

            profil1TxtBox.Text = "";
            profil2TxtBox.Text = "";
        }

        public bool reloadData()
        {
            // Clearing first means any field that loadData fails to reach is left empty rather
            // than holding a stale value.
            resetData();

            return loadData();
        }
    }
}
