using System;

namespace TalsaVo.Src.UC.LauncherUC
{
    partial class IvcUC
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
            this.ivcGrpBox = new System.Windows.Forms.GroupBox();
            this.clientRdBtn = new System.Windows.Forms.RadioButton();
            this.serverRdBtn = new System.Windows.Forms.RadioButton();
            this.ivcServerAdressGrpBox = new System.Windows.Forms.GroupBox();
            this.ipHostCommsCBox = new System.Windows.Forms.ComboBox();
            this.ivcChkBox = new System.Windows.Forms.CheckBox();
            this.teamGrpBox = new System.Windows.Forms.GroupBox();
            this.redRdBtn = new System.Windows.Forms.RadioButton();
            this.blueRdBtn = new System.Windows.Forms.RadioButton();
            this.commsQualityGrpBox = new System.Windows.Forms.GroupBox();
            this.lowfiRdBtn = new System.Windows.Forms.RadioButton();
            this.hifiRdBtn = new System.Windows.Forms.RadioButton();
            this.ivcGrpBox.SuspendLayout();
            this.ivcServerAdressGrpBox.SuspendLayout();
            this.teamGrpBox.SuspendLayout();
            this.commsQualityGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ivcGrpBox
            // 
            this.ivcGrpBox.Controls.Add(this.clientRdBtn);
            this.ivcGrpBox.Controls.Add(this.serverRdBtn);
            this.ivcGrpBox.Controls.Add(this.ivcServerAdressGrpBox);
            this.ivcGrpBox.Controls.Add(this.ivcChkBox);
            this.ivcGrpBox.Controls.Add(this.teamGrpBox);
            this.ivcGrpBox.Controls.Add(this.commsQualityGrpBox);
            this.ivcGrpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ivcGrpBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ivcGrpBox.Location = new System.Drawing.Point(0, 0);
            this.ivcGrpBox.Name = "ivcGrpBox";
            this.ivcGrpBox.Size = new System.Drawing.Size(369, 186);
            this.ivcGrpBox.TabIndex = 58;
            this.ivcGrpBox.TabStop = false;
            this.ivcGrpBox.Text = "Internal Voice Communication";
            // 
            // clientRdBtn
            // 
            this.clientRdBtn.AutoSize = true;
            this.clientRdBtn.Checked = true;
            this.clientRdBtn.Enabled = false;
            this.clientRdBtn.Location = new System.Drawing.Point(306, 18);
            this.clientRdBtn.Name = "clientRdBtn";
            this.clientRdBtn.Size = new System.Drawing.Size(51, 17);
            this.clientRdBtn.TabIndex = 51;
            this.clientRdBtn.TabStop = true;
            this.clientRdBtn.Text = "Client";
            this.clientRdBtn.UseVisualStyleBackColor = true;
            // 
            // serverRdBtn
            // 
            this.serverRdBtn.AutoSize = true;
            this.serverRdBtn.Enabled = false;
            this.serverRdBtn.Location = new System.Drawing.Point(244, 18);
            this.serverRdBtn.Name = "serverRdBtn";
            this.serverRdBtn.Size = new System.Drawing.Size(56, 17);
            this.serverRdBtn.TabIndex = 50;
            this.serverRdBtn.Text = "Server";
            this.serverRdBtn.UseVisualStyleBackColor = true;
            this.serverRdBtn.CheckedChanged += new System.EventHandler(this.serverRdBtn_CheckedChanged);
            // 
            // ivcServerAdressGrpBox
            // 
            this.ivcServerAdressGrpBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ivcServerAdressGrpBox.Controls.Add(this.ipHostCommsCBox);
            this.ivcServerAdressGrpBox.Enabled = false;
            this.ivcServerAdressGrpBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ivcServerAdressGrpBox.Location = new System.Drawing.Point(6, 42);
            this.ivcServerAdressGrpBox.Name = "ivcServerAdressGrpBox";
            this.ivcServerAdressGrpBox.Size = new System.Drawing.Size(357, 58);
            this.ivcServerAdressGrpBox.TabIndex = 1;
            this.ivcServerAdressGrpBox.TabStop = false;
            this.ivcServerAdressGrpBox.Text = "Server Adress";
            // 
            // ipHostCommsCBox
            // 
            this.ipHostCommsCBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ipHostCommsCBox.FormattingEnabled = true;
            this.ipHostCommsCBox.Location = new System.Drawing.Point(6, 19);
            this.ipHostCommsCBox.Name = "ipHostCommsCBox";
            this.ipHostCommsCBox.Size = new System.Drawing.Size(345, 21);
            this.ipHostCommsCBox.TabIndex = 0;
            this.ipHostCommsCBox.Text = "0.0.0.0";
            this.ipHostCommsCBox.Leave += new System.EventHandler(this.ipHostCommsCBox_Leave);
            // 
            // ivcChkBox
            // 
            this.ivcChkBox.AutoSize = true;
            this.ivcChkBox.Location = new System.Drawing.Point(12, 19);
            this.ivcChkBox.Name = "ivcChkBox";
            this.ivcChkBox.Size = new System.Drawing.Size(85, 17);
            this.ivcChkBox.TabIndex = 0;
            this.ivcChkBox.Text = "Enabled IVC";
            this.ivcChkBox.UseVisualStyleBackColor = true;
            this.ivcChkBox.CheckedChanged += new System.EventHandler(this.ivcChkBox_CheckedChanged);
            // 
            // teamGrpBox
            // 
            this.teamGrpBox.Controls.Add(this.redRdBtn);
            this.teamGrpBox.Controls.Add(this.blueRdBtn);
            this.teamGrpBox.Enabled = false;
            this.teamGrpBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.teamGrpBox.Location = new System.Drawing.Point(6, 106);
            this.teamGrpBox.Name = "teamGrpBox";
            this.teamGrpBox.Size = new System.Drawing.Size(175, 73);
            this.teamGrpBox.TabIndex = 2;
            this.teamGrpBox.TabStop = false;
            this.teamGrpBox.Text = "Team";
            // 
            // redRdBtn
            // 
            this.redRdBtn.AutoSize = true;
            this.redRdBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.redRdBtn.ForeColor = System.Drawing.Color.Crimson;
            this.redRdBtn.Location = new System.Drawing.Point(13, 39);
            this.redRdBtn.Name = "redRdBtn";
            this.redRdBtn.Size = new System.Drawing.Size(48, 17);
            this.redRdBtn.TabIndex = 1;
            this.redRdBtn.Text = "Red";
            this.redRdBtn.UseVisualStyleBackColor = true;
            // 
            // blueRdBtn
            // 
            this.blueRdBtn.AutoSize = true;
            this.blueRdBtn.Checked = true;
            this.blueRdBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.blueRdBtn.ForeColor = System.Drawing.Color.MediumBlue;
            this.blueRdBtn.Location = new System.Drawing.Point(13, 19);
            this.blueRdBtn.Name = "blueRdBtn";
            this.blueRdBtn.Size = new System.Drawing.Size(50, 17);
            this.blueRdBtn.TabIndex = 0;
            this.blueRdBtn.TabStop = true;
            this.blueRdBtn.Text = "Blue";
            this.blueRdBtn.UseVisualStyleBackColor = true;
            // 
            // commsQualityGrpBox
            // 
            this.commsQualityGrpBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.commsQualityGrpBox.Controls.Add(this.lowfiRdBtn);
            this.commsQualityGrpBox.Controls.Add(this.hifiRdBtn);
            this.commsQualityGrpBox.Enabled = false;
            this.commsQualityGrpBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.commsQualityGrpBox.Location = new System.Drawing.Point(188, 106);
            this.commsQualityGrpBox.Name = "commsQualityGrpBox";
            this.commsQualityGrpBox.Size = new System.Drawing.Size(175, 73);
            this.commsQualityGrpBox.TabIndex = 3;
            this.commsQualityGrpBox.TabStop = false;
            this.commsQualityGrpBox.Text = "Comms\' Quality";
            // 
            // lowfiRdBtn
            // 
            this.lowfiRdBtn.AutoSize = true;
            this.lowfiRdBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lowfiRdBtn.Location = new System.Drawing.Point(16, 39);
            this.lowfiRdBtn.Name = "lowfiRdBtn";
            this.lowfiRdBtn.Size = new System.Drawing.Size(56, 17);
            this.lowfiRdBtn.TabIndex = 1;
            this.lowfiRdBtn.Text = "Low-Fi";
            this.lowfiRdBtn.UseVisualStyleBackColor = true;
            // 
            // hifiRdBtn
            // 
            this.hifiRdBtn.AutoSize = true;
            this.hifiRdBtn.Checked = true;
            this.hifiRdBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.hifiRdBtn.Location = new System.Drawing.Point(16, 19);
            this.hifiRdBtn.Name = "hifiRdBtn";
            this.hifiRdBtn.Size = new System.Drawing.Size(43, 17);
            this.hifiRdBtn.TabIndex = 0;
            this.hifiRdBtn.TabStop = true;
            this.hifiRdBtn.Text = "Hi-fi";
            this.hifiRdBtn.UseVisualStyleBackColor = true;
            // 
            // IvcUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ivcGrpBox);
            this.Name = "IvcUC";
            this.Size = new System.Drawing.Size(369, 186);
            this.ivcGrpBox.ResumeLayout(false);
            this.ivcGrpBox.PerformLayout();
            this.ivcServerAdressGrpBox.ResumeLayout(false);
            this.teamGrpBox.ResumeLayout(false);
            this.teamGrpBox.PerformLayout();
            this.commsQualityGrpBox.ResumeLayout(false);
            this.commsQualityGrpBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox ivcGrpBox;
        private System.Windows.Forms.GroupBox ivcServerAdressGrpBox;
        public System.Windows.Forms.CheckBox ivcChkBox;
        public System.Windows.Forms.GroupBox teamGrpBox;
        public System.Windows.Forms.RadioButton redRdBtn;
        public System.Windows.Forms.RadioButton blueRdBtn;
        public System.Windows.Forms.GroupBox commsQualityGrpBox;
        public System.Windows.Forms.RadioButton lowfiRdBtn;
        private System.Windows.Forms.RadioButton hifiRdBtn;
        public System.Windows.Forms.ComboBox ipHostCommsCBox;
        private System.Windows.Forms.RadioButton clientRdBtn;
        private System.Windows.Forms.RadioButton serverRdBtn;
    }
}
