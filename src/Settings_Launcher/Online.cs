/*
 * Holds four launcher options as plain properties, defaulting to false, false, false and an empty
 * string; nothing here checks the values or ties them together.
 */
using System.Windows.Forms;
using TalsaVo.Src.Extra;

namespace TalsaVo.Src.Settings_Launcher
{
    public class Online
    {
        private  bool    param=false;
        private  bool    hires = false;
        private  bool    bandWidth = false;
        /// <summary>
        /// Starts as "" rather than null.
        /// </summary>
        private  string  paramValue="";


        public Online() {}
        public  bool Param
        {
            get { return param; }
            set { param = value; }
        }

        public bool Hires
        {
            get { return hires; }
            set { hires = value; }
        }

        public bool BandWidth
        {
            get { return bandWidth; }
            set { bandWidth = value; }
        }

        public string ParamValue
        {
            get { return paramValue; }
            set { paramValue = value; }
        }
    }

}
