/*
 * Shows a fixed-size About dialog with the application's product name and version. Its single OK
 * button is both accept and cancel button, so Enter and Escape both close it with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TalsaVo.Src
{
    /// <summary>
    /// Boîte "A propos" : nom et version du programme.
    /// </summary>
    public class AboutBox1 : Form
    {
        private IContainer components = null;
        private Label productNameLbl;
        private Label versionLbl;
        private Button okBtn;

        public AboutBox1()
        {
            // InitializeComponent must run first because it creates the labels; the lines below
            // then replace its placeholder texts.
            this.InitializeComponent();
            this.Text = "About " + Application.ProductName;
            this.productNameLbl.Text = Application.ProductName;
            this.versionLbl.Text = "Version " + Application.ProductVersion;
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
            this.productNameLbl = new Label();
            this.versionLbl = new Label();
            this.okBtn = new Button();
            this.SuspendLayout();
            //
            // productNameLbl
            //
            this.productNameLbl.AutoSize = true;
            this.productNameLbl.Location = new Point(12, 12);
            this.productNameLbl.Name = "productNameLbl";
            this.productNameLbl.TabIndex = 0;
            this.productNameLbl.Text = "Product Name";
            //
            // versionLbl
            //
            this.versionLbl.AutoSize = true;
            this.versionLbl.Location = new Point(12, 35);
            this.versionLbl.Name = "versionLbl";
            this.versionLbl.TabIndex = 1;
            this.versionLbl.Text = "Version";
            //
            // okBtn
            //
            this.okBtn.DialogResult = DialogResult.OK;
            this.okBtn.Location = new Point(177, 64);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new Size(75, 23);
            this.okBtn.TabIndex = 2;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            //
            // AboutBox1
            //
            this.AcceptButton = this.okBtn;
            this.CancelButton = this.okBtn;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(264, 99);
            this.Controls.Add(this.productNameLbl);
            this.Controls.Add(this.versionLbl);
            this.Controls.Add(this.okBtn);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox1";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
