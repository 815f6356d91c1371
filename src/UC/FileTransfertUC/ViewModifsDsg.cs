/*
 * Shows the text passed to Lines in a read-only box that scrolls both ways without wrapping. The
 * single Close button is both accept and cancel button and returns DialogResult.OK, so Enter,
 * Escape and a click all close the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TalsaVo.Src.UC.FileTransfertUC
{
    /// <summary>
    /// Affiche en lecture seule les lignes qui seront modifiées par la fusion.
    /// </summary>
    public class ViewModifsDsg : Form
    {
        private IContainer components = null;
        private TextBox linesTxtBox;
        private Button closeBtn;

        public ViewModifsDsg()
        {
            this.InitializeComponent();
        }

        public string Lines
        {
            set
            {
                this.linesTxtBox.Text = value;
                // Puts the caret at the start with nothing selected, so the box opens at the top
                // of the text.
                this.linesTxtBox.SelectionStart = 0;
                this.linesTxtBox.SelectionLength = 0;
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
            this.linesTxtBox = new TextBox();
            this.closeBtn = new Button();
            this.SuspendLayout();
            //
            // linesTxtBox
            //
            this.linesTxtBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.linesTxtBox.Location = new Point(12, 12);
            this.linesTxtBox.Multiline = true;
            this.linesTxtBox.Name = "linesTxtBox";
            this.linesTxtBox.ReadOnly = true;
            this.linesTxtBox.ScrollBars = ScrollBars.Both;
            this.linesTxtBox.Size = new Size(460, 250);
            this.linesTxtBox.TabIndex = 0;
            this.linesTxtBox.WordWrap = false;
            //
            // closeBtn
            //
            this.closeBtn.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.closeBtn.DialogResult = DialogResult.OK;
            this.closeBtn.Location = new Point(397, 268);
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.Size = new Size(75, 23);
            this.closeBtn.TabIndex = 1;
            this.closeBtn.Text = "Close";
            this.closeBtn.UseVisualStyleBackColor = true;
            //
            // ViewModifsDsg
            //
            this.AcceptButton = this.closeBtn;
            this.CancelButton = this.closeBtn;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(484, 303);
            this.Controls.Add(this.linesTxtBox);
            this.Controls.Add(this.closeBtn);
            this.MinimizeBox = false;
            this.Name = "ViewModifsDsg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Modifications";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
