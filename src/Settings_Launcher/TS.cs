/*
 * Carries two settings, an integer Delay and a bool Close, with no checks; a new instance holds 0
 * and false.
 */
namespace TalsaVo.Src.Settings_Launcher
{
    public class TS
    {
        private int delay;
        private bool close;

        public TS()
        {

        }

        public int Delay
        {
            get { return this.delay; }
            set { this.delay = value; }
        }

        public bool Close
        {
            get { return this.close; }
            set { this.close = value; }
        }

    }
}
