/*
 * Groups the device settings into two parts: the devices to check and the devices to launch. The
 * constructor creates both objects, so Check and Launch are not null unless a setter later stores
 * null.
 */
using System.Windows.Forms;
using TalsaVo.Src.Extra;
using TalsaVo.Src.AccessFile;

namespace TalsaVo.Src.Settings_Launcher
{
    public class Devices
    {
        private DevicesToCheck check;
        private DevicesToLaunch launch;

        public Devices()
        {
            this.check = new DevicesToCheck();
            this.launch = new DevicesToLaunch();
        }

        public DevicesToCheck Check
        {
            get { return this.check; }
            set { this.check = value; }
        }

        public DevicesToLaunch Launch
        {
            get { return this.launch; }
            set { this.launch = value; }
        }
    }
}
