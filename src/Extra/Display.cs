/*
 * Shows modal message boxes for information, yes/no questions and errors, and each one first stops
 * the Wait animation before the dialog blocks. The Exception overload shows ToString, which
 * includes the stack trace as well as the message.
 */
using System.Windows.Forms;
using System;
using TalsaVo.Src.Dsg;

namespace TalsaVo.Src.Extra
{
	static class Display
	{
		public static void info(string text)
		{
			Wait.Instance.stopAnimation();
			MessageBox.Show(text, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public static DialogResult question(string text)
		{
			Wait.Instance.stopAnimation();
			return MessageBox.Show(text, "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}

		public static void erreur(Exception ex)
		{
			Wait.Instance.stopAnimation();
			MessageBox.Show(ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public static void erreur(string erreur)
		{
			Wait.Instance.stopAnimation();
			MessageBox.Show(erreur, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
