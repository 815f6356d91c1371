using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using TalsaVo.Src.Extra;

namespace TalsaVo.Src.UC.DTCUC.COMMS
{
	/// <summary>
	/// Choix de la base de départ. La liste vient du fichier "airbases.txt" du dossier campagne
	/// du théâtre courant : une base par ligne "Nom;freq1;freq2;...", '#' pour un commentaire.
	/// Les fréquences sont au format de l'ini pilote (kHz sur 6 chiffres, ex. "251100").
	/// Rien n'est sauvegardé : le choix sert seulement à remplir les presets UHF.
	/// </summary>
	public class ABsDepartureUC : UserControl, ILoadSave
	{
		public const string AIRBASES_FILE_NAME = "airbases.txt";

		private System.ComponentModel.IContainer components = null;
		private Label ui_departureLbl;
		private ComboBox ui_airbasesCBox;

		/// <summary>
		/// Levé quand l'utilisateur choisit une base ; SelectedFreqs donne alors ses fréquences.
		/// </summary>
		public event EventHandler AirbaseSelected;

		public ABsDepartureUC()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Fréquences de la base choisie, dans l'ordre du fichier ; vide si aucune base choisie.
		/// </summary>
		public string[] SelectedFreqs
		{
			get
			{
				Airbase ab = ui_airbasesCBox.SelectedItem as Airbase;
				return (ab != null) ? ab.Freqs : new string[0];
			}
		}

		private void airbasesCBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Le combo n'est jamais sélectionné par le code, seulement vidé (index -1).
			if (ui_airbasesCBox.SelectedIndex < 0)
				return;

			if (AirbaseSelected != null)
				AirbaseSelected(this, EventArgs.Empty);
		}

		private static List<Airbase> readAirbases(string filePath)
		{
			List<Airbase> airbases = new List<Airbase>();
			if (!File.Exists(filePath))
				return airbases;

			foreach (string rawLine in File.ReadAllLines(filePath))
			{
				string line = rawLine.Trim();
				if (line == "" || line.StartsWith("#"))
					continue;

				string[] parts = line.Split(';');
				Airbase ab = new Airbase();
				ab.Name = parts[0].Trim();
				if (ab.Name == "")
					continue;

				List<string> freqs = new List<string>();
				for (int i = 1; i < parts.Length; i++)
				{
					string freq = parts[i].Trim();
					if (freq != "")
						freqs.Add(freq);
				}
				ab.Freqs = freqs.ToArray();
				airbases.Add(ab);
			}
			return airbases;
		}

		#region ILoadSave
		public bool loadData()
		{
			try
			{
				string filePath = Path.Combine(Path.Combine(Falcon.Instance.FalconDir, Theaters.Instance.CampaignDir), AIRBASES_FILE_NAME);
				foreach (Airbase ab in readAirbases(filePath))
					ui_airbasesCBox.Items.Add(ab);
			}
			catch (Exception e)
			{
				Crash.Crash.writeToErrLog(e);
				return false;
			}
			return true;
		}

		public bool saveData()
		{
			return true;
		}

		public void resetData()
		{
			ui_airbasesCBox.Items.Clear();
		}

		/// <summary>
		/// Appelé après chaque sauvegarde, le théâtre (donc le dossier campagne) ayant pu changer.
		/// </summary>
		public bool reloadData()
		{
			resetData();
			return loadData();
		}
		#endregion

		private class Airbase
		{
			public string Name = "";
			public string[] Freqs = new string[0];

			public override string ToString()
			{
				return Name;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur de composants

		private void InitializeComponent()
		{
			this.ui_departureLbl = new System.Windows.Forms.Label();
			this.ui_airbasesCBox = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// ui_departureLbl
			// 
			this.ui_departureLbl.AutoSize = true;
			this.ui_departureLbl.Location = new System.Drawing.Point(0, 4);
			this.ui_departureLbl.Name = "ui_departureLbl";
			this.ui_departureLbl.Size = new System.Drawing.Size(80, 13);
			this.ui_departureLbl.TabIndex = 0;
			this.ui_departureLbl.Text = "Departure AB :";
			// 
			// ui_airbasesCBox
			// 
			this.ui_airbasesCBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.ui_airbasesCBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ui_airbasesCBox.FormattingEnabled = true;
			this.ui_airbasesCBox.Location = new System.Drawing.Point(85, 0);
			this.ui_airbasesCBox.Name = "ui_airbasesCBox";
			this.ui_airbasesCBox.Size = new System.Drawing.Size(176, 21);
			this.ui_airbasesCBox.TabIndex = 1;
			this.ui_airbasesCBox.SelectedIndexChanged += new System.EventHandler(this.airbasesCBox_SelectedIndexChanged);
			// 
			// ABsDepartureUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ui_departureLbl);
			this.Controls.Add(this.ui_airbasesCBox);
			this.Name = "ABsDepartureUC";
			this.Size = new System.Drawing.Size(261, 21);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
