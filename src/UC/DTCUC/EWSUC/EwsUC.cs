/*
 * Edits six chaff and six flare countermeasure programs kept in two CounterMeasure arrays, where
 * index p holds program p+1. The combo picks a program; displayProgram copies its eight values
 * into the NumericUpDown controls, and cmNum_ValueChanged copies user edits back, with
 * m_displaying telling the two directions apart. loadData fills the arrays from the pilot ini
 * through IniFile, using objects whose changed flags are cleared. saveData writes back only
 * flagged keys and then clears them. reloadData runs resetData and then loadData.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using TalsaVo.Src.AccessFile;
using TalsaVo.Src.DTC.EWS;
using TalsaVo.Src.Extra;

namespace TalsaVo.Src.UC.DTCUC.EWSUC
{
	/// <summary>
	/// Programmes de contre-mesures (chaff et flare) de l'ini pilote : section [EWS],
	/// clés Chaff/Flare + BQ/BI/SQ/SI + n° de programme (ex. ChaffBQ1, FlareSI6).
	/// BQ et SQ sont des entiers, BI et SI des secondes au format invariant (ex. "0.025").
	/// Seules les valeurs modifiées par l'utilisateur sont réécrites.
	/// </summary>
	public class EwsUC : UserControl, ILoadSave
	{
		public const string SECTION = "EWS";
		/// <summary>
		/// Keys and the combo number the programs 1 to 6, while the arrays index them 0 to 5.
		/// </summary>
		public const int NB_PROGRAMS = 6;
		private const string CHAFF = "Chaff";
		private const string FLARE = "Flare";

		private System.ComponentModel.IContainer components = null;
		private GroupBox ui_ewsGrpBox;
		private Label ui_programLbl;
		private ComboBox ui_programCBox;
		private Label ui_bqLbl;
		private Label ui_biLbl;
		private Label ui_sqLbl;
		private Label ui_siLbl;
		private Label ui_chaffLbl;
		private Label ui_flareLbl;
		private Label ui_legendLbl;
		private NumericUpDown ui_chaffBQNum;
		private NumericUpDown ui_chaffBINum;
		private NumericUpDown ui_chaffSQNum;
		private NumericUpDown ui_chaffSINum;
		private NumericUpDown ui_flareBQNum;
		private NumericUpDown ui_flareBINum;
		private NumericUpDown ui_flareSQNum;
		private NumericUpDown ui_flareSINum;

		private CounterMeasure[] m_chaffs = new CounterMeasure[NB_PROGRAMS];
		private CounterMeasure[] m_flares = new CounterMeasure[NB_PROGRAMS];
		// Vrai pendant l'affichage d'un programme : les ValueChanged ne sont pas des saisies.
		private bool m_displaying = false;

		public EwsUC()
		{
			// The arrays are filled before SelectedIndex is set below, because that raises
			// programCBox_SelectedIndexChanged and displayProgram reads both arrays.
			for (int i = 0; i < NB_PROGRAMS; i++)
			{
				m_chaffs[i] = newCounterMeasure(0, 0, 0, 0);
				m_flares[i] = newCounterMeasure(0, 0, 0, 0);
			}

			InitializeComponent();

			for (int i = 1; i <= NB_PROGRAMS; i++)
				ui_programCBox.Items.Add(i.ToString());
			ui_programCBox.SelectedIndex = 0;
		}

		/// <summary>
		/// CounterMeasure prend la 1ère affectation pour le chargement : on affecte puis on
		/// remet les drapeaux à faux.
		/// </summary>
		private static CounterMeasure newCounterMeasure(int bq, double bi, int sq, double si)
		{
			CounterMeasure cm = new CounterMeasure();
			cm.BQ = bq;
			cm.BI = bi;
			cm.SQ = sq;
			cm.SI = si;
			// With every flag cleared, saveData writes nothing for this object until the user
			// edits a value.
			cm.BQChanged = false;
			cm.BIChanged = false;
			cm.SQChanged = false;
			cm.SIChanged = false;
			return cm;
		}

		private static decimal clamp(NumericUpDown num, double val)
		{
			// NumericUpDown rejects a Value outside its range, so out-of-range values are clamped.
			// Example: BQ 150 from the ini shows as 99, and a negative value shows as the minimum.
			// Since m_displaying blocks the write-back, the CounterMeasure keeps 150 and is not
			// marked as changed.
			return (decimal)Math.Max((double)num.Minimum, Math.Min((double)num.Maximum, val));
		}

		private void displayProgram()
		{
			// The index is -1 only when nothing is selected; the constructor selects program 1.
			int p = ui_programCBox.SelectedIndex;
			if (p < 0)
				return;

			// The flag is set before the assignments because each Value change can raise
			// cmNum_ValueChanged.
			m_displaying = true;
			ui_chaffBQNum.Value = clamp(ui_chaffBQNum, m_chaffs[p].BQ);
			ui_chaffBINum.Value = clamp(ui_chaffBINum, m_chaffs[p].BI);
			ui_chaffSQNum.Value = clamp(ui_chaffSQNum, m_chaffs[p].SQ);
			ui_chaffSINum.Value = clamp(ui_chaffSINum, m_chaffs[p].SI);
			ui_flareBQNum.Value = clamp(ui_flareBQNum, m_flares[p].BQ);
			ui_flareBINum.Value = clamp(ui_flareBINum, m_flares[p].BI);
			ui_flareSQNum.Value = clamp(ui_flareSQNum, m_flares[p].SQ);
			ui_flareSINum.Value = clamp(ui_flareSINum, m_flares[p].SI);
			m_displaying = false;
		}

		private void programCBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			displayProgram();
		}

		/// <summary>
		/// Reporte une saisie de l'utilisateur dans le CounterMeasure du programme affiché.
		/// </summary>
		private void cmNum_ValueChanged(object sender, EventArgs e)
		{
			// Only the edited field of the shown program is updated, and the other programs stay
			// untouched.
			int p = ui_programCBox.SelectedIndex;
			if (m_displaying || p < 0)
				return;

			NumericUpDown num = (NumericUpDown)sender;
			// Each Num raises the same handler, so the sender alone tells which program field to
			// update. BI and SI convert to double, for example 0.025m to 0.025.
			if (num == ui_chaffBQNum) m_chaffs[p].BQ = (int)num.Value;
			else if (num == ui_chaffBINum) m_chaffs[p].BI = (double)num.Value;
			else if (num == ui_chaffSQNum) m_chaffs[p].SQ = (int)num.Value;
			else if (num == ui_chaffSINum) m_chaffs[p].SI = (double)num.Value;
			else if (num == ui_flareBQNum) m_flares[p].BQ = (int)num.Value;
			else if (num == ui_flareBINum) m_flares[p].BI = (double)num.Value;
			else if (num == ui_flareSQNum) m_flares[p].SQ = (int)num.Value;
			else if (num == ui_flareSINum) m_flares[p].SI = (double)num.Value;
		}

		private static int readInt(string key, string iniPath)
		{
			int val;
			// A missing or unparsable value becomes 0. "3" gives 3, but "3.0" fails the integer
			// style and also gives 0.
			return int.TryParse(IniFile.getValue(SECTION, key, iniPath).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out val) ? val : 0;
		}

		private static double readDouble(string key, string iniPath)
		{
			double val;
			// NaN and infinity are turned into 0. NaN would pass through clamp and make the
			// decimal cast fail in displayProgram.
			if (!double.TryParse(IniFile.getValue(SECTION, key, iniPath).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out val)
				|| double.IsNaN(val) || double.IsInfinity(val))
				return 0;
			return val;
		}

		private static CounterMeasure loadCounterMeasure(string kind, int numProgram, string iniPath)
		{
			// Example: kind "Chaff" with program 3 reads ChaffBQ3, ChaffBI3, ChaffSQ3 and
			// ChaffSI3.
			return newCounterMeasure(readInt(kind + "BQ" + numProgram, iniPath),
									 readDouble(kind + "BI" + numProgram, iniPath),
									 readInt(kind + "SQ" + numProgram, iniPath),
									 readDouble(kind + "SI" + numProgram, iniPath));
		}

		private static void saveCounterMeasure(CounterMeasure cm, string kind, int numProgram, string iniPath)
		{
			CultureInfo inv = CultureInfo.InvariantCulture;
			// Each key is written only when its flag is set, and the flag is cleared right after,
			// so a second save with no edits writes nothing. If setValue throws, keys written
			// earlier stay written and their flags stay cleared.
			if (cm.BQChanged)
			{
				IniFile.setValue(SECTION, kind + "BQ" + numProgram, cm.BQ.ToString(inv), iniPath);
				cm.BQChanged = false;
			}
			if (cm.BIChanged)
			{
				// "0.###" keeps at most three decimals and drops trailing zeros: 0.025 gives
				// "0.025", 1.5 gives "1.5", 2 gives "2" and 0.0004 gives "0".
				IniFile.setValue(SECTION, kind + "BI" + numProgram, cm.BI.ToString("0.###", inv), iniPath);
				cm.BIChanged = false;
			}
			if (cm.SQChanged)
			{
				IniFile.setValue(SECTION, kind + "SQ" + numProgram, cm.SQ.ToString(inv), iniPath);
				cm.SQChanged = false;
			}
			if (cm.SIChanged)
			{
				IniFile.setValue(SECTION, kind + "SI" + numProgram, cm.SI.ToString("0.###", inv), iniPath);
				cm.SIChanged = false;
			}
		}

		#region ILoadSave
		public bool loadData()
		{
			try
			{
				string iniPath = Datas.Instance.PilotIniPath;
				// The loop passes i + 1 because ini keys count programs from 1.
				for (int i = 0; i < NB_PROGRAMS; i++)
				{
					m_chaffs[i] = loadCounterMeasure(CHAFF, i + 1, iniPath);
					m_flares[i] = loadCounterMeasure(FLARE, i + 1, iniPath);
				}
				// The shown program is refreshed because every array entry has just been replaced.
				displayProgram();
			}
			catch (Exception e)
			{
				// Programs loaded before the failure keep their new objects, and the rest keep the
				// previous ones.
				Crash.Crash.writeToErrLog(e);
				return false;
			}
			return true;
		}

		public bool saveData()
		{
			try
			{
				// On an exception the loop stops partway, and the programs already handled stay
				// written.
				string iniPath = Datas.Instance.PilotIniPath;
				for (int i = 0; i < NB_PROGRAMS; i++)
				{
					saveCounterMeasure(m_chaffs[i], CHAFF, i + 1, iniPath);
					saveCounterMeasure(m_flares[i], FLARE, i + 1, iniPath);
				}
			}
			catch (Exception e)
			{
				Crash.Crash.writeToErrLog(e);
				return false;
			}
			return true;
		}

		public void resetData()
		{
			for (int i = 0; i < NB_PROGRAMS; i++)
			{
				// The zeroed objects have their flags cleared, so a save right after a reset
				// writes nothing to the ini.
				m_chaffs[i] = newCounterMeasure(0, 0, 0, 0);
				m_flares[i] = newCounterMeasure(0, 0, 0, 0);
			}
			displayProgram();
		}

		/// <summary>
		/// Relit l'ini pilote (ex. après la fusion d'un DTC téléchargé).
		/// </summary>
		public bool reloadData()
		{
			// Every object is replaced, so unsaved edits to any program are dropped.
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
			this.ui_ewsGrpBox = new System.Windows.Forms.GroupBox();
			this.ui_programLbl = new System.Windows.Forms.Label();
			this.ui_programCBox = new System.Windows.Forms.ComboBox();
			this.ui_bqLbl = new System.Windows.Forms.Label();
			this.ui_biLbl = new System.Windows.Forms.Label();
			this.ui_sqLbl = new System.Windows.Forms.Label();
			this.ui_siLbl = new System.Windows.Forms.Label();
			this.ui_chaffLbl = new System.Windows.Forms.Label();
			this.ui_flareLbl = new System.Windows.Forms.Label();
			this.ui_legendLbl = new System.Windows.Forms.Label();
			this.ui_chaffBQNum = new System.Windows.Forms.NumericUpDown();
			this.ui_chaffBINum = new System.Windows.Forms.NumericUpDown();
			this.ui_chaffSQNum = new System.Windows.Forms.NumericUpDown();
			this.ui_chaffSINum = new System.Windows.Forms.NumericUpDown();
			this.ui_flareBQNum = new System.Windows.Forms.NumericUpDown();
			this.ui_flareBINum = new System.Windows.Forms.NumericUpDown();
			this.ui_flareSQNum = new System.Windows.Forms.NumericUpDown();
			this.ui_flareSINum = new System.Windows.Forms.NumericUpDown();
			this.ui_ewsGrpBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ui_chaffBQNum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ui_chaffBINum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ui_chaffSQNum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ui_chaffSINum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ui_flareBQNum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ui_flareBINum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ui_flareSQNum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ui_flareSINum)).BeginInit();
			this.SuspendLayout();
			// 
			// ui_ewsGrpBox
			// 
			this.ui_ewsGrpBox.Controls.Add(this.ui_programLbl);
			this.ui_ewsGrpBox.Controls.Add(this.ui_programCBox);
			this.ui_ewsGrpBox.Controls.Add(this.ui_bqLbl);
			this.ui_ewsGrpBox.Controls.Add(this.ui_biLbl);
			this.ui_ewsGrpBox.Controls.Add(this.ui_sqLbl);
			this.ui_ewsGrpBox.Controls.Add(this.ui_siLbl);
			this.ui_ewsGrpBox.Controls.Add(this.ui_chaffLbl);
			this.ui_ewsGrpBox.Controls.Add(this.ui_chaffBQNum);
			this.ui_ewsGrpBox.Controls.Add(this.ui_chaffBINum);
			this.ui_ewsGrpBox.Controls.Add(this.ui_chaffSQNum);
			this.ui_ewsGrpBox.Controls.Add(this.ui_chaffSINum);
			this.ui_ewsGrpBox.Controls.Add(this.ui_flareLbl);
			this.ui_ewsGrpBox.Controls.Add(this.ui_flareBQNum);
			this.ui_ewsGrpBox.Controls.Add(this.ui_flareBINum);
			this.ui_ewsGrpBox.Controls.Add(this.ui_flareSQNum);
			this.ui_ewsGrpBox.Controls.Add(this.ui_flareSINum);
			this.ui_ewsGrpBox.Controls.Add(this.ui_legendLbl);
			this.ui_ewsGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ui_ewsGrpBox.Location = new System.Drawing.Point(0, 0);
			this.ui_ewsGrpBox.Name = "ui_ewsGrpBox";
			this.ui_ewsGrpBox.Size = new System.Drawing.Size(261, 347);
			this.ui_ewsGrpBox.TabIndex = 0;
			this.ui_ewsGrpBox.TabStop = false;
			this.ui_ewsGrpBox.Text = "EWS - Countermeasures programs";
			// 
			// ui_programLbl
			// 
			this.ui_programLbl.AutoSize = true;
			this.ui_programLbl.Location = new System.Drawing.Point(8, 25);
			this.ui_programLbl.Name = "ui_programLbl";
			this.ui_programLbl.Size = new System.Drawing.Size(52, 13);
			this.ui_programLbl.TabIndex = 0;
			this.ui_programLbl.Text = "Program :";
			// 
			// ui_programCBox
			// 
			this.ui_programCBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ui_programCBox.FormattingEnabled = true;
			this.ui_programCBox.Location = new System.Drawing.Point(70, 22);
			this.ui_programCBox.Name = "ui_programCBox";
			this.ui_programCBox.Size = new System.Drawing.Size(50, 21);
			this.ui_programCBox.TabIndex = 1;
			this.ui_programCBox.SelectedIndexChanged += new System.EventHandler(this.programCBox_SelectedIndexChanged);
			// 
			// ui_bqLbl
			// 
			this.ui_bqLbl.AutoSize = true;
			this.ui_bqLbl.Location = new System.Drawing.Point(8, 80);
			this.ui_bqLbl.Name = "ui_bqLbl";
			this.ui_bqLbl.Size = new System.Drawing.Size(22, 13);
			this.ui_bqLbl.TabIndex = 2;
			this.ui_bqLbl.Text = "BQ";
			// 
			// ui_biLbl
			// 
			this.ui_biLbl.AutoSize = true;
			this.ui_biLbl.Location = new System.Drawing.Point(8, 106);
			this.ui_biLbl.Name = "ui_biLbl";
			this.ui_biLbl.Size = new System.Drawing.Size(34, 13);
			this.ui_biLbl.TabIndex = 3;
			this.ui_biLbl.Text = "BI (s)";
			// 
			// ui_sqLbl
			// 
			this.ui_sqLbl.AutoSize = true;
			this.ui_sqLbl.Location = new System.Drawing.Point(8, 132);
			this.ui_sqLbl.Name = "ui_sqLbl";
			this.ui_sqLbl.Size = new System.Drawing.Size(22, 13);
			this.ui_sqLbl.TabIndex = 4;
			this.ui_sqLbl.Text = "SQ";
			// 
			// ui_siLbl
			// 
			this.ui_siLbl.AutoSize = true;
			this.ui_siLbl.Location = new System.Drawing.Point(8, 158);
			this.ui_siLbl.Name = "ui_siLbl";
			this.ui_siLbl.Size = new System.Drawing.Size(34, 13);
			this.ui_siLbl.TabIndex = 5;
			this.ui_siLbl.Text = "SI (s)";
			// 
			// ui_chaffLbl
			// 
			this.ui_chaffLbl.AutoSize = true;
			this.ui_chaffLbl.Location = new System.Drawing.Point(50, 58);
			this.ui_chaffLbl.Name = "ui_chaffLbl";
			this.ui_chaffLbl.Size = new System.Drawing.Size(32, 13);
			this.ui_chaffLbl.TabIndex = 6;
			this.ui_chaffLbl.Text = "Chaff";
			// 
			// ui_chaffBQNum
			// 
			this.ui_chaffBQNum.Location = new System.Drawing.Point(50, 78);
			this.ui_chaffBQNum.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
			this.ui_chaffBQNum.Name = "ui_chaffBQNum";
			this.ui_chaffBQNum.Size = new System.Drawing.Size(70, 20);
			this.ui_chaffBQNum.TabIndex = 7;
			this.ui_chaffBQNum.ValueChanged += new System.EventHandler(this.cmNum_ValueChanged);
			// 
			// ui_chaffBINum
			// 
			this.ui_chaffBINum.DecimalPlaces = 3;
			this.ui_chaffBINum.Increment = new decimal(new int[] { 25, 0, 0, 196608 });
			this.ui_chaffBINum.Location = new System.Drawing.Point(50, 104);
			this.ui_chaffBINum.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			this.ui_chaffBINum.Name = "ui_chaffBINum";
			this.ui_chaffBINum.Size = new System.Drawing.Size(70, 20);
			this.ui_chaffBINum.TabIndex = 8;
			this.ui_chaffBINum.ValueChanged += new System.EventHandler(this.cmNum_ValueChanged);
			// 
			// ui_chaffSQNum
			// 
			this.ui_chaffSQNum.Location = new System.Drawing.Point(50, 130);
			this.ui_chaffSQNum.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
			this.ui_chaffSQNum.Name = "ui_chaffSQNum";
			this.ui_chaffSQNum.Size = new System.Drawing.Size(70, 20);
			this.ui_chaffSQNum.TabIndex = 9;
			this.ui_chaffSQNum.ValueChanged += new System.EventHandler(this.cmNum_ValueChanged);
			// 
			// ui_chaffSINum
			// 
			this.ui_chaffSINum.DecimalPlaces = 2;
			this.ui_chaffSINum.Increment = new decimal(new int[] { 25, 0, 0, 131072 });
			this.ui_chaffSINum.Location = new System.Drawing.Point(50, 156);
			this.ui_chaffSINum.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
			this.ui_chaffSINum.Name = "ui_chaffSINum";
			this.ui_chaffSINum.Size = new System.Drawing.Size(70, 20);
			this.ui_chaffSINum.TabIndex = 10;
			this.ui_chaffSINum.ValueChanged += new System.EventHandler(this.cmNum_ValueChanged);
			// 
			// ui_flareLbl
			// 
			this.ui_flareLbl.AutoSize = true;
			this.ui_flareLbl.Location = new System.Drawing.Point(140, 58);
			this.ui_flareLbl.Name = "ui_flareLbl";
			this.ui_flareLbl.Size = new System.Drawing.Size(30, 13);
			this.ui_flareLbl.TabIndex = 11;
			this.ui_flareLbl.Text = "Flare";
			// 
			// ui_flareBQNum
			// 
			this.ui_flareBQNum.Location = new System.Drawing.Point(140, 78);
			this.ui_flareBQNum.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
			this.ui_flareBQNum.Name = "ui_flareBQNum";
			this.ui_flareBQNum.Size = new System.Drawing.Size(70, 20);
			this.ui_flareBQNum.TabIndex = 12;
			this.ui_flareBQNum.ValueChanged += new System.EventHandler(this.cmNum_ValueChanged);
			// 
			// ui_flareBINum
			// 
			this.ui_flareBINum.DecimalPlaces = 3;
			this.ui_flareBINum.Increment = new decimal(new int[] { 25, 0, 0, 196608 });
			this.ui_flareBINum.Location = new System.Drawing.Point(140, 104);
			this.ui_flareBINum.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
			this.ui_flareBINum.Name = "ui_flareBINum";
			this.ui_flareBINum.Size = new System.Drawing.Size(70, 20);
			this.ui_flareBINum.TabIndex = 13;
			this.ui_flareBINum.ValueChanged += new System.EventHandler(this.cmNum_ValueChanged);
			// 
			// ui_flareSQNum
			// 
			this.ui_flareSQNum.Location = new System.Drawing.Point(140, 130);
			this.ui_flareSQNum.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
			this.ui_flareSQNum.Name = "ui_flareSQNum";
			this.ui_flareSQNum.Size = new System.Drawing.Size(70, 20);
			this.ui_flareSQNum.TabIndex = 14;
			this.ui_flareSQNum.ValueChanged += new System.EventHandler(this.cmNum_ValueChanged);
			// 
			// ui_flareSINum
			// 
			this.ui_flareSINum.DecimalPlaces = 2;
			this.ui_flareSINum.Increment = new decimal(new int[] { 25, 0, 0, 131072 });
			this.ui_flareSINum.Location = new System.Drawing.Point(140, 156);
			this.ui_flareSINum.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
			this.ui_flareSINum.Name = "ui_flareSINum";
			this.ui_flareSINum.Size = new System.Drawing.Size(70, 20);
			this.ui_flareSINum.TabIndex = 15;
			this.ui_flareSINum.ValueChanged += new System.EventHandler(this.cmNum_ValueChanged);
			// 
			// ui_legendLbl
			// 
			this.ui_legendLbl.Location = new System.Drawing.Point(8, 190);
			this.ui_legendLbl.Name = "ui_legendLbl";
			this.ui_legendLbl.Size = new System.Drawing.Size(200, 56);
			this.ui_legendLbl.TabIndex = 16;
			this.ui_legendLbl.Text = "BQ : burst quantity\r\nBI : burst interval (s)\r\nSQ : salvo quantity\r\nSI : salvo interval (s)";
			// 
			// EwsUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ui_ewsGrpBox);
			this.Name = "EwsUC";
			this.Size = new System.Drawing.Size(261, 347);
			((System.ComponentModel.ISupportInitialize)(this.ui_chaffBQNum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ui_chaffBINum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ui_chaffSQNum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ui_chaffSINum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ui_flareBQNum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ui_flareBINum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ui_flareSQNum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ui_flareSINum)).EndInit();
			this.ui_ewsGrpBox.ResumeLayout(false);
			this.ui_ewsGrpBox.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
