namespace TalsaVo.Src.UC.LauncherUC
{
    partial class MpCriticalOptionsUC
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mpOptionsGrpBox = new System.Windows.Forms.GroupBox();
            this.idmDataLinkChkBox = new System.Windows.Forms.CheckBox();
            this.manRadioTunChkBox = new System.Windows.Forms.CheckBox();
            this.abRelocChkBox = new System.Windows.Forms.CheckBox();
            this.treesChkBox = new System.Windows.Forms.CheckBox();
            this.turbulencesChkBox = new System.Windows.Forms.CheckBox();
            this.mpOptionsGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // mpOptionsGrpBox
            // 
            this.mpOptionsGrpBox.Controls.Add(this.idmDataLinkChkBox);
            this.mpOptionsGrpBox.Controls.Add(this.manRadioTunChkBox);
            this.mpOptionsGrpBox.Controls.Add(this.abRelocChkBox);
            this.mpOptionsGrpBox.Controls.Add(this.treesChkBox);
            this.mpOptionsGrpBox.Controls.Add(this.turbulencesChkBox);
            this.mpOptionsGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mpOptionsGrpBox.ForeColor = System.Drawing.Color.Black;
            this.mpOptionsGrpBox.Location = new System.Drawing.Point(0, 0);
            this.mpOptionsGrpBox.Name = "mpOptionsGrpBox";
            this.mpOptionsGrpBox.Size = new System.Drawing.Size(207, 154);
            this.mpOptionsGrpBox.TabIndex = 55;
            this.mpOptionsGrpBox.TabStop = false;
            this.mpOptionsGrpBox.Text = "Critical MP Options";
            // 
            // idmDataLinkChkBox
            // 
            this.idmDataLinkChkBox.AutoSize = true;
            this.idmDataLinkChkBox.ForeColor = System.Drawing.Color.Black;
            this.idmDataLinkChkBox.Location = new System.Drawing.Point(15, 26);
            this.idmDataLinkChkBox.Name = "idmDataLinkChkBox";
            this.idmDataLinkChkBox.Size = new System.Drawing.Size(88, 17);
            this.idmDataLinkChkBox.TabIndex = 4;
            this.idmDataLinkChkBox.Text = "IDM Datalink";
            this.idmDataLinkChkBox.UseVisualStyleBackColor = true;
            // 
            // manRadioTunChkBox
            // 
            this.manRadioTunChkBox.AutoSize = true;
            this.manRadioTunChkBox.ForeColor = System.Drawing.Color.Black;
            this.manRadioTunChkBox.Location = new System.Drawing.Point(15, 49);
            this.manRadioTunChkBox.Name = "manRadioTunChkBox";
            this.manRadioTunChkBox.Size = new System.Drawing.Size(128, 17);
            this.manRadioTunChkBox.TabIndex = 3;
            this.manRadioTunChkBox.Text = "Manual Radio Tuning";
            this.manRadioTunChkBox.UseVisualStyleBackColor = true;
            // 
            // abRelocChkBox
            // 
            this.abRelocChkBox.AutoSize = true;
            this.abRelocChkBox.ForeColor = System.Drawing.Color.Black;
            this.abRelocChkBox.Location = new System.Drawing.Point(15, 118);
            this.abRelocChkBox.Name = "abRelocChkBox";
            this.abRelocChkBox.Size = new System.Drawing.Size(116, 17);
            this.abRelocChkBox.TabIndex = 2;
            this.abRelocChkBox.Text = "AirBase Relocation";
            this.abRelocChkBox.UseVisualStyleBackColor = true;
            // 
            // treesChkBox
            // 
            this.treesChkBox.AutoSize = true;
            this.treesChkBox.ForeColor = System.Drawing.Color.Black;
            this.treesChkBox.Location = new System.Drawing.Point(15, 72);
            this.treesChkBox.Name = "treesChkBox";
            this.treesChkBox.Size = new System.Drawing.Size(53, 17);
            this.treesChkBox.TabIndex = 1;
            this.treesChkBox.Text = "Trees";
            this.treesChkBox.UseVisualStyleBackColor = true;
            // 
            // turbulencesChkBox
            // 
            this.turbulencesChkBox.AutoSize = true;
            this.turbulencesChkBox.ForeColor = System.Drawing.Color.Black;
            this.turbulencesChkBox.Location = new System.Drawing.Point(15, 95);
            this.turbulencesChkBox.Name = "turbulencesChkBox";
            this.turbulencesChkBox.Size = new System.Drawing.Size(85, 17);
            this.turbulencesChkBox.TabIndex = 0;
            this.turbulencesChkBox.Text = "Turbulences";
            this.turbulencesChkBox.UseVisualStyleBackColor = true;
            // 
            // MpCriticalOptionsUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mpOptionsGrpBox);
            this.Name = "MpCriticalOptionsUC";
            this.Size = new System.Drawing.Size(207, 154);
            this.mpOptionsGrpBox.ResumeLayout(false);
            this.mpOptionsGrpBox.PerformLayout();
            this.ResumeLayout(false);
            
        }

        #endregion

        private System.Windows.Forms.GroupBox mpOptionsGrpBox;
        private System.Windows.Forms.CheckBox abRelocChkBox;
        private System.Windows.Forms.CheckBox treesChkBox;
        private System.Windows.Forms.CheckBox turbulencesChkBox;
        private System.Windows.Forms.CheckBox manRadioTunChkBox;
        private System.Windows.Forms.CheckBox idmDataLinkChkBox;



    }
}
