/*
 * Shows a wait dialog through one lazily created instance: startAnimation builds a WaitDsg and
 * passes worker_DoWork to Environnement.runInThread. The worker waits one second unless startNow
 * is set, then starts the animation only if stopAnimation has not already set Stop on that dialog.
 */
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using TalsaVo.Src.Forms;

namespace TalsaVo.Src.Dsg
{
    
    public class Wait
    {
        private static Wait mySelf;
        private WaitDsg dsg;
        /// <summary>
        /// While true, further startAnimation calls are ignored and keep the first message; only
        /// stopAnimation clears it.
        /// </summary>
        private bool alreadyRunning;
        private bool startNow;

        /*
        * retourne l'instance de la classe
        */
        public static Wait Instance
        {
            get
            {
                if (mySelf == null) { mySelf = new Wait(); }
                return mySelf;
            }
        }

        public void stopAnimation()
        {
            if (alreadyRunning)
            {
                alreadyRunning = false;
                dsg.Stop = true;
            }
        }

        public void startAnimation(string message)
        {
            startAnimation(message,false);
        }

        public void startAnimation(string message,bool startNow)
        {
            if (!alreadyRunning)
            {
                this.startNow = startNow;
                alreadyRunning = true;
                dsg = new WaitDsg(message);                
                Src.Extra.Environnement.runInThread(new DoWorkEventHandler(worker_DoWork));
                
            }
        }


        private void worker_DoWork(object sender, System.EventArgs e)
        {
            // Le dialogue de ce démarrage : un arrêt puis un redémarrage pendant l'attente en
            // créent un autre.
            WaitDsg myDsg = dsg;
            if (!startNow)
            {
                // A stop within this second means the dialog is never shown.
                Thread.Sleep(1000);
            }
            if (!myDsg.Stop) {
                myDsg.startAnimation();
            }
        }

    }
}
