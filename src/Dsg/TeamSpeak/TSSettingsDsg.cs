/*
 * Hosts the TeamSpeak settings panel in a fixed dialog. The panel reads its values when the form's
 * Load event fires. The OK Click handler asks the panel to save, and the button's DialogResult
 * then closes the form. Cancel and Escape close the form without saving anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TalsaVo.Src.UC.ConfigUC;

namespace TalsaVo.Src.Dsg.TeamSpeak
{
    /// <summary>
    /// Fenêtre des réglages TeamSpeak : héberge TSSettingsUC. OK enregistre dans Settings (sans
    /// écrire le fichier, c'est l'appelant qui le fait), Cancel n'enregistre rien.
    /// </summary>
    public class TSSettingsDsg : Form
    {
        private IContainer components = null;
        private TSSettingsUC tsSettingsUC;
        private Button okBtn;
        private Button cancelBtn;

        public TSSettingsDsg()
        {
            this.InitializeComponent();
        }

        private void TSSettingsDsg_Load(object sender, EventArgs e)
        {
            this.tsSettingsUC.loadData();
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            // Un délai invalide est enregistré à 0 par l'UC ; on ferme quand même avec OK.
            this.tsSettingsUC.saveData();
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
            this.tsSettingsUC = new TSSettingsUC();
            this.okBtn = new Button();
            this.cancelBtn = new Button();
            this.SuspendLayout();
            //
            // tsSettingsUC
            //
            this.tsSettingsUC.Location = new Point(12, 12);
            this.tsSettingsUC.Name = "tsSettingsUC";
            this.tsSettingsUC.Size = new Size(273, 56);
            this.tsSettingsUC.TabIndex = 0;
            //
            // okBtn
            //
            this.okBtn.DialogResult = DialogResult.OK;
            this.okBtn.Location = new Point(129, 74);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new Size(75, 23);
            this.okBtn.TabIndex = 1;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new EventHandler(this.okBtn_Click);
            //
            // cancelBtn
            //
            this.cancelBtn.DialogResult = DialogResult.Cancel;
            this.cancelBtn.Location = new Point(210, 74);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new Size(75, 23);
            this.cancelBtn.TabIndex = 2;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            //
            // TSSettingsDsg
            //
            this.AcceptButton = this.okBtn;
            this.CancelButton = this.cancelBtn;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(297, 109);
            this.Controls.Add(this.tsSettingsUC);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.cancelBtn);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TSSettingsDsg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "TeamSpeak Settings";
            this.Load += new EventHandler(this.TSSettingsDsg_Load);
            this.ResumeLayout(false);
        }
    }
}
