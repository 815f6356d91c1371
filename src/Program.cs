/*
 * Starts the application. It shows the Wait animation, reads the stored settings through
 * XmlReaderWriter, then builds the launcher form and runs the message loop on it. Any exception
 * that escapes these steps is written to the error log rather than shown.
 */
using System;
using System.Windows.Forms;

using TalsaVo.Src.AccessFile;
using TalsaVo.Src.Crash;
using TalsaVo.Src.Dsg;

namespace TalsaVo.Src
{
	static class Program
	{
		public const bool BETA = false;
		public const bool CHECK_UPDATE = true;

		/// <summary>
		/// Point d'entrée principal de l'application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			try
			{
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);

				Wait.Instance.startAnimation("Initializing...");
				XmlReaderWriter.Instance.readSettings();
				LauncherDsg fen = new LauncherDsg();
				Application.Run(fen);
			}
			catch (Exception ex)
			{
				Crash.Crash.writeToErrLog(ex);
			}
		}
	}
}
