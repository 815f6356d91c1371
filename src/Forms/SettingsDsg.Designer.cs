namespace TalsaVo.Src.Forms
{
    partial class SettingsDsg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gameHostIPsUC = new TalsaVo.Src.UC.ConfigUC.FavoriteIPsUC();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ivcHostIPsUC = new TalsaVo.Src.UC.ConfigUC.FavoriteIPsUC();
            this.applyBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.okBtn = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.hostPanelBtn = new System.Windows.Forms.Button();
            this.ftpPanelBtn = new System.Windows.Forms.Button();
            this.connectionPanelBtn = new System.Windows.Forms.Button();
            this.ftpPnl = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.ftpConfigUC = new TalsaVo.Src.UC.FileTransfertUC.FtpSettingsUC();
            this.hostsPnl = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.connectionPnl = new System.Windows.Forms.Panel();
            this.connectionTestUC = new TalsaVo.Src.UC.ConfigUC.ConnectionTestUC();
            this.devicesPnl = new System.Windows.Forms.Panel();
            this.deviceToLaunchUC = new TalsaVo.Src.UC.ConfigUC.DeviceToLaunch();
            this.checkAtStartUC = new TalsaVo.Src.UC.ConfigUC.CheckAtStartUC();
            this.onClosePnl = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.onCloseProgsUC = new TalsaVo.Src.UC.ConfigUC.FavoriteProgsUC();
            this.atStartPnl = new System.Windows.Forms.Panel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.atStartProgsUC = new TalsaVo.Src.UC.ConfigUC.FavoriteProgsUC();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.devicesBtn = new System.Windows.Forms.Button();
            this.onCloseBtn = new System.Windows.Forms.Button();
            this.atStartBtn = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.ftpPnl.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.hostsPnl.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.connectionPnl.SuspendLayout();
            this.devicesPnl.SuspendLayout();
            this.onClosePnl.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.atStartPnl.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.gameHostIPsUC);
            this.groupBox1.Location = new System.Drawing.Point(6, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(455, 199);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Game Host IPs";
            // 
            // gameHostIPsUC
            // 
            this.gameHostIPsUC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gameHostIPsUC.Location = new System.Drawing.Point(3, 16);
            this.gameHostIPsUC.Name = "gameHostIPsUC";
            this.gameHostIPsUC.Profiles = null;
            this.gameHostIPsUC.Size = new System.Drawing.Size(449, 180);
            this.gameHostIPsUC.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.ivcHostIPsUC);
            this.groupBox2.Location = new System.Drawing.Point(6, 217);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(455, 196);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Ivc Host IPs";
            // 
            // ivcHostIPsUC
            // 
            this.ivcHostIPsUC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ivcHostIPsUC.Location = new System.Drawing.Point(3, 16);
            this.ivcHostIPsUC.Name = "ivcHostIPsUC";
            this.ivcHostIPsUC.Profiles = null;
            this.ivcHostIPsUC.Size = new System.Drawing.Size(449, 177);
            this.ivcHostIPsUC.TabIndex = 0;
            // 
            // applyBtn
            // 
            this.applyBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.applyBtn.Location = new System.Drawing.Point(405, 5);
            this.applyBtn.Name = "applyBtn";
            this.applyBtn.Size = new System.Drawing.Size(75, 23);
            this.applyBtn.TabIndex = 99;
            this.applyBtn.Text = "Apply";
            this.applyBtn.UseVisualStyleBackColor = true;
            this.applyBtn.Click += new System.EventHandler(this.applyBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelBtn.Location = new System.Drawing.Point(324, 5);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(75, 23);
            this.cancelBtn.TabIndex = 98;
            this.cancelBtn.Text = "Cancel";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // okBtn
            // 
            this.okBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okBtn.Location = new System.Drawing.Point(243, 5);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(75, 23);
            this.okBtn.TabIndex = 97;
            this.okBtn.Text = "Ok";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(110, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(2, 585);
            this.panel1.TabIndex = 28;
            // 
            // hostPanelBtn
            // 
            this.hostPanelBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.hostPanelBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hostPanelBtn.Location = new System.Drawing.Point(6, 173);
            this.hostPanelBtn.Name = "hostPanelBtn";
            this.hostPanelBtn.Size = new System.Drawing.Size(100, 50);
            this.hostPanelBtn.TabIndex = 3;
            this.hostPanelBtn.Text = "Host Profiles";
            this.hostPanelBtn.UseVisualStyleBackColor = true;
            this.hostPanelBtn.Click += new System.EventHandler(this.hostPanelBtn_Click);
            // 
            // ftpPanelBtn
            // 
            this.ftpPanelBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.ftpPanelBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ftpPanelBtn.Location = new System.Drawing.Point(6, 229);
            this.ftpPanelBtn.Name = "ftpPanelBtn";
            this.ftpPanelBtn.Size = new System.Drawing.Size(100, 50);
            this.ftpPanelBtn.TabIndex = 4;
            this.ftpPanelBtn.Text = "FTP";
            this.ftpPanelBtn.UseVisualStyleBackColor = true;
            this.ftpPanelBtn.Click += new System.EventHandler(this.ftpPanelBtn_Click);
            // 
            // connectionPanelBtn
            // 
            this.connectionPanelBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.connectionPanelBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.connectionPanelBtn.Location = new System.Drawing.Point(6, 285);
            this.connectionPanelBtn.Name = "connectionPanelBtn";
            this.connectionPanelBtn.Size = new System.Drawing.Size(100, 50);
            this.connectionPanelBtn.TabIndex = 5;
            this.connectionPanelBtn.Text = "Connection Test";
            this.connectionPanelBtn.UseVisualStyleBackColor = true;
            this.connectionPanelBtn.Click += new System.EventHandler(this.connectionPanelBtn_Click);
            // 
            // ftpPnl
            // 
            this.ftpPnl.Controls.Add(this.groupBox3);
            this.ftpPnl.Location = new System.Drawing.Point(150, 158);
            this.ftpPnl.Name = "ftpPnl";
            this.ftpPnl.Size = new System.Drawing.Size(483, 417);
            this.ftpPnl.TabIndex = 10;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.ftpConfigUC);
            this.groupBox3.Location = new System.Drawing.Point(6, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(465, 402);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "FTP Profiles";
            // 
            // ftpConfigUC
            // 
            this.ftpConfigUC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ftpConfigUC.Location = new System.Drawing.Point(5, 19);
            this.ftpConfigUC.Name = "ftpConfigUC";
            this.ftpConfigUC.Size = new System.Drawing.Size(450, 377);
            this.ftpConfigUC.TabIndex = 0;
            // 
            // hostsPnl
            // 
            this.hostsPnl.Controls.Add(this.groupBox1);
            this.hostsPnl.Controls.Add(this.groupBox2);
            this.hostsPnl.Location = new System.Drawing.Point(192, 117);
            this.hostsPnl.Name = "hostsPnl";
            this.hostsPnl.Size = new System.Drawing.Size(470, 448);
            this.hostsPnl.TabIndex = 9;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(112, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.connectionPnl);
            this.splitContainer1.Panel1.Controls.Add(this.ftpPnl);
            this.splitContainer1.Panel1.Controls.Add(this.hostsPnl);
            this.splitContainer1.Panel1.Controls.Add(this.devicesPnl);
            this.splitContainer1.Panel1.Controls.Add(this.onClosePnl);
            this.splitContainer1.Panel1.Controls.Add(this.atStartPnl);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.okBtn);
            this.splitContainer1.Panel2.Controls.Add(this.cancelBtn);
            this.splitContainer1.Panel2.Controls.Add(this.applyBtn);
            this.splitContainer1.Size = new System.Drawing.Size(483, 454);
            this.splitContainer1.SplitterDistance = 417;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 34;
            // 
            // connectionPnl
            // 
            this.connectionPnl.Controls.Add(this.connectionTestUC);
            this.connectionPnl.Location = new System.Drawing.Point(95, 189);
            this.connectionPnl.Name = "connectionPnl";
            this.connectionPnl.Size = new System.Drawing.Size(483, 417);
            this.connectionPnl.TabIndex = 11;
            // 
            // connectionTestUC
            // 
            this.connectionTestUC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.connectionTestUC.Location = new System.Drawing.Point(6, 12);
            this.connectionTestUC.Name = "connectionTestUC";
            this.connectionTestUC.Size = new System.Drawing.Size(464, 224);
            this.connectionTestUC.TabIndex = 0;
            // 
            // devicesPnl
            // 
            this.devicesPnl.Controls.Add(this.deviceToLaunchUC);
            this.devicesPnl.Controls.Add(this.checkAtStartUC);
            this.devicesPnl.Location = new System.Drawing.Point(244, 97);
            this.devicesPnl.Name = "devicesPnl";
            this.devicesPnl.Size = new System.Drawing.Size(418, 417);
            this.devicesPnl.TabIndex = 8;
            // 
            // deviceToLaunchUC
            // 
            this.deviceToLaunchUC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.deviceToLaunchUC.Location = new System.Drawing.Point(6, 108);
            this.deviceToLaunchUC.Name = "deviceToLaunchUC";
            this.deviceToLaunchUC.Size = new System.Drawing.Size(400, 219);
            this.deviceToLaunchUC.TabIndex = 1;
            // 
            // checkAtStartUC
            // 
            this.checkAtStartUC.Location = new System.Drawing.Point(6, 12);
            this.checkAtStartUC.Name = "checkAtStartUC";
            this.checkAtStartUC.Size = new System.Drawing.Size(184, 90);
            this.checkAtStartUC.TabIndex = 0;
            // 
            // onClosePnl
            // 
            this.onClosePnl.Controls.Add(this.groupBox4);
            this.onClosePnl.Location = new System.Drawing.Point(278, 65);
            this.onClosePnl.Name = "onClosePnl";
            this.onClosePnl.Size = new System.Drawing.Size(418, 417);
            this.onClosePnl.TabIndex = 7;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.onCloseProgsUC);
            this.groupBox4.Location = new System.Drawing.Point(6, 12);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(400, 402);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Programs To Launch On Close";
            // 
            // onCloseProgsUC
            // 
            this.onCloseProgsUC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.onCloseProgsUC.Location = new System.Drawing.Point(3, 16);
            this.onCloseProgsUC.Name = "onCloseProgsUC";
            this.onCloseProgsUC.Profiles = null;
            this.onCloseProgsUC.Size = new System.Drawing.Size(394, 383);
            this.onCloseProgsUC.TabIndex = 0;
            // 
            // atStartPnl
            // 
            this.atStartPnl.Controls.Add(this.groupBox5);
            this.atStartPnl.Location = new System.Drawing.Point(324, 34);
            this.atStartPnl.Name = "atStartPnl";
            this.atStartPnl.Size = new System.Drawing.Size(418, 417);
            this.atStartPnl.TabIndex = 6;
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.Controls.Add(this.atStartProgsUC);
            this.groupBox5.Location = new System.Drawing.Point(6, 12);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(400, 402);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Programs To Launch At Start";
            // 
            // atStartProgsUC
            // 
            this.atStartProgsUC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.atStartProgsUC.Location = new System.Drawing.Point(3, 16);
            this.atStartProgsUC.Name = "atStartProgsUC";
            this.atStartProgsUC.Profiles = null;
            this.atStartProgsUC.Size = new System.Drawing.Size(394, 383);
            this.atStartProgsUC.TabIndex = 7;
            // 
            // splitter1
            // 
            this.splitter1.Enabled = false;
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(112, 454);
            this.splitter1.TabIndex = 35;
            this.splitter1.TabStop = false;
            // 
            // devicesBtn
            // 
            this.devicesBtn.BackColor = System.Drawing.SystemColors.Control;
            this.devicesBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.devicesBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.devicesBtn.Location = new System.Drawing.Point(6, 117);
            this.devicesBtn.Name = "devicesBtn";
            this.devicesBtn.Size = new System.Drawing.Size(100, 50);
            this.devicesBtn.TabIndex = 2;
            this.devicesBtn.Text = "Devices";
            this.devicesBtn.UseVisualStyleBackColor = true;
            this.devicesBtn.Click += new System.EventHandler(this.devicesBtn_Click);
            // 
            // onCloseBtn
            // 
            this.onCloseBtn.BackColor = System.Drawing.SystemColors.Control;
            this.onCloseBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.onCloseBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.onCloseBtn.Location = new System.Drawing.Point(6, 61);
            this.onCloseBtn.Name = "onCloseBtn";
            this.onCloseBtn.Size = new System.Drawing.Size(100, 50);
            this.onCloseBtn.TabIndex = 1;
            this.onCloseBtn.Text = "On Close";
            this.onCloseBtn.UseVisualStyleBackColor = false;
            this.onCloseBtn.Click += new System.EventHandler(this.onCloseBtn_Click);
            // 
            // atStartBtn
            // 
            this.atStartBtn.BackColor = System.Drawing.Color.SkyBlue;
            this.atStartBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.atStartBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.atStartBtn.Location = new System.Drawing.Point(6, 5);
            this.atStartBtn.Name = "atStartBtn";
            this.atStartBtn.Size = new System.Drawing.Size(100, 50);
            this.atStartBtn.TabIndex = 0;
            this.atStartBtn.Text = "At Start";
            this.atStartBtn.UseVisualStyleBackColor = false;
            this.atStartBtn.Click += new System.EventHandler(this.atStartBtn_Click);
            // 
            // SettingsDsg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(595, 454);
            this.Controls.Add(this.atStartBtn);
            this.Controls.Add(this.onCloseBtn);
            this.Controls.Add(this.devicesBtn);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.connectionPanelBtn);
            this.Controls.Add(this.ftpPanelBtn);
            this.Controls.Add(this.hostPanelBtn);
            this.Controls.Add(this.splitter1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsDsg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OF Launcher Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingsDsg_FormClosing);
            this.Load += new System.EventHandler(this.SettingsDsg_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ftpPnl.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.hostsPnl.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.connectionPnl.ResumeLayout(false);
            this.devicesPnl.ResumeLayout(false);
            this.onClosePnl.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.atStartPnl.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private TalsaVo.Src.UC.FileTransfertUC.FtpSettingsUC ftpConfigUC;
        private System.Windows.Forms.GroupBox groupBox1;
        private TalsaVo.Src.UC.ConfigUC.FavoriteIPsUC gameHostIPsUC;
        private System.Windows.Forms.GroupBox groupBox2;
        private TalsaVo.Src.UC.ConfigUC.FavoriteIPsUC ivcHostIPsUC;
        private System.Windows.Forms.Button applyBtn;
        private System.Windows.Forms.Button cancelBtn;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button hostPanelBtn;
        private System.Windows.Forms.Button ftpPanelBtn;
        private System.Windows.Forms.Button connectionPanelBtn;
        private System.Windows.Forms.Panel ftpPnl;
        private System.Windows.Forms.Panel hostsPnl;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Panel connectionPnl;
        private TalsaVo.Src.UC.ConfigUC.ConnectionTestUC connectionTestUC;
        private System.Windows.Forms.Panel onClosePnl;
        private System.Windows.Forms.Button devicesBtn;
        private System.Windows.Forms.Button onCloseBtn;
        private System.Windows.Forms.Panel devicesPnl;
        private TalsaVo.Src.UC.ConfigUC.CheckAtStartUC checkAtStartUC;
        private TalsaVo.Src.UC.ConfigUC.DeviceToLaunch deviceToLaunchUC;
        private TalsaVo.Src.UC.ConfigUC.FavoriteProgsUC onCloseProgsUC;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button atStartBtn;
        private System.Windows.Forms.Panel atStartPnl;
        private System.Windows.Forms.GroupBox groupBox5;
        private TalsaVo.Src.UC.ConfigUC.FavoriteProgsUC atStartProgsUC;
    }
}
