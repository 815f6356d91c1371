/*
 * Asks for a new FTP profile name in a fixed dialog. The name is the text box content trimmed of
 * surrounding white space. OK starts disabled and, after each text change, is enabled only while
 * that trimmed name is non-empty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TalsaVo.Src.Dsg
{
    /// <summary>
    /// Demande le nom d'un nouveau profil FTP. OK n'est actif que si le nom n'est pas vide.
    /// </summary>
    public class ProfileNameDsg : Form
    {
        private IContainer components = null;
        private Label nameLbl;
        private TextBox nameTxtBox;
        private Button okBtn;
        private Button cancelBtn;

        public ProfileNameDsg()
        {
            this.InitializeComponent();
        }

        public string ProfileName
        {
            get { return this.nameTxtBox.Text.Trim(); }
        }

        private void nameTxtBox_TextChanged(object sender, EventArgs e)
        {
            // Text made only of spaces, such as "   ", trims to an empty string and keeps OK
            // disabled.
            this.okBtn.Enabled = this.ProfileName.Length > 0;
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
            this.nameLbl = new Label();
            this.nameTxtBox = new TextBox();
            this.okBtn = new Button();
            this.cancelBtn = new Button();
            this.SuspendLayout();
            //
            // nameLbl
            //
            this.nameLbl.AutoSize = true;
            this.nameLbl.Location = new Point(12, 15);
            this.nameLbl.Name = "nameLbl";
            this.nameLbl.TabIndex = 0;
            this.nameLbl.Text = "Profile name :";
            //
            // nameTxtBox
            //
            this.nameTxtBox.Location = new Point(95, 12);
            this.nameTxtBox.Name = "nameTxtBox";
            this.nameTxtBox.Size = new Size(170, 20);
            this.nameTxtBox.TabIndex = 1;
            this.nameTxtBox.TextChanged += new EventHandler(this.nameTxtBox_TextChanged);
            //
            // okBtn
            //
            this.okBtn.DialogResult = DialogResult.OK;
            this.okBtn.Enabled = false;
            this.okBtn.Location = new Point(109, 44);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new Size(75, 23);
            this.okBtn.TabIndex = 2;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            //
            // cancelBtn
            //
            this.cancelBtn.DialogResult = DialogResult.Cancel;
            this.cancelBtn.Location = new Point(190, 44);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new Size(75, 23);
            this.cancelBtn.TabIndex = 3;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            //
            // ProfileNameDsg
            //
            this.AcceptButton = this.okBtn;
            this.CancelButton = this.cancelBtn;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(277, 79);
            this.Controls.Add(this.nameLbl);
            this.Controls.Add(this.nameTxtBox);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.cancelBtn);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProfileNameDsg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "New FTP Profile";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
