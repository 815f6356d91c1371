/*
 * Shows a small fixed dialog with a message and a progress bar that sweeps back and forth while
 * other work runs. startAnimation is called from a worker thread. It shows the form through
 * Invoke, then moves the bar one step every 5 ms until Stop is set to true, then fills the bar and
 * disposes the form on the UI thread. If Stop is already true, the form is never shown but is
 * still disposed.
 */
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using TalsaVo.Src;

namespace TalsaVo.Src.Forms
{
	public class WaitDsg : Form
	{
		/// <summary>
		/// Written through Stop by another thread and polled by the animation loop between steps.
		/// </summary>
		private bool mustStop;

		private IContainer components;

		public Label progressBarLbl;

		public ProgressBar progressBar1;

		private string msg = "";

		public WaitDsg(string messageToShow)
		{
			msg = messageToShow;
			this.InitializeComponent();
			// The handle is made on the UI thread: the animation, run from a worker, reaches the form by Invoke.
			this.CreateHandle();
		}

		public bool Stop
		{
			get
			{
				return this.mustStop;
			}
			set
			{
				this.mustStop = value;
			}
		}

		private void WaitDsg_Load(object sender, System.EventArgs e)
		{
			this.Text = "Please wait...";
			this.progressBar1.Maximum = 100;
		}

		public void startAnimation()
		{
			this.Invoke(new MethodInvoker(delegate
			{
				if (mustStop) { return; }
				base.Show();
				this.progressBarLbl.Text = msg;
				base.Refresh();
			}));
			var progressCpt = 0;
			var upgradeProgressBar = true;

			while (!mustStop)
			{
				// The counter climbs from 0 to 100, turns at 100 (so the next value is 99), falls
				// back to 0, and then climbs again.
				if (progressCpt == 0)
				{
					upgradeProgressBar = true;
				}
				else if (progressCpt == 100)
				{
					upgradeProgressBar = false;
				}
				if (upgradeProgressBar)
				{
					progressCpt = progressCpt + 1;
				}
				else
				{
					progressCpt = progressCpt - 1;
				}
				this.Invoke(new MethodInvoker(delegate { this.progressBar1.Value = progressCpt; }));
				Thread.Sleep(5);
			}
			this.Invoke(new MethodInvoker(delegate
			{
				this.progressBar1.Value = this.progressBar1.Maximum;
				// Disposing here means each WaitDsg runs one animation only, so a new instance is
				// needed every time.
				base.Dispose();
			}));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.progressBarLbl = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			// progressBar1
			//
			this.progressBar1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.progressBar1.Location = new System.Drawing.Point(12, 25);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(128, 23);
			this.progressBar1.TabIndex = 1;
			//
			// progressBarLbl
			//
			this.progressBarLbl.AutoSize = true;
			this.progressBarLbl.Location = new System.Drawing.Point(12, 9);
			this.progressBarLbl.Name = "progressBarLbl";
			this.progressBarLbl.Size = new System.Drawing.Size(35, 13);
			this.progressBarLbl.TabIndex = 2;
			this.progressBarLbl.Text = "label1";
			//
			// WaitDsg
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(152, 60);
			this.Controls.Add(this.progressBarLbl);
			this.Controls.Add(this.progressBar1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WaitDsg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ProgressForm";
			this.Load += new System.EventHandler(this.WaitDsg_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
