/*
 * Holds three independent true/false flags, one per device, each read and written through a plain
 * get/set property over its private field.
 */
namespace TalsaVo.Src.Settings_Launcher
{
    /// <summary>
    /// Devices whose presence is checked at start.
    /// </summary>
    public class DevicesToCheck
    {
        /// <summary>
        /// A new instance has all three flags false until a caller sets them.
        /// </summary>
        private bool trackIR;
        private bool thrustmaster_HOTAS_Cougar;
        private bool cH_PRO_PEDALS_USB;

        public DevicesToCheck()
        {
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

        public bool CH_PRO_PEDALS_USB
        {
            get { return this.cH_PRO_PEDALS_USB; }
            set { this.cH_PRO_PEDALS_USB = value; }
        }
    }
}
