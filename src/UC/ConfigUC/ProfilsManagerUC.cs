/*
 * Edits a list of description/value pairs in a two-column grid and exchanges it with Profiles
 * through ILoadSave. loadData clears the grid and adds one row per FavoriteProfile. saveData
 * rebuilds Profiles from the grid rows, so the list only reflects the user's edits after saveData
 * runs. The base add button does nothing, and subclasses override addBtn_Click and use the
 * protected grid and text boxes. The label setters rename the input label and the matching column
 * header together.
 */
namespace TalsaVo.Src.UC.ConfigUC
{
    using TalsaVo.Src.Extra;
    using TalsaVo.Src.Settings_Launcher;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ProfilsManagerUC : UserControl, ILoadSave
    {
        protected Button addBtn;
        protected Button delBtn;
        protected TextBox descTxtBox;
        private DataGridViewTextBoxColumn descColumn;
        private Label dscLbl;
        private IContainer components = null;
        protected DataGridView profilsGrid;
        /// <summary>
        /// Null until assigned through Profiles or created by saveData; saveData clears and refills
        /// an assigned list in place, so whoever assigned it sees the change.
        /// </summary>
        private List<FavoriteProfile> profiles;
        protected TextBox valueTxtBox;
        private Label valueLbl;
        private DataGridViewTextBoxColumn valueColumn;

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
            this.addBtn = new Button();
            this.delBtn = new Button();
            this.profilsGrid = new DataGridView();
            this.descColumn = new DataGridViewTextBoxColumn();
            this.valueColumn = new DataGridViewTextBoxColumn();
            this.dscLbl = new Label();
            this.valueLbl = new Label();
            this.descTxtBox = new TextBox();
            this.valueTxtBox = new TextBox();
            ((ISupportInitialize)this.profilsGrid).BeginInit();
            base.SuspendLayout();
            this.addBtn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.addBtn.Location = new Point(315, 16);
            this.addBtn.Name = "addBtn";
            this.addBtn.Size = new Size(75, 23);
            this.addBtn.TabIndex = 3;
            this.addBtn.Text = "Add";
            this.addBtn.UseVisualStyleBackColor = true;
            this.addBtn.Click += new EventHandler(this.addBtn_Click);
            this.delBtn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.delBtn.Location = new Point(315, 45);
            this.delBtn.Name = "delBtn";
            this.delBtn.Size = new Size(75, 23);
            this.delBtn.TabIndex = 4;
            this.delBtn.Text = "Delete";
            this.delBtn.UseVisualStyleBackColor = true;
            this.delBtn.Click += new EventHandler(this.delBtn_Click);
            this.profilsGrid.AllowUserToAddRows = false;
            this.profilsGrid.AllowUserToDeleteRows = false;
            this.profilsGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.profilsGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.profilsGrid.Columns.AddRange(new DataGridViewColumn[] { this.descColumn, this.valueColumn });
            this.profilsGrid.Location = new Point(3, 45);
            this.profilsGrid.Name = "profilsGrid";
            this.profilsGrid.RowHeadersVisible = false;
            this.profilsGrid.ShowCellErrors = false;
            this.profilsGrid.ShowCellToolTips = false;
            this.profilsGrid.ShowEditingIcon = false;
            this.profilsGrid.ShowRowErrors = false;
            this.profilsGrid.Size = new Size(306, 140);
            this.profilsGrid.TabIndex = 5;
            this.profilsGrid.TabStop = false;
            this.descColumn.FillWeight = 150f;
            this.descColumn.HeaderText = "Description";
            this.descColumn.Name = "descColumn";
            this.descColumn.Width = 150;
            this.valueColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.valueColumn.FillWeight = 203f;
            this.valueColumn.HeaderText = "Value";
            this.valueColumn.Name = "valueColumn";
            this.dscLbl.AutoSize = true;
            this.dscLbl.Location = new Point(3, 3);
            this.dscLbl.Name = "dscLbl";
            this.dscLbl.Size = new Size(66, 13);
            this.dscLbl.TabIndex = 4;
            this.dscLbl.Text = "Description :";
            this.valueLbl.AutoSize = true;
            this.valueLbl.Location = new Point(156, 0);
            this.valueLbl.Name = "valueLbl";
            this.valueLbl.Size = new Size(40, 13);
            this.valueLbl.TabIndex = 5;
            this.valueLbl.Text = "Value :";
            this.descTxtBox.Location = new Point(3, 19);
            this.descTxtBox.Name = "descTxtBox";
            this.descTxtBox.Size = new Size(150, 20);
            this.descTxtBox.TabIndex = 0;
            this.valueTxtBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.valueTxtBox.Location = new Point(159, 19);
            this.valueTxtBox.Name = "valueTxtBox";
            this.valueTxtBox.Size = new Size(150, 20);
            this.valueTxtBox.TabIndex = 1;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.valueTxtBox);
            base.Controls.Add(this.descTxtBox);
            base.Controls.Add(this.valueLbl);
            base.Controls.Add(this.dscLbl);
            base.Controls.Add(this.profilsGrid);
            base.Controls.Add(this.delBtn);
            base.Controls.Add(this.addBtn);
            base.Name = "ProfilsManagerUC";
            base.Size = new Size(391, 188);
            ((ISupportInitialize)this.profilsGrid).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public ProfilsManagerUC()
        {
            this.InitializeComponent();
        }

        public void addProfil(string desc, string value)
        {
            // A row is skipped only when both strings are empty, so either one alone is accepted;
            // a null argument throws.
            if (!desc.Equals("") || !value.Equals(""))
            {
                this.profilsGrid.Rows.Add(new object[] { desc, value });
            }
        }

        private void delBtn_Click(object sender, EventArgs e)
        {
            if (this.profilsGrid.SelectedCells.Count > 0)
            {
                // Removes the row of the first entry in SelectedCells, so when cells in several
                // rows are selected only one of those rows goes.
                int index = this.profilsGrid.SelectedCells[0].RowIndex;
                this.profilsGrid.Rows.RemoveAt(index);
            }
        }

        public bool loadData()
        {
            // Clearing first keeps repeated loads from duplicating rows.
            this.resetData();
            try
            {
                if (this.profiles != null)
                {
                    for (int i = 0; i < this.profiles.Count; i++)
                    {
                        this.addProfil(this.profiles[i].Desc, this.profiles[i].Value);
                    }
                }
                return true;
            }
            catch (Exception)
            {
                // Rows added before the failure stay in the grid.
                return false;
            }
        }

        public bool reloadData()
        {
            this.resetData();
            return this.loadData();
        }

        public void resetData()
        {
            this.profilsGrid.Rows.Clear();
            this.descTxtBox.Text = "";
            this.valueTxtBox.Text = "";
        }

        public bool saveData()
        {
            try
            {
                if (this.profiles == null)
                {
                    this.profiles = new List<FavoriteProfile>();
                }
                // Earlier entries are dropped, so the list mirrors the grid exactly.
                this.profiles.Clear();
                for (int i = 0; i < this.profilsGrid.Rows.Count; i++)
                {
                    FavoriteProfile prof = new FavoriteProfile();
                    // A cell whose Value is null throws here, which returns false and leaves the
                    // list holding only the rows before it.
                    prof.Desc = this.profilsGrid.Rows[i].Cells[0].Value.ToString();
                    prof.Value = this.profilsGrid.Rows[i].Cells[1].Value.ToString();
                    this.profiles.Add(prof);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Does nothing here; subclasses override it to add a row from the text boxes.
        /// </summary>
        protected virtual void addBtn_Click(object sender, EventArgs e)
        {
        }

        public List<FavoriteProfile> Profiles
        {
            get
            {
                return this.profiles;
            }
            set
            {
                this.profiles = value;
            }
        }

        public int DescTxtBoxWidth
        {
            set
            {
                // Keeps the value box's right edge fixed: going from width 150 to 200 gives
                // difference -50, so the value box and its label move 50 right and the box shrinks
                // by 50.
                int difference = this.descTxtBox.Width - value;
                this.descTxtBox.Width = value;
                this.descColumn.Width = value;
                this.valueTxtBox.Left -= difference;
                this.valueTxtBox.Width += difference;
                this.valueLbl.Left -= difference;
            }
        }

        public string DescriptionLbl
        {
            set
            {
                // The label gets " :" appended, while the column header shows the bare text.
                this.dscLbl.Text = value + " :";
                this.profilsGrid.Columns[0].HeaderText = value;
            }
        }

        public string ValueLbl
        {
            set
            {
                this.valueLbl.Text = value + " :";
                this.profilsGrid.Columns[1].HeaderText = value;
            }
        }
    }
}
