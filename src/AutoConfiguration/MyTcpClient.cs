using System;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Timers;
using TalsaVo.Src.Extra;

namespace TalsaVo.Src.AutoConfiguration
{
    /*
    * Class de connection à un serveur TCP/IP
    */
    public class MyTcpClient
    {
        /*
        * Attributs
        */
        private  TcpClient          conn;
        private System.Timers.Timer timer;
        public ManualResetEvent connectDone = new ManualResetEvent(false);

        private int     port        = 2934;
        private string  ip = "";
        private int     bufferSize  = 256;

        public MyTcpClient(string ip)
        {
            this.ip = ip;
            //création de la connection ...
            conn = new TcpClient();        
        }

        /*
        * ouverture de la connection
        */
        public bool connect()
        {
            // connect() waits until either ConnectedCallback or this 3000 ms timer sets
            // connectDone. The result is whatever conn.Connected is at that moment.
            timer = new System.Timers.Timer();
            timer.Interval = 3000;
            timer.Elapsed += timer_Elapsed;
            timer.Start();
            conn.BeginConnect(ip, port, ConnectedCallback, conn);

            // This blocks the calling thread. A failed attempt returns at once through the
            // callback, and an unanswered one returns after about 3 s.
            connectDone.WaitOne();
            return conn.Connected;
        }

        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            timer.Stop();
            Display.erreur("Remote host did not respond on port 2934 (Tcp). ");
            connectDone.Set();
        }

        private void ConnectedCallback(IAsyncResult ar)
        {
            TcpClient client = (TcpClient)ar.AsyncState;
            // EndConnect and timer.Stop run only on success. The event is set in both cases, so
            // connect() never waits for the timer after the callback has run.
            if (client.Connected)
            {
                client.EndConnect(ar);
                timer.Stop();
            }
            connectDone.Set();
        }

        /*
        * Récupère les datas envoyé par le serveur
        */
        public string getDatas()
        {
            string datas = "";
            NetworkStream netStream = conn.GetStream();
            if (netStream.CanRead)
            {
                // Defines the amount of characters read with each Read() call
                int bytesRead;
                // Creates a new Byte array with a size of 256
                Byte[] readBuffer = new Byte[bufferSize];
                // There is only one Read call, so at most bufferSize (256) bytes are returned,
                // whatever has arrived by then.
                bytesRead = netStream.Read(readBuffer, 0, bufferSize);
                //   convert the UTF-8 bytes read to characters and save them in the datas variable 
                datas = Encoding.UTF8.GetString(readBuffer, 0, bytesRead);
            }
            netStream.Close();
            return datas;
        }

        /*
        * ferme la connection
        */
        public void close()
        {
            conn.Close();
        }
    }
}
