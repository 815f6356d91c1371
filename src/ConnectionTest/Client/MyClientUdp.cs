/*
 * Runs a one-shot UDP reachability test against RemoteIP and Port, then turns a picture box green
 * or red. startTest binds to the first local address, sends "blue" and polls the socket every 100
 * ms. An "ok" reply goes through actionWhenDataReceived to changeImage, which sets the green image
 * on the UI thread and raises dataReceived to end the loop. The picture box is looked up in
 * FirePictureBoxs by the port number as a string, so RemoteIP, Port, FirePictureBoxs and ImageList
 * must be set before startTest. setRedFireIfNeeded is the red branch and acts only while no reply
 * has arrived.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Text;
using System.Net;
using System.Net.Sockets;

using TalsaVo.Src.Extra;
using TalsaVo.Src.Handlers;

namespace TalsaVo.Src.ConnectionTest.Client
{
	public class MyClientUdp
	{
		private string remoteIP = "";
		private int port = 0;

		private bool pictureIsGreen;
		private bool dataReceived;
		private Hashtable firePictureBoxs;
		private ImageList imageList;
		private Socket socket;

		public MyClientUdp()
		{
		}

		public void startTest()
		{
			try
			{
				socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

				try
				{
					IPHostEntry hostInfo = System.Net.Dns.GetHostEntry("");
					// Port 0 lets the system pick a free local port. A failure here is reported,
					// but the test still goes on to send.
					IPEndPoint ipLocalEndPointUDP = new IPEndPoint(hostInfo.AddressList[0], 0);
					socket.Bind(ipLocalEndPointUDP);
				}
				catch(Exception ex)
				{
					Display.erreur("Local Host not found" + ex.ToString());
				}

				try
				{
					IPHostEntry hostInfo = System.Net.Dns.GetHostEntry(remoteIP);
					IPEndPoint ipEndPointUDP = new IPEndPoint(hostInfo.AddressList[0], port);
					EndPoint ep = ipEndPointUDP;
					byte[] toSend = Encoding.ASCII.GetBytes("blue");
					socket.SendTo(toSend, ipEndPointUDP);

					// Two bytes match the length of "ok"; any other reply fails the comparison in
					// actionWhenDataReceived, and polling continues.
					byte[] reply = new byte[2];
					// The loop has no time limit. It ends on an "ok" reply, on DataReceived being
					// set true, or on an exception, which the empty catch below swallows before
					// close() runs.
					while (!dataReceived)
					{
						if (socket.Available > 0)
						{
							socket.ReceiveFrom(reply, ref ep);

							actionWhenDataReceived(reply);
						}
						System.Threading.Thread.Sleep(100);
					}
				}
				catch (Exception)
				{
				}
			}
			catch (Exception ex)
			{
				Display.erreur("An exception has occurred!" + ex.ToString());
			}

			// Close connection
			close();
		}

		public void close()
		{
			try
			{
				if (socket != null)
				{
					socket.Close();
				}
			}
			catch (Exception)
			{				
			}
		}

		public bool DataReceived
		{
			get
			{
				return dataReceived;
			}
			set
			{
				dataReceived = value;
			}
		}

		public string RemoteIP
		{
			get
			{
				return remoteIP;
			}
			set
			{
				remoteIP = value;
			}
		}

		public int Port
		{
			get
			{
				return port;
			}
			set
			{
				port = value;
			}
		}

		public Hashtable FirePictureBoxs
		{
			get
			{
				return firePictureBoxs;
			}
			set
			{
				firePictureBoxs = value;
			}
		}

		public ImageList ImageList
		{
			get
			{
				return imageList;
			}
			set
			{
				imageList = value;
			}
		}

		public void actionWhenDataReceived(byte[] data)
		{
			if (Encoding.ASCII.GetString(data) == "ok")
			{
				PictureBox image = (PictureBox)firePictureBoxs[port.ToString()];
				changeImage(image);
			}
		}

		private void changeImage(PictureBox image)
		{
			if (image.InvokeRequired)
			{
				MyHandlers.PictureBoxHandler delChangeImage = new MyHandlers.PictureBoxHandler(changeImage);
				image.Invoke(delChangeImage, new object[] { image });
			}
			else
			{
				pictureIsGreen = true;
				image.Image = imageList.Images["green"];
				dataReceived = true;
			}
		}

		public void setRedFireIfNeeded()
		{
			if (!pictureIsGreen && !dataReceived)
			{
				pictureIsGreen = false;
				PictureBox image = (PictureBox)firePictureBoxs[port.ToString()];
				// The test ends on a worker thread, so the change is marshalled like changeImage's.
				if (image.InvokeRequired)
				{
					image.Invoke(new MethodInvoker(setRedFireIfNeeded));
				}
				else
				{
					image.Image = imageList.Images["red"];
				}
			}
		}
	}
}
