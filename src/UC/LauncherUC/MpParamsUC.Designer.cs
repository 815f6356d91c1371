namespace TalsaVo.Src.UC.LauncherUC
{
    partial class MpParamsUC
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

        private void InitializeComponent()
        {
            this.mpParamsGrpBox = new System.Windows.Forms.GroupBox();
            this.clientRdBtn = new System.Windows.Forms.RadioButton();
            this.serverRdBtn = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.bwClientLbl = new System.Windows.Forms.Label();
            this.autoConfBtn = new System.Windows.Forms.Button();
            this.bwClientTxtBox = new System.Windows.Forms.TextBox();
            this.ipHostGameCBox = new System.Windows.Forms.ComboBox();
            this.hiresChkBox = new System.Windows.Forms.CheckBox();
            this.otherParamsChkBox = new System.Windows.Forms.CheckBox();
            this.bwChkBox = new System.Windows.Forms.CheckBox();
            this.paramTxtBox = new System.Windows.Forms.TextBox();
            this.bwTxtBox = new System.Windows.Forms.TextBox();
            this.hostIpLbl = new System.Windows.Forms.Label();
            this.mpParamsGrpBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mpParamsGrpBox
            // 
            this.mpParamsGrpBox.Controls.Add(this.clientRdBtn);
            this.mpParamsGrpBox.Controls.Add(this.serverRdBtn);
            this.mpParamsGrpBox.Controls.Add(this.groupBox1);
            this.mpParamsGrpBox.Controls.Add(this.ipHostGameCBox);
            this.mpParamsGrpBox.Controls.Add(this.hiresChkBox);
            this.mpParamsGrpBox.Controls.Add(this.otherParamsChkBox);
            this.mpParamsGrpBox.Controls.Add(this.bwChkBox);
            this.mpParamsGrpBox.Controls.Add(this.paramTxtBox);
            this.mpParamsGrpBox.Controls.Add(this.bwTxtBox);
            this.mpParamsGrpBox.Controls.Add(this.hostIpLbl);
            this.mpParamsGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mpParamsGrpBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mpParamsGrpBox.Location = new System.Drawing.Point(0, 0);
            this.mpParamsGrpBox.Name = "mpParamsGrpBox";
            this.mpParamsGrpBox.Size = new System.Drawing.Size(191, 294);
            this.mpParamsGrpBox.TabIndex = 56;
            this.mpParamsGrpBox.TabStop = false;
            this.mpParamsGrpBox.Text = "MP Parameters";
            // 
            // clientRdBtn
            // 
            this.clientRdBtn.AutoSize = true;
            this.clientRdBtn.Checked = true;
            this.clientRdBtn.Location = new System.Drawing.Point(101, 19);
            this.clientRdBtn.Name = "clientRdBtn";
            this.clientRdBtn.Size = new System.Drawing.Size(51, 17);
            this.clientRdBtn.TabIndex = 49;
            this.clientRdBtn.TabStop = true;
            this.clientRdBtn.Text = "Client";
            this.clientRdBtn.UseVisualStyleBackColor = true;
            // 
            // serverRdBtn
            // 
            this.serverRdBtn.AutoSize = true;
            this.serverRdBtn.Location = new System.Drawing.Point(39, 19);
            this.serverRdBtn.Name = "serverRdBtn";
            this.serverRdBtn.Size = new System.Drawing.Size(56, 17);
            this.serverRdBtn.TabIndex = 48;
            this.serverRdBtn.Text = "Server";
            this.serverRdBtn.UseVisualStyleBackColor = true;
            this.serverRdBtn.CheckedChanged += new System.EventHandler(this.serverRdBtn_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.bwClientLbl);
            this.groupBox1.Controls.Add(this.autoConfBtn);
            this.groupBox1.Controls.Add(this.bwClientTxtBox);
            this.groupBox1.Location = new System.Drawing.Point(17, 83);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(159, 63);
            this.groupBox1.TabIndex = 47;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Configuration";
            // 
            // bwClientLbl
            // 
            this.bwClientLbl.AutoSize = true;
            this.bwClientLbl.Location = new System.Drawing.Point(10, 18);
            this.bwClientLbl.Name = "bwClientLbl";
            this.bwClientLbl.Size = new System.Drawing.Size(93, 13);
            this.bwClientLbl.TabIndex = 45;
            this.bwClientLbl.Text = "Client's Bandwith :";
            this.bwClientLbl.Visible = false;
            // 
            // autoConfBtn
            // 
            this.autoConfBtn.Location = new System.Drawing.Point(28, 24);
            this.autoConfBtn.Name = "autoConfBtn";
            this.autoConfBtn.Size = new System.Drawing.Size(103, 23);
            this.autoConfBtn.TabIndex = 46;
            this.autoConfBtn.Text = "Auto Configuration";
            this.autoConfBtn.UseVisualStyleBackColor = true;
            this.autoConfBtn.Click += new System.EventHandler(this.autoConfBtn_Click);
            // 
            // bwClientTxtBox
            // 
            this.bwClientTxtBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.bwClientTxtBox.Location = new System.Drawing.Point(11, 34);
            this.bwClientTxtBox.Name = "bwClientTxtBox";
            this.bwClientTxtBox.Size = new System.Drawing.Size(137, 20);
            this.bwClientTxtBox.TabIndex = 44;
            this.bwClientTxtBox.Text = "256";
            this.bwClientTxtBox.Visible = false;
            // 
            // ipHostGameCBox
            // 
            this.ipHostGameCBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ipHostGameCBox.FormattingEnabled = true;
            this.ipHostGameCBox.Location = new System.Drawing.Point(17, 55);
            this.ipHostGameCBox.Name = "ipHostGameCBox";
            this.ipHostGameCBox.Size = new System.Drawing.Size(159, 21);
            this.ipHostGameCBox.TabIndex = 0;
            this.ipHostGameCBox.Text = "0.0.0.0";
            this.ipHostGameCBox.Leave += new System.EventHandler(this.ipHostGameCBox_Leave);
            // 
            // hiresChkBox
            // 
            this.hiresChkBox.AutoSize = true;
            this.hiresChkBox.Location = new System.Drawing.Point(17, 159);
            this.hiresChkBox.Name = "hiresChkBox";
            this.hiresChkBox.Size = new System.Drawing.Size(50, 17);
            this.hiresChkBox.TabIndex = 1;
            this.hiresChkBox.Text = "Hires";
            this.hiresChkBox.UseVisualStyleBackColor = true;
            // 
            // otherParamsChkBox
            // 
            this.otherParamsChkBox.AutoSize = true;
            this.otherParamsChkBox.Location = new System.Drawing.Point(17, 230);
            this.otherParamsChkBox.Name = "otherParamsChkBox";
            this.otherParamsChkBox.Size = new System.Drawing.Size(108, 17);
            this.otherParamsChkBox.TabIndex = 4;
            this.otherParamsChkBox.Text = "Other Parameters";
            this.otherParamsChkBox.UseVisualStyleBackColor = true;
            this.otherParamsChkBox.CheckedChanged += new System.EventHandler(this.otherParamsChkBox_CheckedChanged);
            // 
            // bwChkBox
            // 
            this.bwChkBox.AutoSize = true;
            this.bwChkBox.Location = new System.Drawing.Point(17, 181);
            this.bwChkBox.Name = "bwChkBox";
            this.bwChkBox.Size = new System.Drawing.Size(76, 17);
            this.bwChkBox.TabIndex = 2;
            this.bwChkBox.Text = "Bandwitdh";
            this.bwChkBox.UseVisualStyleBackColor = true;
            this.bwChkBox.CheckedChanged += new System.EventHandler(this.bwChkBox_CheckedChanged);
            // 
            // paramTxtBox
            // 
            this.paramTxtBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.paramTxtBox.Enabled = false;
            this.paramTxtBox.Location = new System.Drawing.Point(34, 253);
            this.paramTxtBox.Name = "paramTxtBox";
            this.paramTxtBox.Size = new System.Drawing.Size(142, 20);
            this.paramTxtBox.TabIndex = 5;
            // 
            // bwTxtBox
            // 
            this.bwTxtBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.bwTxtBox.Enabled = false;
            this.bwTxtBox.Location = new System.Drawing.Point(34, 204);
            this.bwTxtBox.Name = "bwTxtBox";
            this.bwTxtBox.Size = new System.Drawing.Size(142, 20);
            this.bwTxtBox.TabIndex = 3;
            this.bwTxtBox.Leave += new System.EventHandler(this.bwTxtBox_Leave);
            this.bwTxtBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.bwTxtBox_KeyPress);
            // 
            // hostIpLbl
            // 
            this.hostIpLbl.AutoSize = true;
            this.hostIpLbl.Location = new System.Drawing.Point(14, 39);
            this.hostIpLbl.Name = "hostIpLbl";
            this.hostIpLbl.Size = new System.Drawing.Size(48, 13);
            this.hostIpLbl.TabIndex = 40;
            this.hostIpLbl.Text = "Host IP :";
            // 
            // MpParamsUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mpParamsGrpBox);
            this.Name = "MpParamsUC";
            this.Size = new System.Drawing.Size(191, 294);
            this.Load += new System.EventHandler(this.MpParamsUC_Load);
            this.mpParamsGrpBox.ResumeLayout(false);
            this.mpParamsGrpBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox mpParamsGrpBox;
        private System.Windows.Forms.Label hostIpLbl;
        private System.Windows.Forms.Label bwClientLbl;
        private System.Windows.Forms.Button autoConfBtn;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton clientRdBtn;
        private System.Windows.Forms.RadioButton serverRdBtn;
        private System.Windows.Forms.CheckBox hiresChkBox;
        private System.Windows.Forms.CheckBox otherParamsChkBox;
        private System.Windows.Forms.CheckBox bwChkBox;
        private System.Windows.Forms.TextBox paramTxtBox;
        private System.Windows.Forms.TextBox bwTxtBox;
        private System.Windows.Forms.ComboBox ipHostGameCBox;
        private System.Windows.Forms.TextBox bwClientTxtBox;
    }
}
