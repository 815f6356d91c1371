/*
 * Points the update check at the launcher's version file under the update address from the
 * settings.
 */
using TalsaVo.Src.Settings_Launcher;
using TalsaVo.Src.Extra;
using System.Windows.Forms;
using TalsaVo.Src.Forms;

namespace TalsaVo.Src.Updater
{
    public class LauncherUpdater:UpdateManager
    {
        public LauncherUpdater() 
        {
            VersionFileUrl = Settings.Instance.UrlUpdate + "/Soft/Version_Launcher.xml";
        }
    }
}
