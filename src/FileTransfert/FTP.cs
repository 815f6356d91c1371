using System;
using System.IO;
using System.Net;

namespace TalsaVo.Src.FileTransfert
{
	/// <summary>
	/// Squadron FTP server access on the framework's FTP client: each call is one request with the
	/// credentials given to login.
	/// </summary>
	public class FTP
	{
		private string m_address = "";
		private string m_remotePath = ".";
		private NetworkCredential m_credential;

		public FTP()
		{
		}

		/// <summary>
		/// Paths built with Path.Combine may hold '\'; the server wants '/'.
		/// </summary>
		private FtpWebRequest createRequest(string remotePath, string method)
		{
			string path = Path.Combine(m_remotePath, remotePath).Replace('\\', '/').TrimStart('.', '/');
			// Names may hold '#', '%' or spaces: each folder and file name is escaped for the URI.
			FtpWebRequest request = (FtpWebRequest)WebRequest.Create(m_address + "/" + String.Join("/", Array.ConvertAll(path.Split('/'), Uri.EscapeDataString)));
			request.Credentials = m_credential;
			request.Method = method;
			request.KeepAlive = false;
			return request;
		}

		private void send(FtpWebRequest request)
		{
			request.GetResponse().Close();
		}

		/// <summary>
		/// Throws a WebException when the server refuses the login.
		/// </summary>
		public void login(string address, string remotePath, string user, string password, int port)
		{
			m_address = (address.StartsWith("ftp://") ? "" : "ftp://") + address + ":" + port;
			m_remotePath = remotePath;
			m_credential = new NetworkCredential(user, password);
			send(createRequest(".", WebRequestMethods.Ftp.PrintWorkingDirectory));
		}

		/// <summary>
		/// Creates each missing folder of the path; true when the whole path exists afterwards.
		/// </summary>
		public bool createRemoteDirectory(string dir)
		{
			string path = "";
			foreach (string folder in dir.Replace('\\', '/').Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
			{
				path += "/" + folder;
				try { send(createRequest(path, WebRequestMethods.Ftp.MakeDirectory)); }
				catch (WebException) { } // déjà existant
			}
			try
			{
				send(createRequest(path + "/", WebRequestMethods.Ftp.ListDirectory));
				return true;
			}
			catch (WebException)
			{
				return false;
			}
		}

		/// <summary>
		/// Stores the file under its own name in the remote folder.
		/// </summary>
		public void upload(string remoteDir, string localFilePath)
		{
			FtpWebRequest request = createRequest(remoteDir + "/" + Path.GetFileName(localFilePath), WebRequestMethods.Ftp.UploadFile);
			byte[] content = File.ReadAllBytes(localFilePath);
			using (Stream stream = request.GetRequestStream())
			{
				stream.Write(content, 0, content.Length);
			}
			send(request);
		}

		/// <summary>
		/// Every request closes its own connection.
		/// </summary>
		public void close()
		{
			m_credential = null;
		}
	}
}
