/*
 * Moves files to an FTP server or from a web address and returns whether the transfer worked.
 * uploadToFtp logs in with the FTP profile named by Datas.Instance.FtpProfil, or with a new
 * FavoriteFTP when none matches. It creates the remote directory and uploads only if that
 * succeeded. Any exception is shown and gives false, and close is always attempted with its own
 * errors ignored. downloadFromWeb logs and shows a WebException and returns false; other
 * exceptions reach the caller.
 */
using System;
using System.Text;

using System.Net;

using TalsaVo.Src.Settings_Launcher;

using TalsaVo.Src.Extra;

namespace TalsaVo.Src.FileTransfert
{
	public static class Transaction
	{
		public static bool uploadToFtp(string ftpUrl, string remoteDirectory, string localFilePath)
		{
			bool operationOk = true;
			FTP ftp = new FTP();

			try
			{
				FavoriteFTP fav = Settings.Instance.getFTP(Datas.Instance.FtpProfil);
				if (fav == null)
				{
					fav = new FavoriteFTP();
				}

				ftp.login(fav.FtpAddress, ".", fav.Login, Cryptage.decrypt(fav.Password), fav.Port);

				operationOk = ftp.createRemoteDirectory(remoteDirectory);

				if (operationOk)
				{
					ftp.upload(remoteDirectory, localFilePath);
				}
			}
			catch (Exception ex)
			{
				operationOk = false;
				Display.erreur(ex.Message);
			}
			finally
			{
				if (ftp != null)
				{
					try
					{
						ftp.close();
					}
					catch (Exception)
					{					
					}
				}
			}

			return operationOk;
		}

		public static bool downloadFromWeb(string pRemoteFile, string pLocalFile)
		{
			bool operationOk = true;
			WebClient myWebClient = new WebClient();

			myWebClient.Encoding = System.Text.Encoding.GetEncoding("iso-8859-1");
			try
			{
				myWebClient.DownloadFile(pRemoteFile, pLocalFile);
			}
			catch (WebException err)
			{
				operationOk = false;
				Crash.Crash.writeToErrLog(err, false);
				Display.erreur(err.Message);
			}
			finally
			{
				myWebClient.Dispose();
			}

			return operationOk;
		}
	}
}
