/*
 * Runs a four-client UDP connection test against one remote IP and reports the result through the
 * launch button. Each client gets its own thread, and the method waits until all four report
 * DataReceived or 5000 ms pass, then calls stop. stop closes each client, calls setRedFireIfNeeded
 * on it, and re-enables the button, using the button's thread when called from another thread. The
 * FirePictureBoxs and ImageList setters give the same object to all four clients. Those setters
 * and LaunchTestBtn must be set before startConnectionTest, because stop uses launchTestBtn.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using TalsaVo.Src.Handlers;

namespace TalsaVo.Src.ConnectionTest.Client
{
    public class ClientPortTester
    { 
        private Button launchTestBtn;
        /// <summary>
        /// One thread per client, matched to clientsUDP by index; each call to startConnectionTest
        /// creates new threads.
        /// </summary>
        private Thread[] threads;
        private MyClientUdp[] clientsUDP;
        /// <summary>
        /// Copied into the clients only inside startConnectionTest, so changing it during a test
        /// does not reach clients that are already running.
        /// </summary>
        private String remoteIp = "127.0.0.1";

        public ClientPortTester()
        {
            clientsUDP = new MyClientUdp[4];
            threads = new Thread[4];
            for(int i=0; i<4; i++)
            {
                clientsUDP[i] = new MyClientUdp();
                // Consecutive ports: i = 0..3 gives 2934, 2935, 2936 and 2937.
                clientsUDP[i].Port = 2934 + i;
            }
        }

        public String RemoteIp
        {
            get { return remoteIp; }
            set { remoteIp = value; }
        }

        public Hashtable FirePictureBoxs
        {
            set
            {
                for (int i = 0; i < 4; i++)
                {
                    clientsUDP[i].FirePictureBoxs = value;
                }
            }
        }

        public ImageList ImageList
        {
            set
            {
                for (int i = 0; i < 4; i++)
                {
                    clientsUDP[i].ImageList = value;
                }
            }
        }

        public Button LaunchTestBtn
        {
            get { return launchTestBtn; }
            set { launchTestBtn = value; }
        }

        public void startConnectionTest()
        {
            for(int i=0; i<4; i++)
            {
                // Assigned before the thread starts, so startTest sees the current address.
                clientsUDP[i].RemoteIP = remoteIp;
                threads[i] = new Thread(new ThreadStart(clientsUDP[i].startTest));
                threads[i].Start();
            }

            Boolean waiting = true;
            Stopwatch stopwatch = new Stopwatch();

            stopwatch.Start();

            do
            {
                // The loop ends early only when all four flags are true; otherwise it stops once
                // the stopwatch passes 5000 ms.
                if (clientsUDP[0].DataReceived && clientsUDP[1].DataReceived && clientsUDP[2].DataReceived && clientsUDP[3].DataReceived)
                {
                    waiting = false;
                }
            }
            while (waiting && stopwatch.ElapsedMilliseconds < 5000);

            stopwatch.Stop();
            // Success and timeout take the same path, and every client is closed either way.
            this.stop();
        }

        public void stop()
        {
            for(int i=0; i<4; i++)
            {
                clientsUDP[i].close();
                clientsUDP[i].setRedFireIfNeeded();
            }
            this.changeButtonState(true);
        }

        private void changeButtonState(Boolean state)
        {
            // When called from a non-UI thread, the method re-invokes itself on the button's
            // thread through BooleanHandler. Invoke blocks until that call finishes.
            if(this.launchTestBtn.InvokeRequired)
            {
                MyHandlers.BooleanHandler delChangeButtonState = new MyHandlers.BooleanHandler(changeButtonState);
                this.launchTestBtn.Invoke(delChangeButtonState, new object[] { state });
            }
            else
            {
                this.launchTestBtn.Enabled = state;
            }
        }
    }
}
