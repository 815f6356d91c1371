/*
 * Holds launch choices as plain get/set properties: three flags and two profile strings. No
 * property checks its value or ties it to another one, so the profile strings keep whatever was
 * set even when Thrustmaster_HOTAS_Cougar is false.
 */
namespace TalsaVo.Src.Settings_Launcher
{
    /// <summary>
    /// Devices prepared when the simulator is launched: the Cougar's profiles (1 with voice, 2
    /// without) and TrackIR.
    /// </summary>
    public class DevicesToLaunch
    {
        /// <summary>
        /// Like the two other flags, this is false on a new instance.
        /// </summary>
        private bool emulationOn;
        private bool trackIR;
        private bool thrustmaster_HOTAS_Cougar;
        /// <summary>
        /// Both profiles start as empty strings rather than null, so reading them before any set
        /// returns a string object.
        /// </summary>
        private string profileCougar1 = "";
        private string profileCougar2 = "";

        public DevicesToLaunch()
        {
        }

        public bool EmulationOn
        {
            get { return this.emulationOn; }
            set { this.emulationOn = value; }
        }

        public bool TrackIR
        {
            get { return this.trackIR; }
            set { this.trackIR = value; }
        }

        public bool Thrustmaster_HOTAS_Cougar
        {
            get { return this.thrustmaster_HOTAS_Cougar; }
            set { this.thrustmaster_HOTAS_Cougar = value; }
        }

        public string ProfileCougar1
        {
            get { return this.profileCougar1; }
            set { this.profileCougar1 = value; }
        }

        public string ProfileCougar2
        {
            get { return this.profileCougar2; }
            set { this.profileCougar2 = value; }
        }
    }
}
