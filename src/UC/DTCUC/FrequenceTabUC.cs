/*
 * Edits the 20 radio presets of one radio in the pilot ini file through a two-column grid. The
 * constructor creates one CommsFreq tracker and one grid row per preset, so row i, m_freqs[i] and
 * key suffix i+1 always refer to the same preset. loadData copies each ini value into its tracker
 * and its cell. saveData copies the trimmed cell text back into the trackers and writes only the
 * ones flagged as changed. Picking an airbase in the linked departure control changes only the
 * grid, so those values reach the ini on the next save.
 */
using System;
using System.Windows.Forms;
using TalsaVo.Src.AccessFile;
using TalsaVo.Src.DTC.COMMS;
using TalsaVo.Src.Extra;
using TalsaVo.Src.UC.DTCUC.COMMS;

namespace TalsaVo.Src.UC.DTCUC
{
	/// <summary>
	/// Presets d'une radio (UHF ou VHF), lus et écrits dans l'ini pilote :
	/// section [COMMS], clés FreqNameConfig + "Freq" + n (ex. Comm1Freq1..Comm1Freq20).
	/// Seuls les presets modifiés sont réécrits.
	/// </summary>
	public class FrequenceTabUC : UserControl, ILoadSave
	{
		public const string SECTION = "COMMS";
		/// <summary>
		/// Sets both the grid row count and the length of m_freqs, and so also the highest key
		/// number read or written.
		/// </summary>
		public const int NB_PRESETS = 20;

		private const int COL_NUM = 0;
		private const int COL_FREQ = 1;

		private System.ComponentModel.IContainer components = null;
		private GroupBox ui_freqGrpBox;
		private DataGridView ui_freqGridView;
		private DataGridViewTextBoxColumn ui_numCol;
		private DataGridViewTextBoxColumn ui_freqCol;

		private string m_freqNameConfig = "";
		private string m_freqType = "";
		/// <summary>
		/// Holds the value last loaded or saved for each preset; saveData compares the grid against
		/// it.
		/// </summary>
		private CommsFreq[] m_freqs = new CommsFreq[NB_PRESETS];
		private ABsDepartureUC m_aBsDepartureUC;

		public FrequenceTabUC()
		{
			InitializeComponent();

			for (int i = 0; i < NB_PRESETS; i++)
			{
				m_freqs[i] = new CommsFreq();
				// Row i shows the label i+1, the same number getKey puts in the ini key.
				ui_freqGridView.Rows.Add((i + 1).ToString(), "");
			}
		}

		/// <summary>
		/// Préfixe des clés dans l'ini pilote : "Comm1" pour l'UHF, "Comm2" pour la VHF.
		/// </summary>
		public string FreqNameConfig
		{
			get { return m_freqNameConfig; }
			set { m_freqNameConfig = value; }
		}

		public string FreqType
		{
			get { return m_freqType; }
			set
			{
				m_freqType = value;
				ui_freqCol.HeaderText = value + " Freq";
			}
		}

		public string FreqGrpBoxText
		{
			get { return ui_freqGrpBox.Text; }
			set { ui_freqGrpBox.Text = value; }
		}

		/// <summary>
		/// Le choix d'une base de départ remplit les presets 1..n avec ses fréquences.
		/// </summary>
		public ABsDepartureUC ABsDepartureUC
		{
			set
			{
				// Detaching the old control before attaching the new one means a replaced control
				// stops filling this grid, and assigning the same instance twice still leaves only
				// one handler.
				if (m_aBsDepartureUC != null)
					m_aBsDepartureUC.AirbaseSelected -= aBsDepartureUC_AirbaseSelected;
				m_aBsDepartureUC = value;
				if (m_aBsDepartureUC != null)
					m_aBsDepartureUC.AirbaseSelected += aBsDepartureUC_AirbaseSelected;
			}
		}

		private void aBsDepartureUC_AirbaseSelected(object sender, EventArgs e)
		{
			string[] freqs = m_aBsDepartureUC.SelectedFreqs;
			// Commits any pending cell edit before the cells are overwritten.
			ui_freqGridView.EndEdit();
			// Bounded by both lengths: a base with 3 frequencies fills rows 0 to 2 and leaves rows
			// 3 to 19 unchanged, and any beyond 20 are ignored.
			for (int i = 0; i < freqs.Length && i < NB_PRESETS; i++)
				ui_freqGridView.Rows[i].Cells[COL_FREQ].Value = freqs[i];
		}

		private string getKey(int index)
		{
			// With the prefix "Comm1", index 0 gives "Comm1Freq1" and index 19 gives
			// "Comm1Freq20".
			return m_freqNameConfig + "Freq" + (index + 1);
		}

		private string getCellFreq(int index)
		{
			object val = ui_freqGridView.Rows[index].Cells[COL_FREQ].Value;
			// A cell that was never assigned gives "", and trimming turns a blank entry into "" as
			// well.
			return (val == null) ? "" : val.ToString().Trim();
		}

		#region ILoadSave
		public bool loadData()
		{
			try
			{
				string iniPath = Datas.Instance.PilotIniPath;
				for (int i = 0; i < NB_PRESETS; i++)
				{
					// If a read throws, the error is logged and false is returned, with earlier
					// rows already loaded and later rows left as they were.
					m_freqs[i].Freq = IniFile.getValue(SECTION, getKey(i), iniPath).Trim();
					// Cleared after the assignment so freshly loaded values count as unchanged.
					m_freqs[i].HaveChanged = false;
					ui_freqGridView.Rows[i].Cells[COL_FREQ].Value = m_freqs[i].Freq;
				}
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
			try
			{
				// Valide la cellule en cours d'édition.
				ui_freqGridView.EndEdit();

				string iniPath = Datas.Instance.PilotIniPath;
				for (int i = 0; i < NB_PRESETS; i++)
				{
					// CommsFreq ne lève HaveChanged que si la valeur diffère.
					m_freqs[i].Freq = getCellFreq(i);
					if (m_freqs[i].HaveChanged)
					{
						IniFile.setValue(SECTION, getKey(i), m_freqs[i].Freq, iniPath);
						// Cleared after writing, so the next save measures changes against what is
						// now in the file.
						m_freqs[i].HaveChanged = false;
					}
				}
			}
			catch (Exception e)
			{
				// A failing write stops the loop; earlier presets are already written and marked
				// clean, and later ones keep their grid text for the next save.
				Crash.Crash.writeToErrLog(e);
				return false;
			}
			return true;
		}

		public void resetData()
		{
			for (int i = 0; i < NB_PRESETS; i++)
			{
				// Only the trackers and the grid are cleared; the ini file is not touched.
				m_freqs[i] = new CommsFreq();
				ui_freqGridView.Rows[i].Cells[COL_FREQ].Value = "";
			}
		}

		/// <summary>
		/// Relit l'ini pilote (ex. après la fusion d'un DTC téléchargé).
		/// </summary>
		public bool reloadData()
		{
			resetData();
			return loadData();
		}
		#endregion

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
			this.ui_freqGrpBox = new System.Windows.Forms.GroupBox();
			this.ui_freqGridView = new System.Windows.Forms.DataGridView();
			this.ui_numCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ui_freqCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ui_freqGrpBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ui_freqGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// ui_freqGrpBox
			// 
			this.ui_freqGrpBox.Controls.Add(this.ui_freqGridView);
			this.ui_freqGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ui_freqGrpBox.Location = new System.Drawing.Point(0, 0);
			this.ui_freqGrpBox.Name = "ui_freqGrpBox";
			this.ui_freqGrpBox.Size = new System.Drawing.Size(158, 414);
			this.ui_freqGrpBox.TabIndex = 0;
			this.ui_freqGrpBox.TabStop = false;
			this.ui_freqGrpBox.Text = "Frequencies";
			// 
			// ui_freqGridView
			// 
			this.ui_freqGridView.AllowUserToAddRows = false;
			this.ui_freqGridView.AllowUserToDeleteRows = false;
			this.ui_freqGridView.AllowUserToResizeRows = false;
			this.ui_freqGridView.ColumnHeadersHeight = 20;
			this.ui_freqGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.ui_freqGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
						this.ui_numCol,
						this.ui_freqCol});
			this.ui_freqGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ui_freqGridView.Location = new System.Drawing.Point(3, 16);
			this.ui_freqGridView.MultiSelect = false;
			this.ui_freqGridView.Name = "ui_freqGridView";
			this.ui_freqGridView.RowHeadersVisible = false;
			this.ui_freqGridView.RowTemplate.Height = 18;
			this.ui_freqGridView.Size = new System.Drawing.Size(152, 395);
			this.ui_freqGridView.TabIndex = 0;
			// 
			// ui_numCol
			// 
			this.ui_numCol.HeaderText = "#";
			this.ui_numCol.Name = "ui_numCol";
			this.ui_numCol.ReadOnly = true;
			this.ui_numCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ui_numCol.Width = 30;
			// 
			// ui_freqCol
			// 
			this.ui_freqCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ui_freqCol.HeaderText = "Freq";
			this.ui_freqCol.MaxInputLength = 6;
			this.ui_freqCol.Name = "ui_freqCol";
			this.ui_freqCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// FrequenceTabUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ui_freqGrpBox);
			this.Name = "FrequenceTabUC";
			this.Size = new System.Drawing.Size(158, 414);
			this.ui_freqGrpBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ui_freqGridView)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
