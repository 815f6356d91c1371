/*
 * Hosts a MergeIniFileUC above Merge and Cancel buttons and exposes them to its owner. Neither
 * button has a DialogResult and the form has no CancelButton, so no click closes the window by
 * itself; closing is left to the handlers the owner attaches.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TalsaVo.Src.UC.FileTransfertUC
{
    /// <summary>
    /// Fenêtre de fusion d'un fichier DTC : héberge MergeIniFileUC. Les clics de mergeBtn et
    /// cancelBtn sont branchés par FileTransfertUC, qui ferme (Dispose) la fenêtre lui-même.
    /// </summary>
    public class MergeIniFileDsg : Form
    {
        private IContainer components = null;
        private MergeIniFileUC mergeIniFileUC;
        public Button mergeBtn;
        public Button cancelBtn;

        public MergeIniFileDsg()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Returns the hosted control created in InitializeComponent.
        /// </summary>
        public MergeIniFileUC getMergeIniFileUC()
        {
            return this.mergeIniFileUC;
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
            this.mergeIniFileUC = new MergeIniFileUC();
            this.mergeBtn = new Button();
            this.cancelBtn = new Button();
            this.SuspendLayout();
            //
            // mergeIniFileUC
            //
            this.mergeIniFileUC.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.mergeIniFileUC.Location = new Point(12, 12);
            this.mergeIniFileUC.Name = "mergeIniFileUC";
            this.mergeIniFileUC.Size = new Size(477, 272);
            this.mergeIniFileUC.TabIndex = 0;
            //
            // mergeBtn (pas de DialogResult : FileTransfertUC gère la fermeture)
            //
            this.mergeBtn.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.mergeBtn.Location = new Point(333, 290);
            this.mergeBtn.Name = "mergeBtn";
            this.mergeBtn.Size = new Size(75, 23);
            this.mergeBtn.TabIndex = 1;
            this.mergeBtn.Text = "Merge";
            this.mergeBtn.UseVisualStyleBackColor = true;
            //
            // cancelBtn
            //
            this.cancelBtn.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.cancelBtn.Location = new Point(414, 290);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new Size(75, 23);
            this.cancelBtn.TabIndex = 2;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            //
            // MergeIniFileDsg
            // (pas de CancelButton : il donnerait DialogResult.Cancel à cancelBtn)
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(501, 325);
            this.Controls.Add(this.mergeIniFileUC);
            this.Controls.Add(this.mergeBtn);
            this.Controls.Add(this.cancelBtn);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(517, 363);
            this.Name = "MergeIniFileDsg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Merge of DTC Files";
            this.ResumeLayout(false);
        }
    }
}
