/*
 * Shows, for each of three input devices, whether it is set to be checked and, if so, whether it
 * is connected. It also shows the Cougar's current profile. loadData builds new device objects
 * each time and passes each one to showState, which sets the text and colour of its label. Only a
 * connected Cougar has its profile read. The Cougar and TrackIR properties return the objects from
 * the last load, creating one if none exists yet, and saveData stores nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TalsaVo.Src.Devices;

namespace TalsaVo.Src.UC.LauncherUC
{
	/// <summary>
	/// Affiche si les périphériques à vérifier au démarrage sont branchés, et le profil du Cougar.
	/// </summary>
	public class InfoPeriphsUC : UserControl, ILoadSave
	{
		private System.ComponentModel.IContainer components = null;
		private GroupBox devicesGrpBox;
		private Label trackIRLbl;
		private Label trackIRStateLbl;
		private Label cougarLbl;
		private Label cougarStateLbl;
		private Label cougarProfilLbl;
		private Label pedalsLbl;
		private Label pedalsStateLbl;

		private TrackIR m_trackIR;
		private Cougar m_cougar;
		private CHProPedals m_pedals;

		public InfoPeriphsUC()
		{
			InitializeComponent();
		}

		#region Properties
		// Créés à la demande si loadData n'a pas tourné.
		public Cougar Cougar
		{
			get
			{
				// Because loadData replaces this field, a reference obtained earlier may point to
				// an older object than the one shown.
				if (m_cougar == null)
					m_cougar = new Cougar();
				return m_cougar;
			}
		}

		public TrackIR TrackIR
		{
			get
			{
				if (m_trackIR == null)
					m_trackIR = new TrackIR();
				return m_trackIR;
			}
		}
		#endregion

		#region ILoadSave
		/// <summary>
		/// Recrée les périphériques, pour prendre les réglages "Check at start" en cours.
		/// </summary>
		public bool loadData()
		{
			m_trackIR = new TrackIR();
			m_cougar = new Cougar();
			m_pedals = new CHProPedals();

			showState(m_trackIR, trackIRStateLbl);
			bool cougarLinked = showState(m_cougar, cougarStateLbl);
			showState(m_pedals, pedalsStateLbl);

			// Le profil n'est lu que pour un Cougar branché.
			cougarProfilLbl.Text = "";
			if (cougarLinked)
			{
				try
				{
					cougarProfilLbl.Text = "Profile : " + m_cougar.CurrentProfil;
				}
				catch (Exception)
				{
				}
			}
			return true;
		}

		public bool saveData()
		{
			return true;
		}

		public void resetData()
		{
			trackIRStateLbl.Text = "";
			cougarStateLbl.Text = "";
			cougarProfilLbl.Text = "";
			pedalsStateLbl.Text = "";
		}

		public bool reloadData()
		{
			// Clears only the labels; the device objects are recreated by loadData.
			resetData();
			return loadData();
		}
		#endregion

		// Affiche l'état du périphérique dans stateLbl ; renvoie vrai s'il est branché.
		private bool showState(Device device, Label stateLbl)
		{
			// There are three outcomes: gray "Not checked", green "Linked" or red "Not linked".
			// Only "Linked" returns true, so a device that is not checked counts as unlinked and
			// the Cougar profile is then skipped.
			if (!device.HasToCheck)
			{
				stateLbl.Text = "Not checked";
				stateLbl.ForeColor = Color.Gray;
				return false;
			}
			if (device.checkPeriphLinked())
			{
				stateLbl.Text = "Linked";
				stateLbl.ForeColor = Color.Green;
				return true;
			}
			stateLbl.Text = "Not linked";
			stateLbl.ForeColor = Color.Red;
			return false;
		}

		/// <summary>
		/// Libérer les ressources utilisées.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur de composants

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			this.devicesGrpBox = new System.Windows.Forms.GroupBox();
			this.trackIRLbl = new System.Windows.Forms.Label();
			this.trackIRStateLbl = new System.Windows.Forms.Label();
			this.cougarLbl = new System.Windows.Forms.Label();
			this.cougarStateLbl = new System.Windows.Forms.Label();
			this.cougarProfilLbl = new System.Windows.Forms.Label();
			this.pedalsLbl = new System.Windows.Forms.Label();
			this.pedalsStateLbl = new System.Windows.Forms.Label();
			this.devicesGrpBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// devicesGrpBox
			// 
			this.devicesGrpBox.Controls.Add(this.trackIRLbl);
			this.devicesGrpBox.Controls.Add(this.trackIRStateLbl);
			this.devicesGrpBox.Controls.Add(this.cougarLbl);
			this.devicesGrpBox.Controls.Add(this.cougarStateLbl);
			this.devicesGrpBox.Controls.Add(this.cougarProfilLbl);
			this.devicesGrpBox.Controls.Add(this.pedalsLbl);
			this.devicesGrpBox.Controls.Add(this.pedalsStateLbl);
			this.devicesGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.devicesGrpBox.Location = new System.Drawing.Point(0, 0);
			this.devicesGrpBox.Name = "devicesGrpBox";
			this.devicesGrpBox.Size = new System.Drawing.Size(207, 134);
			this.devicesGrpBox.TabIndex = 0;
			this.devicesGrpBox.TabStop = false;
			this.devicesGrpBox.Text = "Devices";
			// 
			// trackIRLbl
			// 
			this.trackIRLbl.AutoSize = true;
			this.trackIRLbl.Location = new System.Drawing.Point(6, 22);
			this.trackIRLbl.Name = "trackIRLbl";
			this.trackIRLbl.Size = new System.Drawing.Size(50, 13);
			this.trackIRLbl.TabIndex = 0;
			this.trackIRLbl.Text = "Track IR :";
			// 
			// trackIRStateLbl
			// 
			this.trackIRStateLbl.AutoSize = true;
			this.trackIRStateLbl.Location = new System.Drawing.Point(120, 22);
			this.trackIRStateLbl.Name = "trackIRStateLbl";
			this.trackIRStateLbl.Size = new System.Drawing.Size(0, 13);
			this.trackIRStateLbl.TabIndex = 1;
			// 
			// cougarLbl
			// 
			this.cougarLbl.AutoSize = true;
			this.cougarLbl.Location = new System.Drawing.Point(6, 46);
			this.cougarLbl.Name = "cougarLbl";
			this.cougarLbl.Size = new System.Drawing.Size(86, 13);
			this.cougarLbl.TabIndex = 2;
			this.cougarLbl.Text = "HOTAS Cougar :";
			// 
			// cougarStateLbl
			// 
			this.cougarStateLbl.AutoSize = true;
			this.cougarStateLbl.Location = new System.Drawing.Point(120, 46);
			this.cougarStateLbl.Name = "cougarStateLbl";
			this.cougarStateLbl.Size = new System.Drawing.Size(0, 13);
			this.cougarStateLbl.TabIndex = 3;
			// 
			// cougarProfilLbl
			// 
			this.cougarProfilLbl.AutoEllipsis = true;
			this.cougarProfilLbl.Location = new System.Drawing.Point(18, 66);
			this.cougarProfilLbl.Name = "cougarProfilLbl";
			this.cougarProfilLbl.Size = new System.Drawing.Size(183, 13);
			this.cougarProfilLbl.TabIndex = 4;
			// 
			// pedalsLbl
			// 
			this.pedalsLbl.AutoSize = true;
			this.pedalsLbl.Location = new System.Drawing.Point(6, 90);
			this.pedalsLbl.Name = "pedalsLbl";
			this.pedalsLbl.Size = new System.Drawing.Size(77, 13);
			this.pedalsLbl.TabIndex = 5;
			this.pedalsLbl.Text = "CH Pro Pedals :";
			// 
			// pedalsStateLbl
			// 
			this.pedalsStateLbl.AutoSize = true;
			this.pedalsStateLbl.Location = new System.Drawing.Point(120, 90);
			this.pedalsStateLbl.Name = "pedalsStateLbl";
			this.pedalsStateLbl.Size = new System.Drawing.Size(0, 13);
			this.pedalsStateLbl.TabIndex = 6;
			// 
			// InfoPeriphsUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.devicesGrpBox);
			this.Name = "InfoPeriphsUC";
			this.Size = new System.Drawing.Size(207, 134);
			this.devicesGrpBox.ResumeLayout(false);
			this.devicesGrpBox.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
