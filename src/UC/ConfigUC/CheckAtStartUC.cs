/*
 * Shows three device check boxes tied to the flags in Settings.Instance.Devices.Check: loadData
 * copies the flags into the boxes, and saveData copies the boxes back. Both return false instead
 * of throwing when any access fails, and boxes or flags assigned before the failure keep their new
 * values. resetData does nothing.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace TalsaVo.Src.UC.ConfigUC
{
	public class CheckAtStartUC : UserControl, ILoadSave
	{
		private System.ComponentModel.IContainer components = null;

		private GroupBox groupBox6;
		private CheckBox pedalsChkBox;
		private CheckBox cougarChkBox;
		private CheckBox trackIRChkBox;

		public CheckAtStartUC()
		{
			InitializeComponent();
		}

		public bool loadData()
		{
			try
			{
				trackIRChkBox.Checked = Settings_Launcher.Settings.Instance.Devices.Check.TrackIR;
				cougarChkBox.Checked = Settings_Launcher.Settings.Instance.Devices.Check.Thrustmaster_HOTAS_Cougar;
				pedalsChkBox.Checked = Settings_Launcher.Settings.Instance.Devices.Check.CH_PRO_PEDALS_USB;

				return true;
			}
			catch (Exception e)
			{
				return false;
			}
		}

		public bool saveData()
		{
			try
			{
				Settings_Launcher.Settings.Instance.Devices.Check.TrackIR = trackIRChkBox.Checked;
				Settings_Launcher.Settings.Instance.Devices.Check.Thrustmaster_HOTAS_Cougar = cougarChkBox.Checked;
				Settings_Launcher.Settings.Instance.Devices.Check.CH_PRO_PEDALS_USB = pedalsChkBox.Checked;
				
				return true;
			}
			catch (Exception e)
			{
				return false;
			}
		}

		public void resetData()
		{
		}

		/// <summary>
		/// Returns true without reading the settings again; only loadData refreshes the boxes.
		/// </summary>
		public bool reloadData() 
		{ 
			return true;
		}

		/// <summary>
		/// Libérer les ressources utilisées.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer components are released here; the child controls are disposed by
			// the base class.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox6 = new System.Windows.Forms.GroupBox();

			this.pedalsChkBox = new System.Windows.Forms.CheckBox();
			this.cougarChkBox = new System.Windows.Forms.CheckBox();
			this.trackIRChkBox = new System.Windows.Forms.CheckBox();

			this.groupBox6.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.pedalsChkBox);
			this.groupBox6.Controls.Add(this.cougarChkBox);
			this.groupBox6.Controls.Add(this.trackIRChkBox);
			this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox6.Location = new System.Drawing.Point(0, 0);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(184, 90);
			this.groupBox6.TabIndex = 5;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Check At Start";
			// 
			// pedalsChkBox
			// 
			this.pedalsChkBox.AutoSize = true;
			this.pedalsChkBox.Location = new System.Drawing.Point(15, 65);
			this.pedalsChkBox.Name = "pedalsChkBox";
			this.pedalsChkBox.Size = new System.Drawing.Size(120, 17);
			this.pedalsChkBox.TabIndex = 2;
			this.pedalsChkBox.Text = "CH Pro Pedals USB";
			this.pedalsChkBox.UseVisualStyleBackColor = true;
			// 
			// cougarChkBox
			// 
			this.cougarChkBox.AutoSize = true;
			this.cougarChkBox.Location = new System.Drawing.Point(15, 42);
			this.cougarChkBox.Name = "cougarChkBox";
			this.cougarChkBox.Size = new System.Drawing.Size(164, 17);
			this.cougarChkBox.TabIndex = 1;
			this.cougarChkBox.Text = "Thrustmaster HOTAS Cougar";
			this.cougarChkBox.UseVisualStyleBackColor = true;
			// 
			// trackIRChkBox
			// 
			this.trackIRChkBox.AutoSize = true;
			this.trackIRChkBox.Location = new System.Drawing.Point(15, 19);
			this.trackIRChkBox.Name = "trackIRChkBox";
			this.trackIRChkBox.Size = new System.Drawing.Size(68, 17);
			this.trackIRChkBox.TabIndex = 0;
			this.trackIRChkBox.Text = "Track IR";
			this.trackIRChkBox.UseVisualStyleBackColor = true;
			// 
			// CheckAtStartUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox6);
			this.Name = "CheckAtStartUC";
			this.Size = new System.Drawing.Size(184, 90);
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
