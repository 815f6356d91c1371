/*
 * Identifies the CH Pro Pedals by their lower-cased vendor and product ID string, with the check
 * switched by a setting.
 */
using System;
using TalsaVo.Src.Settings_Launcher;

namespace TalsaVo.Src.Devices
{
    public class CHProPedals : Device
    {
        public CHProPedals()
        {
			codeName = "Vid_068e&Pid_00f2".ToLower();
			name = "CH Pro Pedals USB ";
			hasToCheck = Settings.Instance.Devices.Check.CH_PRO_PEDALS_USB;
        }
    }
}
