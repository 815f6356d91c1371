namespace TalsaVo.Src.UC.ConfigUC
{
    partial class DeviceToLaunch
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpBox1 = new System.Windows.Forms.GroupBox();
            this.profilsGrpBox = new System.Windows.Forms.GroupBox();
            this.emulationChkBox = new System.Windows.Forms.CheckBox();
            this.profil1Lbl = new System.Windows.Forms.Label();
            this.profil2Lbl = new System.Windows.Forms.Label();
            this.browse1Btn = new System.Windows.Forms.Button();
            this.profil2TxtBox = new System.Windows.Forms.TextBox();
            this.profil1TxtBox = new System.Windows.Forms.TextBox();
            this.browse2Btn = new System.Windows.Forms.Button();
            this.cougarChkBox = new System.Windows.Forms.CheckBox();
            this.trackIRChkBox = new System.Windows.Forms.CheckBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.grpBox1.SuspendLayout();
            this.profilsGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBox1
            // 
            this.grpBox1.Controls.Add(this.profilsGrpBox);
            this.grpBox1.Controls.Add(this.cougarChkBox);
            this.grpBox1.Controls.Add(this.trackIRChkBox);
            this.grpBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBox1.Location = new System.Drawing.Point(0, 0);
            this.grpBox1.Name = "grpBox1";
            this.grpBox1.Size = new System.Drawing.Size(602, 217);
            this.grpBox1.TabIndex = 8;
            this.grpBox1.TabStop = false;
            this.grpBox1.Text = "Devices to Launch";
            // 
            // profilsGrpBox
            // 
            this.profilsGrpBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.profilsGrpBox.Controls.Add(this.emulationChkBox);
            this.profilsGrpBox.Controls.Add(this.profil1Lbl);
            this.profilsGrpBox.Controls.Add(this.profil2Lbl);
            this.profilsGrpBox.Controls.Add(this.browse1Btn);
            this.profilsGrpBox.Controls.Add(this.profil2TxtBox);
            this.profilsGrpBox.Controls.Add(this.profil1TxtBox);
            this.profilsGrpBox.Controls.Add(this.browse2Btn);
            this.profilsGrpBox.Enabled = false;
            this.profilsGrpBox.Location = new System.Drawing.Point(15, 65);
            this.profilsGrpBox.Name = "profilsGrpBox";
            this.profilsGrpBox.Size = new System.Drawing.Size(575, 143);
            this.profilsGrpBox.TabIndex = 2;
            this.profilsGrpBox.TabStop = false;
            this.profilsGrpBox.Text = "Profils";
            // 
            // emulationChkBox
            // 
            this.emulationChkBox.AutoSize = true;
            this.emulationChkBox.Location = new System.Drawing.Point(18, 19);
            this.emulationChkBox.Name = "emulationChkBox";
            this.emulationChkBox.Size = new System.Drawing.Size(91, 17);
            this.emulationChkBox.TabIndex = 0;
            this.emulationChkBox.Text = "Emulation ON";
            this.emulationChkBox.UseVisualStyleBackColor = true;
            // 
            // profil1Lbl
            // 
            this.profil1Lbl.AutoSize = true;
            this.profil1Lbl.Location = new System.Drawing.Point(15, 48);
            this.profil1Lbl.Name = "profil1Lbl";
            this.profil1Lbl.Size = new System.Drawing.Size(116, 13);
            this.profil1Lbl.TabIndex = 10;
            this.profil1Lbl.Text = "Profil to load with IVC  :";
            // 
            // profil2Lbl
            // 
            this.profil2Lbl.AutoSize = true;
            this.profil2Lbl.Location = new System.Drawing.Point(15, 96);
            this.profil2Lbl.Name = "profil2Lbl";
            this.profil2Lbl.Size = new System.Drawing.Size(128, 13);
            this.profil2Lbl.TabIndex = 13;
            this.profil2Lbl.Text = "Profil to load without IVC :";
            // 
            // browse1Btn
            // 
            this.browse1Btn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.browse1Btn.Location = new System.Drawing.Point(493, 62);
            this.browse1Btn.Name = "browse1Btn";
            this.browse1Btn.Size = new System.Drawing.Size(75, 23);
            this.browse1Btn.TabIndex = 2;
            this.browse1Btn.Text = "Browse...";
            this.browse1Btn.UseVisualStyleBackColor = true;
            this.browse1Btn.Click += new System.EventHandler(this.browse1Btn_Click);
            // 
            // profil2TxtBox
            // 
            this.profil2TxtBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.profil2TxtBox.Location = new System.Drawing.Point(18, 112);
            this.profil2TxtBox.Name = "profil2TxtBox";
            this.profil2TxtBox.Size = new System.Drawing.Size(469, 20);
            this.profil2TxtBox.TabIndex = 3;
            // 
            // profil1TxtBox
            // 
            this.profil1TxtBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.profil1TxtBox.Location = new System.Drawing.Point(18, 64);
            this.profil1TxtBox.Name = "profil1TxtBox";
            this.profil1TxtBox.Size = new System.Drawing.Size(469, 20);
            this.profil1TxtBox.TabIndex = 1;
            // 
            // browse2Btn
            // 
            this.browse2Btn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.browse2Btn.Location = new System.Drawing.Point(493, 109);
            this.browse2Btn.Name = "browse2Btn";
            this.browse2Btn.Size = new System.Drawing.Size(75, 23);
            this.browse2Btn.TabIndex = 4;
            this.browse2Btn.Text = "Browse...";
            this.browse2Btn.UseVisualStyleBackColor = true;
            this.browse2Btn.Click += new System.EventHandler(this.browse2Btn_Click);
            // 
            // cougarChkBox
            // 
            this.cougarChkBox.AutoSize = true;
            this.cougarChkBox.Location = new System.Drawing.Point(15, 42);
            this.cougarChkBox.Name = "cougarChkBox";
            this.cougarChkBox.Size = new System.Drawing.Size(164, 17);
            this.cougarChkBox.TabIndex = 1;
            this.cougarChkBox.Text = "Thrustmaster HOTAS Cougar";
            this.cougarChkBox.UseVisualStyleBackColor = true;
            this.cougarChkBox.CheckedChanged += new System.EventHandler(this.cougarChkBox_CheckedChanged);
            // 
            // trackIRChkBox
            // 
            this.trackIRChkBox.AutoSize = true;
            this.trackIRChkBox.Location = new System.Drawing.Point(15, 19);
            this.trackIRChkBox.Name = "trackIRChkBox";
            this.trackIRChkBox.Size = new System.Drawing.Size(65, 17);
            this.trackIRChkBox.TabIndex = 0;
            this.trackIRChkBox.Text = "TrackIR";
            this.trackIRChkBox.UseVisualStyleBackColor = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // DeviceToLaunch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpBox1);
            this.Name = "DeviceToLaunch";
            this.Size = new System.Drawing.Size(602, 217);
            this.Load += new System.EventHandler(this.DeviceToLaunch_Load);
            this.grpBox1.ResumeLayout(false);
            this.grpBox1.PerformLayout();
            this.profilsGrpBox.ResumeLayout(false);
            this.profilsGrpBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpBox1;
        private System.Windows.Forms.Label profil1Lbl;
        private System.Windows.Forms.TextBox profil1TxtBox;
        private System.Windows.Forms.Button browse1Btn;
        private System.Windows.Forms.CheckBox cougarChkBox;
        private System.Windows.Forms.CheckBox trackIRChkBox;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label profil2Lbl;
        private System.Windows.Forms.TextBox profil2TxtBox;
        private System.Windows.Forms.Button browse2Btn;
        private System.Windows.Forms.GroupBox profilsGrpBox;
        private System.Windows.Forms.CheckBox emulationChkBox;
    }
}
