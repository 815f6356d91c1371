/*
 * Specializes the description/value grid for IP entries: it renames the value column to "Ip" and
 * supplies the add button behaviour that the base class leaves empty.
 */
namespace TalsaVo.Src.UC.ConfigUC
{
    using TalsaVo.Src.Extra;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class FavoriteIPsUC : ProfilsManagerUC
    {
        private IContainer components = null;

        public FavoriteIPsUC()
        {
            base.ValueLbl = "Ip";
        }

        protected override void addBtn_Click(object sender, EventArgs e)
        {
            // Both boxes are trimmed first, so input made only of spaces counts as empty.
            base.descTxtBox.Text = base.descTxtBox.Text.Trim();
            base.valueTxtBox.Text = base.valueTxtBox.Text.Trim();
            // When both boxes are empty nothing happens and no message is shown; a value with no
            // description raises an error, while a description with an empty value is added.
            if (!base.descTxtBox.Text.Equals("") || !base.valueTxtBox.Text.Equals(""))
            {
                if (base.descTxtBox.Text.Equals(""))
                {
                    Display.erreur("You must fill a description for the profil.");
                }
                else
                {
                    base.profilsGrid.Rows.Add(new object[] { base.descTxtBox.Text, base.valueTxtBox.Text });
                    base.descTxtBox.Text = "";
                    base.valueTxtBox.Text = "";
                }
            }
        }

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
            base.SuspendLayout();
            base.addBtn.TabIndex = 3;
            base.delBtn.TabIndex = 4;
            base.descTxtBox.TabIndex = 0;
            base.valueTxtBox.TabIndex = 1;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Name = "FavoriteIPsUC";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
