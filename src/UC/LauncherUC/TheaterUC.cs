/*
 * Lets the user pick a theater from a combo box filled from Theaters.Instance. loadData shows the
 * current theater's name and adds each Theater whose name is not empty, in the order of
 * SortedTheatersNameList. saveData writes the selection back to Theaters.Instance.CurrentTheater,
 * logs any exception and always returns true. reloadData clears the items before loading them
 * again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using TalsaVo.Src.Extra;
using TalsaVo.Src.Crash;

namespace TalsaVo.Src.UC.LauncherUC
{
	public class TheaterUC : UserControl, ILoadSave
	{
		private System.ComponentModel.IContainer components = null;
		private GroupBox theatersGrpBox;
		private Label theaterChoiceLbl;
		public ComboBox ui_listTheaterComboBox;

		public TheaterUC()
		{
			InitializeComponent();
		}

		public ComboBox ListTheaterComboBox
		{
			get
			{
				return ui_listTheaterComboBox;
			}
		}

		private void setTheater()
		{
			// If only the first test passes, SelectedItem is null, and CurrentTheater is set to
			// null.
			if (ui_listTheaterComboBox.Items.Contains(ui_listTheaterComboBox.Text) ||
					ui_listTheaterComboBox.SelectedItem != null)
			{
				Theaters.Instance.CurrentTheater = (Theater)ui_listTheaterComboBox.SelectedItem;
			}
		}

		public bool loadData()
		{
			Theater currentTheater = Theaters.Instance.CurrentTheater;
			if (currentTheater != null)
			{
				// The text is set before any items exist, so the box shows the name without an
				// item being selected.
				ui_listTheaterComboBox.Text = Theaters.Instance.CurrentTheater.Name;
			}

			List<string> theaterNames = Theaters.Instance.SortedTheatersNameList;
			for (int i = 0; i < theaterNames.Count; i++)
			{
				Theater theater = Theaters.Instance.getTheaterFromName(theaterNames[i]);
				if (theater != null && !theater.Name.Equals(""))
				{
					// Items are appended without clearing, so calling loadData twice without
					// resetData lists each theater twice.
					ui_listTheaterComboBox.Items.Add(theater);
				}
			}
			return true;
		}

		public bool saveData()
		{
			try
			{
				setTheater();
			}
			catch (Exception e)
			{
				Crash.Crash.writeToErrLog(e);
			}
			return true;
		}

		public void resetData()
		{
			ui_listTheaterComboBox.Items.Clear();
		}

		public bool reloadData()
		{
			resetData();
			loadData();
			return true;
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
			this.theatersGrpBox = new System.Windows.Forms.GroupBox();
			this.theaterChoiceLbl = new System.Windows.Forms.Label();
			this.ui_listTheaterComboBox = new System.Windows.Forms.ComboBox();
			this.theatersGrpBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// theatersGrpBox
			// 
			this.theatersGrpBox.Controls.Add(this.theaterChoiceLbl);
			this.theatersGrpBox.Controls.Add(this.ui_listTheaterComboBox);
			this.theatersGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.theatersGrpBox.ForeColor = System.Drawing.Color.Black;
			this.theatersGrpBox.Location = new System.Drawing.Point(0, 0);
			this.theatersGrpBox.Name = "theatersGrpBox";
			this.theatersGrpBox.Size = new System.Drawing.Size(369, 49);
			this.theatersGrpBox.TabIndex = 59;
			this.theatersGrpBox.TabStop = false;
			this.theatersGrpBox.Text = "Theaters";
			// 
			// theaterChoiceLbl
			// 
			this.theaterChoiceLbl.AutoSize = true;
			this.theaterChoiceLbl.Location = new System.Drawing.Point(6, 22);
			this.theaterChoiceLbl.Name = "theaterChoiceLbl";
			this.theaterChoiceLbl.Size = new System.Drawing.Size(108, 13);
			this.theaterChoiceLbl.TabIndex = 48;
			this.theaterChoiceLbl.Text = "Choose your theater :";
			// 
			// ui_listTheaterComboBox
			// 
			this.ui_listTheaterComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.ui_listTheaterComboBox.FormattingEnabled = true;
			this.ui_listTheaterComboBox.Location = new System.Drawing.Point(137, 19);
			this.ui_listTheaterComboBox.Name = "listTheaterComboBox";
			this.ui_listTheaterComboBox.Size = new System.Drawing.Size(226, 21);
			this.ui_listTheaterComboBox.TabIndex = 47;
			// 
			// TheaterUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.theatersGrpBox);
			this.Name = "TheaterUC";
			this.Size = new System.Drawing.Size(369, 49);
			this.theatersGrpBox.ResumeLayout(false);
			this.theatersGrpBox.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
