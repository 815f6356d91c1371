/*
 * Serves one fixed text to every TCP client that connects. A listener on all local addresses
 * accepts clients asynchronously, writes the current Datas string to each client as UTF-8, then
 * closes the connection. start arms the first accept, and each accept callback arms the next one
 * before serving its client. stop sets the stopped flag so that late callbacks do nothing more.
 * Each client gets whatever Datas holds at the moment it is served.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using TalsaVo.Src.Extra;

namespace TalsaVo.Src.AutoConfiguration
{
    public class MyTcpServer
    {
       private TcpListener server;
       private int port = 8080;
       private string datas = "";
       private bool stopped;

       public MyTcpServer(int port)
       {
           this.port = port;
           this.server = new TcpListener(IPAddress.Any, port);
           this.stopped = true;
       }
       public string Datas
       {
           set { this.datas = value; }
       }
       public void start()
       {
           try
           {
               // Stopping before starting drops any pending accept of an earlier run; that
               // accept's callback then ends in its catch.
               this.server.Stop();
               this.server.Start();
               this.stopped = false;
               this.server.BeginAcceptTcpClient(new AsyncCallback(DoAcceptTcpClientCallback), this.server);
           }
           catch (Exception e)
           {
               Display.erreur(e.Message);
           }
       }
       public void stop()
       {
           this.stopped = true;
           this.server.Stop();
       }
        private void DoAcceptTcpClientCallback(IAsyncResult ar)
        {
            TcpListener listener = (TcpListener)ar.AsyncState;
            // After stop, a late callback queues no new accept, so the chain of accepts ends here.
            if (!this.stopped)
            {
                TcpClient client;
                try
                {
                    client = listener.EndAcceptTcpClient(ar);
                }
                catch (Exception)
                {
                    // Accept of a listener stopped and started again since: the new start has
                    // queued its own.
                    return;
                }
                // The next accept is queued before this client is served, so a slow client does
                // not hold up later ones.
                this.server.BeginAcceptTcpClient(new AsyncCallback(DoAcceptTcpClientCallback), this.server);

                try
                {
                    this.sendData(client);
                }
                catch (Exception) { } // The client left before the data was written.
                finally
                {
                    client.Close();
                }
            }
        }
       #region sendData
       private void sendData(TcpClient client)
       {
           NetworkStream stream = client.GetStream();
           // An empty Datas sends zero bytes, and the client only sees the connection close.
           byte[] toSend = Encoding.UTF8.GetBytes(this.datas);
           if (stream.CanWrite)
           {
               stream.Write(toSend, 0, toSend.Length);
           }
           // The caller then closes the client.
           stream.Close();
       }
       #endregion
    }
}
