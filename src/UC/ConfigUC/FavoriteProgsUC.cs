/*
 * Turns the profile-list control from ProfilsManagerUC into a list of programs to launch, where
 * each row's description is an executable path and its value is the command-line arguments. The
 * constructor relabels the fields, moves the add and delete buttons down one slot and puts a
 * Browse button where add was. launchProgs then starts every row, detached, through
 * Environnement.startProcess.
 */
using System;
using System.Windows.Forms;
using TalsaVo.Src.Extra;

namespace TalsaVo.Src.UC.ConfigUC
{
    public class FavoriteProgsUC : ProfilsManagerUC
    {
        System.Windows.Forms.Button browseBtn;
        System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.ComponentModel.IContainer components = null;

        public FavoriteProgsUC()
            : base()
        {
            this.DescriptionLbl = "Program";
            this.ValueLbl = "Arguments";

            // The gap between the two buttons is used as one slot. For example, add at top 10 and
            // delete at 40 give a gap of 30, so Browse goes to 10, add to 40 and delete to 70.
            int addLeft = addBtn.Left;
            int addTop = addBtn.Top;
            int spacing = delBtn.Top - addBtn.Top;

            addBtn.Location = delBtn.Location;
            delBtn.Top += spacing;

            browseBtn = new Button();
            browseBtn.Text = "Browse...";
            browseBtn.Size = addBtn.Size;
            browseBtn.Location = new System.Drawing.Point(addLeft, addTop);
            browseBtn.Anchor = addBtn.Anchor;
            browseBtn.Click += new System.EventHandler(this.browseBtn_Click);
            browseBtn.TabIndex = 2;
            this.Controls.Add(browseBtn);

            this.DescTxtBoxWidth = 250;
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
        }


        public void launchProgs()
        {
            // A row whose file is missing shows an error through startProcess, and the loop goes
            // on to the next row.
            for (int i = 0; i < Profiles.Count; i++)
            {
                string desc = Profiles[i].Desc;
                string value = Profiles[i].Value;

                Environnement.startProcess(desc, value);
            }
        }


        private void browseBtn_Click(object sender, EventArgs e)
        {
            // The dialog opens on the path already typed. Only OK replaces it, so cancelling keeps
            // the old text.
            this.openFileDialog1.FileName = descTxtBox.Text;
            DialogResult res = openFileDialog1.ShowDialog();
            if (res == DialogResult.OK)
            {
                descTxtBox.Text = openFileDialog1.FileName;
            }
        }


        /// <summary>
        /// Both fields are trimmed first, so a path of only spaces counts as empty and is rejected.
        /// The file is not checked for existence, and duplicate rows are allowed.
        /// </summary>
        protected override void addBtn_Click(object sender, EventArgs e)
        {
            descTxtBox.Text = descTxtBox.Text.Trim();
            valueTxtBox.Text = valueTxtBox.Text.Trim();

            if (descTxtBox.Text.Equals(""))
            {
                Display.erreur("You must fill a path for the program.");
                return;
            }

            profilsGrid.Rows.Add(descTxtBox.Text, valueTxtBox.Text);
            descTxtBox.Text = "";
            valueTxtBox.Text = "";
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // addBtn
            // 
            this.addBtn.TabIndex = 3;
            // 
            // delBtn
            // 
            this.delBtn.TabIndex = 4;
            // 
            // descTxtBox
            // 
            this.descTxtBox.TabIndex = 0;
            // 
            // valueTxtBox
            // 
            this.valueTxtBox.TabIndex = 1;
            // 
            // FavoriteProgsUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FavoriteProgsUC";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
