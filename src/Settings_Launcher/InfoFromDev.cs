/*
 * Stores whether a message should be shown again and the number of the last one, for
 * serialization; both are plain properties.
 */
namespace TalsaVo.Src.Settings_Launcher
{
    public class InfoFromDev
    {
        private bool showNextTime = true;
        /// <summary>
        /// Kept as a string, so nothing here parses or compares it numerically.
        /// </summary>
        private string lastInfoNumber = "0";

        public InfoFromDev()
        {
        }

        public string LastInfoNumber
        {
            get
            {
                return this.lastInfoNumber;
            }
            set
            {
                this.lastInfoNumber = value;
            }
        }

        public bool ShowNextTime
        {
            get
            {
                return this.showNextTime;
            }
            set
            {
                this.showNextTime = value;
            }
        }
    }
}
