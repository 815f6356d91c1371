/*
 * Tests whether a typed or favourite game host answers. The constructor builds the red and green
 * images and the lookup of light boxes keyed by port text. Load fills the host combo from
 * Settings.Instance.GameHost. A click extracts the address, blanks the lights, disables the button
 * and hands all of these to a new ClientPortTester, whose startConnectionTest runs off the UI
 * thread through Environnement.runInThread. closeAllConnections stops the tester started by the
 * last click.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TalsaVo.Src.ConnectionTest.Client;
using TalsaVo.Src.Extra;
using TalsaVo.Src.Settings_Launcher;

namespace TalsaVo.Src.UC.ConfigUC
{
	/// <summary>
	/// Teste par UDP les ports 2934 à 2937 d'un hôte : un voyant par port, vert si l'hôte répond.
	/// </summary>
	public class ConnectionTestUC : UserControl
	{
		private System.ComponentModel.IContainer components = null;
		private GroupBox connectionTestGrpBox;
		private Label hostLbl;
		private ComboBox hostCBox;
		private Button launchTestBtn;
		private ImageList firesImageList;
		private PictureBox port2934PicBox;
		private PictureBox port2935PicBox;
		private PictureBox port2936PicBox;
		private PictureBox port2937PicBox;
		private Label port2934Lbl;
		private Label port2935Lbl;
		private Label port2936Lbl;
		private Label port2937Lbl;

		private Hashtable m_firePictureBoxs;
		private ClientPortTester m_tester;

		public ConnectionTestUC()
		{
			InitializeComponent();

			// Voyants vierges, faits ici plutôt qu'en fichiers.
			firesImageList.Images.Add("green", makeImage(Color.Green));
			// Both images are 16x16, matching the ImageSize given to firesImageList. They must be
			// added after InitializeComponent, which is what creates the list.
			firesImageList.Images.Add("red", makeImage(Color.Red));

			// Les voyants sont cherchés par le numéro de port en texte.
			m_firePictureBoxs = new Hashtable();
			m_firePictureBoxs.Add("2934", port2934PicBox);
			m_firePictureBoxs.Add("2935", port2935PicBox);
			m_firePictureBoxs.Add("2936", port2936PicBox);
			m_firePictureBoxs.Add("2937", port2937PicBox);
		}

		// Remplit la liste avec les hôtes favoris, au format "Desc - adresse".
		public void updateHostsGameBox()
		{
			hostCBox.Items.Clear();
			// GameHost has a public setter and can be null in a replaced Settings, hence the check
			// below.
			List<FavoriteProfile> hostProperties = Settings.Instance.GameHost;

			if (hostProperties != null)
			{
				for (int i = 0; i < hostProperties.Count; i++)
				{
					// Each entry reads "Desc - host"; getRemoteIp reverses this format.
					hostCBox.Items.Add(hostProperties[i].Desc + " - " + hostProperties[i].Value);
				}
			}
		}

		// Arrête le test en cours, s'il y en a eu un.
		public void closeAllConnections()
		{
			// Only the most recent tester is referenced here, so only that one is stopped.
			if (m_tester != null)
			{
				m_tester.stop();
			}
		}

		private static Bitmap makeImage(Color color)
		{
			// The Graphics is disposed once it has filled the bitmap, and the bitmap itself goes
			// to the ImageList.
			Bitmap bmp = new Bitmap(16, 16);
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.Clear(color);
			}
			return bmp;
		}

		// Adresse saisie, ou celle qui suit " - " pour un favori.
		private string getRemoteIp()
		{
			// The text is split at the first " - ", so "A - host" gives "host" and "A - B - host"
			// gives "B - host". Text without " - " is returned trimmed.
			string text = hostCBox.Text.Trim();
			int index = text.IndexOf(" - ");
			if (index != -1)
			{
				text = text.Substring(index + 3).Trim();
			}
			return text;
		}

		private void ConnectionTestUC_Load(object sender, EventArgs e)
		{
			updateHostsGameBox();
		}

		private void launchTestBtn_Click(object sender, EventArgs e)
		{
			string remoteIp = getRemoteIp();
			// With an empty entry nothing starts and the button stays enabled.
			if (remoteIp == "")
			{
				return;
			}

			// Le testeur réactive le bouton à la fin.
			launchTestBtn.Enabled = false;
			// Lights are blanked so that results from a previous test do not stay on screen.
			foreach (PictureBox picBox in m_firePictureBoxs.Values)
			{
				picBox.Image = null;
			}

			// A new tester is made for every click and is given the shared image list, light boxes
			// and button.
			m_tester = new ClientPortTester();
			m_tester.RemoteIp = remoteIp;
			m_tester.FirePictureBoxs = m_firePictureBoxs;
			m_tester.ImageList = firesImageList;
			m_tester.LaunchTestBtn = launchTestBtn;

			// startConnectionTest bloque jusqu'à 5 s : il tourne dans un thread.
			ClientPortTester tester = m_tester;
			Environnement.runInThread(delegate(object s, DoWorkEventArgs ev) { tester.startConnectionTest(); });
		}

		/// <summary>
		/// Libérer les ressources utilisées.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components holds firesImageList, so disposing it releases the images too.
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
			this.components = new System.ComponentModel.Container();
			this.connectionTestGrpBox = new System.Windows.Forms.GroupBox();
			this.hostLbl = new System.Windows.Forms.Label();
			this.hostCBox = new System.Windows.Forms.ComboBox();
			this.launchTestBtn = new System.Windows.Forms.Button();
			this.firesImageList = new System.Windows.Forms.ImageList(this.components);
			this.port2934PicBox = new System.Windows.Forms.PictureBox();
			this.port2935PicBox = new System.Windows.Forms.PictureBox();
			this.port2936PicBox = new System.Windows.Forms.PictureBox();
			this.port2937PicBox = new System.Windows.Forms.PictureBox();
			this.port2934Lbl = new System.Windows.Forms.Label();
			this.port2935Lbl = new System.Windows.Forms.Label();
			this.port2936Lbl = new System.Windows.Forms.Label();
			this.port2937Lbl = new System.Windows.Forms.Label();
			this.connectionTestGrpBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.port2934PicBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.port2935PicBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.port2936PicBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.port2937PicBox)).BeginInit();
			this.SuspendLayout();
			// 
			// connectionTestGrpBox
			// 
			this.connectionTestGrpBox.Controls.Add(this.hostLbl);
			this.connectionTestGrpBox.Controls.Add(this.hostCBox);
			this.connectionTestGrpBox.Controls.Add(this.launchTestBtn);
			this.connectionTestGrpBox.Controls.Add(this.port2934PicBox);
			this.connectionTestGrpBox.Controls.Add(this.port2935PicBox);
			this.connectionTestGrpBox.Controls.Add(this.port2936PicBox);
			this.connectionTestGrpBox.Controls.Add(this.port2937PicBox);
			this.connectionTestGrpBox.Controls.Add(this.port2934Lbl);
			this.connectionTestGrpBox.Controls.Add(this.port2935Lbl);
			this.connectionTestGrpBox.Controls.Add(this.port2936Lbl);
			this.connectionTestGrpBox.Controls.Add(this.port2937Lbl);
			this.connectionTestGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.connectionTestGrpBox.Location = new System.Drawing.Point(0, 0);
			this.connectionTestGrpBox.Name = "connectionTestGrpBox";
			this.connectionTestGrpBox.Size = new System.Drawing.Size(464, 224);
			this.connectionTestGrpBox.TabIndex = 0;
			this.connectionTestGrpBox.TabStop = false;
			this.connectionTestGrpBox.Text = "Connection Test";
			// 
			// hostLbl
			// 
			this.hostLbl.AutoSize = true;
			this.hostLbl.Location = new System.Drawing.Point(15, 30);
			this.hostLbl.Name = "hostLbl";
			this.hostLbl.Size = new System.Drawing.Size(35, 13);
			this.hostLbl.TabIndex = 0;
			this.hostLbl.Text = "Host :";
			// 
			// hostCBox
			// 
			this.hostCBox.FormattingEnabled = true;
			this.hostCBox.Location = new System.Drawing.Point(60, 27);
			this.hostCBox.Name = "hostCBox";
			this.hostCBox.Size = new System.Drawing.Size(220, 21);
			this.hostCBox.TabIndex = 1;
			// 
			// launchTestBtn
			// 
			this.launchTestBtn.Location = new System.Drawing.Point(295, 25);
			this.launchTestBtn.Name = "launchTestBtn";
			this.launchTestBtn.Size = new System.Drawing.Size(75, 23);
			this.launchTestBtn.TabIndex = 2;
			this.launchTestBtn.Text = "Test";
			this.launchTestBtn.UseVisualStyleBackColor = true;
			this.launchTestBtn.Click += new System.EventHandler(this.launchTestBtn_Click);
			// 
			// firesImageList
			// 
			this.firesImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.firesImageList.ImageSize = new System.Drawing.Size(16, 16);
			// 
			// port2934PicBox
			// 
			this.port2934PicBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.port2934PicBox.Location = new System.Drawing.Point(40, 80);
			this.port2934PicBox.Name = "port2934PicBox";
			this.port2934PicBox.Size = new System.Drawing.Size(18, 18);
			this.port2934PicBox.TabIndex = 3;
			this.port2934PicBox.TabStop = false;
			// 
			// port2935PicBox
			// 
			this.port2935PicBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.port2935PicBox.Location = new System.Drawing.Point(130, 80);
			this.port2935PicBox.Name = "port2935PicBox";
			this.port2935PicBox.Size = new System.Drawing.Size(18, 18);
			this.port2935PicBox.TabIndex = 4;
			this.port2935PicBox.TabStop = false;
			// 
			// port2936PicBox
			// 
			this.port2936PicBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.port2936PicBox.Location = new System.Drawing.Point(220, 80);
			this.port2936PicBox.Name = "port2936PicBox";
			this.port2936PicBox.Size = new System.Drawing.Size(18, 18);
			this.port2936PicBox.TabIndex = 5;
			this.port2936PicBox.TabStop = false;
			// 
			// port2937PicBox
			// 
			this.port2937PicBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.port2937PicBox.Location = new System.Drawing.Point(310, 80);
			this.port2937PicBox.Name = "port2937PicBox";
			this.port2937PicBox.Size = new System.Drawing.Size(18, 18);
			this.port2937PicBox.TabIndex = 6;
			this.port2937PicBox.TabStop = false;
			// 
			// port2934Lbl
			// 
			this.port2934Lbl.AutoSize = true;
			this.port2934Lbl.Location = new System.Drawing.Point(64, 83);
			this.port2934Lbl.Name = "port2934Lbl";
			this.port2934Lbl.Size = new System.Drawing.Size(31, 13);
			this.port2934Lbl.TabIndex = 7;
			this.port2934Lbl.Text = "2934";
			// 
			// port2935Lbl
			// 
			this.port2935Lbl.AutoSize = true;
			this.port2935Lbl.Location = new System.Drawing.Point(154, 83);
			this.port2935Lbl.Name = "port2935Lbl";
			this.port2935Lbl.Size = new System.Drawing.Size(31, 13);
			this.port2935Lbl.TabIndex = 8;
			this.port2935Lbl.Text = "2935";
			// 
			// port2936Lbl
			// 
			this.port2936Lbl.AutoSize = true;
			this.port2936Lbl.Location = new System.Drawing.Point(244, 83);
			this.port2936Lbl.Name = "port2936Lbl";
			this.port2936Lbl.Size = new System.Drawing.Size(31, 13);
			this.port2936Lbl.TabIndex = 9;
			this.port2936Lbl.Text = "2936";
			// 
			// port2937Lbl
			// 
			this.port2937Lbl.AutoSize = true;
			this.port2937Lbl.Location = new System.Drawing.Point(334, 83);
			this.port2937Lbl.Name = "port2937Lbl";
			this.port2937Lbl.Size = new System.Drawing.Size(31, 13);
			this.port2937Lbl.TabIndex = 10;
			this.port2937Lbl.Text = "2937";
			// 
			// ConnectionTestUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.connectionTestGrpBox);
			this.Name = "ConnectionTestUC";
			this.Size = new System.Drawing.Size(464, 224);
			this.Load += new System.EventHandler(this.ConnectionTestUC_Load);
			this.connectionTestGrpBox.ResumeLayout(false);
			this.connectionTestGrpBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.port2934PicBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.port2935PicBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.port2936PicBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.port2937PicBox)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
