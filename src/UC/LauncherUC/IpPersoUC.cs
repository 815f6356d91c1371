using System;
using System.ComponentModel;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;

using TalsaVo.Src.Extra;
using TalsaVo.Src.Handlers;

namespace TalsaVo.Src.UC.LauncherUC
{
	/// <summary>
	/// Affiche l'IP de cette machine, trouvée dans un thread au chargement, et l'ajoute à la ligne
	/// de commande quand le pilote coche la case.
	/// </summary>
	public class IpPersoUC : UserControl, ILoadSave
	{
		private System.ComponentModel.IContainer components = null;
		private GroupBox ipGrpBox;
		private TextBox ipTxtBox;
		private CheckBox addToCmdLineChkBox;

		private bool m_checkIP = true;

		/// <summary>
		/// Levé quand l'IP est trouvée ou quand la case change ; la ligne de commande est à refaire.
		/// </summary>
		public event MyHandlers.VoidHandler IPFound;

		public IpPersoUC()
		{
			InitializeComponent();
		}

		#region Properties
		public string IP
		{
			get { return ipTxtBox.Text; }
			set { ipTxtBox.Text = value; }
		}

		/// <summary>
		/// Début de la ligne de commande : vide tant que la case n'est pas cochée.
		/// </summary>
		public string ParamIP
		{
			get
			{
				if (addToCmdLineChkBox.Checked)
					return " -ip " + IP;
				return "";
			}
		}

		public bool CheckIP
		{
			set { m_checkIP = value; }
		}
		#endregion

		#region ILoadSave
		public bool loadData()
		{
			if (m_checkIP)
			{
				Environnement.runInThread(w_findIP);
			}
			return true;
		}

		/// <summary>
		/// Rien n'est enregistré : l'IP est trouvée à chaque chargement et la case reste au panneau.
		/// </summary>
		public bool saveData()
		{
			return true;
		}

		public void resetData()
		{
			IP = "0.0.0.0";
		}

		/// <summary>
		/// Sans CheckIP, l'IP déjà trouvée est gardée.
		/// </summary>
		public bool reloadData()
		{
			if (m_checkIP)
			{
				resetData();
			}
			return loadData();
		}
		#endregion

		// Première adresse IPv4 d'une interface active qui n'est pas le loopback ; "0.0.0.0" sinon.
		private string findLocalIP()
		{
			foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
			{
				if (ni.OperationalStatus != OperationalStatus.Up || ni.NetworkInterfaceType == NetworkInterfaceType.Loopback)
					continue;

				foreach (UnicastIPAddressInformation addr in ni.GetIPProperties().UnicastAddresses)
				{
					if (addr.Address.AddressFamily == AddressFamily.InterNetwork && !System.Net.IPAddress.IsLoopback(addr.Address))
						return addr.Address.ToString();
				}
			}
			return "0.0.0.0";
		}

		private void w_findIP(object sender, DoWorkEventArgs e)
		{
			try
			{
				changeIP(findLocalIP());
			}
			catch (Exception)
			{
				// Le contrôle peut avoir été détruit entre-temps (jeu lancé) : l'IP reste "0.0.0.0".
			}
		}

		// Met à jour l'affichage sur le thread de l'interface puis lève IPFound.
		private void changeIP(string ip)
		{
			if (ipTxtBox.InvokeRequired)
			{
				MyHandlers.StringHandler d = new MyHandlers.StringHandler(changeIP);
				ipTxtBox.Invoke(d, new object[] { ip });
			}
			else
			{
				IP = ip;
				raiseIPFound();
			}
		}

		private void raiseIPFound()
		{
			if (IPFound != null)
				IPFound();
		}

		private void addToCmdLineChkBox_CheckedChanged(object sender, EventArgs e)
		{
			raiseIPFound();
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
			this.ipGrpBox = new System.Windows.Forms.GroupBox();
			this.ipTxtBox = new System.Windows.Forms.TextBox();
			this.addToCmdLineChkBox = new System.Windows.Forms.CheckBox();
			this.ipGrpBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// ipGrpBox
			// 
			this.ipGrpBox.Controls.Add(this.ipTxtBox);
			this.ipGrpBox.Controls.Add(this.addToCmdLineChkBox);
			this.ipGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ipGrpBox.Location = new System.Drawing.Point(0, 0);
			this.ipGrpBox.Name = "ipGrpBox";
			this.ipGrpBox.Size = new System.Drawing.Size(191, 48);
			this.ipGrpBox.TabIndex = 0;
			this.ipGrpBox.TabStop = false;
			this.ipGrpBox.Text = "Your IP";
			// 
			// ipTxtBox
			// 
			this.ipTxtBox.Location = new System.Drawing.Point(6, 19);
			this.ipTxtBox.Name = "ipTxtBox";
			this.ipTxtBox.ReadOnly = true;
			this.ipTxtBox.Size = new System.Drawing.Size(95, 20);
			this.ipTxtBox.TabIndex = 0;
			this.ipTxtBox.Text = "0.0.0.0";
			// 
			// addToCmdLineChkBox
			// 
			this.addToCmdLineChkBox.AutoSize = true;
			this.addToCmdLineChkBox.Location = new System.Drawing.Point(107, 21);
			this.addToCmdLineChkBox.Name = "addToCmdLineChkBox";
			this.addToCmdLineChkBox.Size = new System.Drawing.Size(80, 17);
			this.addToCmdLineChkBox.TabIndex = 1;
			this.addToCmdLineChkBox.Text = "Add to line";
			this.addToCmdLineChkBox.UseVisualStyleBackColor = true;
			this.addToCmdLineChkBox.CheckedChanged += new System.EventHandler(this.addToCmdLineChkBox_CheckedChanged);
			// 
			// IpPersoUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ipGrpBox);
			this.Name = "IpPersoUC";
			this.Size = new System.Drawing.Size(191, 48);
			this.ipGrpBox.ResumeLayout(false);
			this.ipGrpBox.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
