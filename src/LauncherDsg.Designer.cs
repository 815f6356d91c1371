namespace TalsaVo.Src
{
    partial class LauncherDsg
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LauncherDsg));
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.voiceSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.voiceServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dtcTab = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.commsEwsPanelBtn = new System.Windows.Forms.Button();
            this.mfdsPanelBtn = new System.Windows.Forms.Button();
            this.applyDTCBtn = new System.Windows.Forms.Button();
            this.mfdPanel = new System.Windows.Forms.Panel();
            this.mfdsTabs = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.bullseyeGrpBox = new System.Windows.Forms.GroupBox();
            this.dspBullseyeChkBox = new System.Windows.Forms.CheckBox();
            this.avionicModeGrpBox = new System.Windows.Forms.GroupBox();
            this.mrmRadioBox = new System.Windows.Forms.RadioButton();
            this.dgftRadioBox = new System.Windows.Forms.RadioButton();
            this.agRadioBox = new System.Windows.Forms.RadioButton();
            this.aaRadioBox = new System.Windows.Forms.RadioButton();
            this.navRadioBox = new System.Windows.Forms.RadioButton();
            this.commsEWSPnl = new System.Windows.Forms.Panel();
            this.fileTransferTab = new System.Windows.Forms.TabPage();
            this.filesTransfertTabs = new System.Windows.Forms.TabControl();
            this.iniPage = new System.Windows.Forms.TabPage();
            this.tacPage = new System.Windows.Forms.TabPage();
            this.dtcPage = new System.Windows.Forms.TabPage();
            this.launcherAreaTab = new System.Windows.Forms.TabPage();
            this.tsSettingsBtn = new System.Windows.Forms.Button();
            this.doNotCloseChkBox = new System.Windows.Forms.CheckBox();
            this.versionGrpBox = new System.Windows.Forms.GroupBox();
            this.versionLbl = new System.Windows.Forms.Label();
            this.ofDirGrpBox = new System.Windows.Forms.GroupBox();
            this.explorerPicture = new System.Windows.Forms.PictureBox();
            this.browseBtn = new System.Windows.Forms.Button();
            this.falconDirTxtBox = new System.Windows.Forms.TextBox();
            this.argsLineGrpBox = new System.Windows.Forms.GroupBox();
            this.commandLineLbl = new System.Windows.Forms.Label();
            this.configEditorBtn = new System.Windows.Forms.Button();
            this.applyBtn = new System.Windows.Forms.Button();
            this.launchOFBtn = new System.Windows.Forms.Button();
            this.launcherTabs = new System.Windows.Forms.TabControl();
            this.ivcUC = new TalsaVo.Src.UC.LauncherUC.IvcUC();
            this.theaterUC = new TalsaVo.Src.UC.LauncherUC.TheaterUC();
            this.infoPeriphsUC = new TalsaVo.Src.UC.LauncherUC.InfoPeriphsUC();
            this.mpCriticalOptionsUC = new TalsaVo.Src.UC.LauncherUC.MpCriticalOptionsUC();
            this.paramMpUC = new TalsaVo.Src.UC.LauncherUC.MpParamsUC();
            this.ipPersoUC = new TalsaVo.Src.UC.LauncherUC.IpPersoUC();
            this.fileTransfertUC = new TalsaVo.Src.UC.FileTransfertUC.FileTransfertUC();
            this.mfdUC2 = new TalsaVo.Src.UC.DTCUC.MfdUC();
            this.mfdUC1 = new TalsaVo.Src.UC.DTCUC.MfdUC();
            this.mfdUC4 = new TalsaVo.Src.UC.DTCUC.MfdUC();
            this.mfdUC3 = new TalsaVo.Src.UC.DTCUC.MfdUC();
            this.aBsDepartureUC = new TalsaVo.Src.UC.DTCUC.COMMS.ABsDepartureUC();
            this.ewsUC = new TalsaVo.Src.UC.DTCUC.EWSUC.EwsUC();
            this.vhfFrequenceTabUC = new TalsaVo.Src.UC.DTCUC.FrequenceTabUC();
            this.uhfFrequenceTabUC = new TalsaVo.Src.UC.DTCUC.FrequenceTabUC();
            this.menuStrip1.SuspendLayout();
            this.dtcTab.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.mfdPanel.SuspendLayout();
            this.mfdsTabs.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.bullseyeGrpBox.SuspendLayout();
            this.avionicModeGrpBox.SuspendLayout();
            this.commsEWSPnl.SuspendLayout();
            this.fileTransferTab.SuspendLayout();
            this.filesTransfertTabs.SuspendLayout();
            this.launcherAreaTab.SuspendLayout();
            this.versionGrpBox.SuspendLayout();
            this.ofDirGrpBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.explorerPicture)).BeginInit();
            this.argsLineGrpBox.SuspendLayout();
            this.launcherTabs.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.menuStrip1.GripMargin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(797, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.quitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            this.quitToolStripMenuItem.Size = new System.Drawing.Size(101, 22);
            this.quitToolStripMenuItem.Text = "&Quit";
            this.quitToolStripMenuItem.Click += new System.EventHandler(this.quitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(36, 20);
            this.editToolStripMenuItem.Text = "&Edit";
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.settingsToolStripMenuItem.Text = "&Settings...";
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configEditorToolStripMenuItem,
            this.toolStripSeparator2,
            this.voiceSetupToolStripMenuItem,
            this.voiceServerToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(45, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // configEditorToolStripMenuItem
            // 
            this.configEditorToolStripMenuItem.Name = "configEditorToolStripMenuItem";
            this.configEditorToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.configEditorToolStripMenuItem.Text = "Config Editor";
            this.configEditorToolStripMenuItem.Click += new System.EventHandler(this.configEditorToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(143, 6);
            // 
            // voiceSetupToolStripMenuItem
            // 
            this.voiceSetupToolStripMenuItem.Name = "voiceSetupToolStripMenuItem";
            this.voiceSetupToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.voiceSetupToolStripMenuItem.Text = "Voice Setup";
            this.voiceSetupToolStripMenuItem.Click += new System.EventHandler(this.voiceSetupToolStripMenuItem_Click);
            // 
            // voiceServerToolStripMenuItem
            // 
            this.voiceServerToolStripMenuItem.Name = "voiceServerToolStripMenuItem";
            this.voiceServerToolStripMenuItem.Size = new System.Drawing.Size(146, 22);
            this.voiceServerToolStripMenuItem.Text = "Voice Server";
            this.voiceServerToolStripMenuItem.Click += new System.EventHandler(this.voiceServerToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.aboutToolStripMenuItem.Text = "About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // dtcTab
            // 
            this.dtcTab.Controls.Add(this.splitContainer1);
            this.dtcTab.Location = new System.Drawing.Point(4, 22);
            this.dtcTab.Name = "dtcTab";
            this.dtcTab.Size = new System.Drawing.Size(789, 432);
            this.dtcTab.TabIndex = 2;
            this.dtcTab.Text = "DTC";
            this.dtcTab.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel1.Controls.Add(this.commsEwsPanelBtn);
            this.splitContainer1.Panel1.Controls.Add(this.mfdsPanelBtn);
            this.splitContainer1.Panel1.Controls.Add(this.applyDTCBtn);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.mfdPanel);
            this.splitContainer1.Panel2.Controls.Add(this.commsEWSPnl);
            this.splitContainer1.Size = new System.Drawing.Size(789, 432);
            this.splitContainer1.SplitterDistance = 115;
            this.splitContainer1.TabIndex = 26;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(110, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(2, 439);
            this.panel1.TabIndex = 27;
            // 
            // commsEwsPanelBtn
            // 
            this.commsEwsPanelBtn.BackColor = System.Drawing.Color.SkyBlue;
            this.commsEwsPanelBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.commsEwsPanelBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.commsEwsPanelBtn.Location = new System.Drawing.Point(5, 5);
            this.commsEwsPanelBtn.Name = "commsEwsPanelBtn";
            this.commsEwsPanelBtn.Size = new System.Drawing.Size(100, 50);
            this.commsEwsPanelBtn.TabIndex = 0;
            this.commsEwsPanelBtn.Text = "Comms / EWS";
            this.commsEwsPanelBtn.UseVisualStyleBackColor = false;
            this.commsEwsPanelBtn.Click += new System.EventHandler(this.commsEwsPanelBtn_Click);
            // 
            // mfdsPanelBtn
            // 
            this.mfdsPanelBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.mfdsPanelBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mfdsPanelBtn.Location = new System.Drawing.Point(5, 60);
            this.mfdsPanelBtn.Name = "mfdsPanelBtn";
            this.mfdsPanelBtn.Size = new System.Drawing.Size(100, 50);
            this.mfdsPanelBtn.TabIndex = 1;
            this.mfdsPanelBtn.Text = "MFDs";
            this.mfdsPanelBtn.UseVisualStyleBackColor = true;
            this.mfdsPanelBtn.Click += new System.EventHandler(this.mfdsPanelBtn_Click);
            // 
            // applyDTCBtn
            // 
            this.applyDTCBtn.Location = new System.Drawing.Point(10, 402);
            this.applyDTCBtn.Name = "applyDTCBtn";
            this.applyDTCBtn.Size = new System.Drawing.Size(91, 25);
            this.applyDTCBtn.TabIndex = 99;
            this.applyDTCBtn.Text = "Apply";
            this.applyDTCBtn.UseVisualStyleBackColor = true;
            this.applyDTCBtn.Click += new System.EventHandler(this.applyDTCBtn_Click);
            // 
            // mfdPanel
            // 
            this.mfdPanel.Controls.Add(this.mfdsTabs);
            this.mfdPanel.Controls.Add(this.bullseyeGrpBox);
            this.mfdPanel.Controls.Add(this.avionicModeGrpBox);
            this.mfdPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mfdPanel.Location = new System.Drawing.Point(0, 0);
            this.mfdPanel.Name = "mfdPanel";
            this.mfdPanel.Size = new System.Drawing.Size(670, 432);
            this.mfdPanel.TabIndex = 3;
            // 
            // mfdsTabs
            // 
            this.mfdsTabs.Controls.Add(this.tabPage4);
            this.mfdsTabs.Controls.Add(this.tabPage5);
            this.mfdsTabs.Location = new System.Drawing.Point(3, 3);
            this.mfdsTabs.Name = "mfdsTabs";
            this.mfdsTabs.SelectedIndex = 0;
            this.mfdsTabs.Size = new System.Drawing.Size(664, 361);
            this.mfdsTabs.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.mfdUC2);
            this.tabPage4.Controls.Add(this.mfdUC1);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(656, 335);
            this.tabPage4.TabIndex = 0;
            this.tabPage4.Text = "MFDs 1/2";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.mfdUC4);
            this.tabPage5.Controls.Add(this.mfdUC3);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(656, 335);
            this.tabPage5.TabIndex = 1;
            this.tabPage5.Text = "MFDs 3/4";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // bullseyeGrpBox
            // 
            this.bullseyeGrpBox.Controls.Add(this.dspBullseyeChkBox);
            this.bullseyeGrpBox.Location = new System.Drawing.Point(335, 370);
            this.bullseyeGrpBox.Name = "bullseyeGrpBox";
            this.bullseyeGrpBox.Size = new System.Drawing.Size(332, 57);
            this.bullseyeGrpBox.TabIndex = 1;
            this.bullseyeGrpBox.TabStop = false;
            this.bullseyeGrpBox.Text = "Bullseye";
            // 
            // dspBullseyeChkBox
            // 
            this.dspBullseyeChkBox.AutoSize = true;
            this.dspBullseyeChkBox.Location = new System.Drawing.Point(20, 20);
            this.dspBullseyeChkBox.Name = "dspBullseyeChkBox";
            this.dspBullseyeChkBox.Size = new System.Drawing.Size(102, 17);
            this.dspBullseyeChkBox.TabIndex = 0;
            this.dspBullseyeChkBox.Text = "Display Bullseye";
            this.dspBullseyeChkBox.UseVisualStyleBackColor = true;
            // 
            // avionicModeGrpBox
            // 
            this.avionicModeGrpBox.Controls.Add(this.mrmRadioBox);
            this.avionicModeGrpBox.Controls.Add(this.dgftRadioBox);
            this.avionicModeGrpBox.Controls.Add(this.agRadioBox);
            this.avionicModeGrpBox.Controls.Add(this.aaRadioBox);
            this.avionicModeGrpBox.Controls.Add(this.navRadioBox);
            this.avionicModeGrpBox.Location = new System.Drawing.Point(3, 370);
            this.avionicModeGrpBox.Name = "avionicModeGrpBox";
            this.avionicModeGrpBox.Size = new System.Drawing.Size(330, 57);
            this.avionicModeGrpBox.TabIndex = 0;
            this.avionicModeGrpBox.TabStop = false;
            this.avionicModeGrpBox.Text = "Avionic Mode";
            // 
            // mrmRadioBox
            // 
            this.mrmRadioBox.AutoSize = true;
            this.mrmRadioBox.Location = new System.Drawing.Point(10, 37);
            this.mrmRadioBox.Name = "mrmRadioBox";
            this.mrmRadioBox.Size = new System.Drawing.Size(51, 17);
            this.mrmRadioBox.TabIndex = 3;
            this.mrmRadioBox.Text = "MRM";
            this.mrmRadioBox.UseVisualStyleBackColor = true;
            this.mrmRadioBox.CheckedChanged += new System.EventHandler(this.mrmRadioBox_CheckedChanged);
            // 
            // dgftRadioBox
            // 
            this.dgftRadioBox.AutoSize = true;
            this.dgftRadioBox.Location = new System.Drawing.Point(128, 37);
            this.dgftRadioBox.Name = "dgftRadioBox";
            this.dgftRadioBox.Size = new System.Drawing.Size(54, 17);
            this.dgftRadioBox.TabIndex = 4;
            this.dgftRadioBox.Text = "DGFT";
            this.dgftRadioBox.UseVisualStyleBackColor = true;
            this.dgftRadioBox.CheckedChanged += new System.EventHandler(this.dgftRadioBox_CheckedChanged);
            // 
            // agRadioBox
            // 
            this.agRadioBox.AutoSize = true;
            this.agRadioBox.Location = new System.Drawing.Point(251, 14);
            this.agRadioBox.Name = "agRadioBox";
            this.agRadioBox.Size = new System.Drawing.Size(51, 17);
            this.agRadioBox.TabIndex = 2;
            this.agRadioBox.Text = "A / G";
            this.agRadioBox.UseVisualStyleBackColor = true;
            this.agRadioBox.CheckedChanged += new System.EventHandler(this.agRadioBox_CheckedChanged);
            // 
            // aaRadioBox
            // 
            this.aaRadioBox.AutoSize = true;
            this.aaRadioBox.Location = new System.Drawing.Point(127, 14);
            this.aaRadioBox.Name = "aaRadioBox";
            this.aaRadioBox.Size = new System.Drawing.Size(50, 17);
            this.aaRadioBox.TabIndex = 1;
            this.aaRadioBox.Text = "A / A";
            this.aaRadioBox.UseVisualStyleBackColor = true;
            this.aaRadioBox.CheckedChanged += new System.EventHandler(this.aaRadioBox_CheckedChanged);
            // 
            // navRadioBox
            // 
            this.navRadioBox.AutoSize = true;
            this.navRadioBox.Checked = true;
            this.navRadioBox.Location = new System.Drawing.Point(10, 14);
            this.navRadioBox.Name = "navRadioBox";
            this.navRadioBox.Size = new System.Drawing.Size(47, 17);
            this.navRadioBox.TabIndex = 0;
            this.navRadioBox.TabStop = true;
            this.navRadioBox.Text = "NAV";
            this.navRadioBox.UseVisualStyleBackColor = true;
            this.navRadioBox.CheckedChanged += new System.EventHandler(this.navRadioBox_CheckedChanged);
            // 
            // commsEWSPnl
            // 
            this.commsEWSPnl.Controls.Add(this.aBsDepartureUC);
            this.commsEWSPnl.Controls.Add(this.ewsUC);
            this.commsEWSPnl.Controls.Add(this.vhfFrequenceTabUC);
            this.commsEWSPnl.Controls.Add(this.uhfFrequenceTabUC);
            this.commsEWSPnl.Location = new System.Drawing.Point(36, 139);
            this.commsEWSPnl.Name = "commsEWSPnl";
            this.commsEWSPnl.Size = new System.Drawing.Size(670, 432);
            this.commsEWSPnl.TabIndex = 2;
            // 
            // fileTransferTab
            // 
            this.fileTransferTab.Controls.Add(this.fileTransfertUC);
            this.fileTransferTab.Controls.Add(this.filesTransfertTabs);
            this.fileTransferTab.Location = new System.Drawing.Point(4, 22);
            this.fileTransferTab.Name = "fileTransferTab";
            this.fileTransferTab.Padding = new System.Windows.Forms.Padding(3);
            this.fileTransferTab.Size = new System.Drawing.Size(789, 432);
            this.fileTransferTab.TabIndex = 1;
            this.fileTransferTab.Text = "File Transfer";
            this.fileTransferTab.UseVisualStyleBackColor = true;
            // 
            // filesTransfertTabs
            // 
            this.filesTransfertTabs.Controls.Add(this.iniPage);
            this.filesTransfertTabs.Controls.Add(this.tacPage);
            this.filesTransfertTabs.Controls.Add(this.dtcPage);
            this.filesTransfertTabs.Location = new System.Drawing.Point(5, 6);
            this.filesTransfertTabs.Name = "filesTransfertTabs";
            this.filesTransfertTabs.SelectedIndex = 0;
            this.filesTransfertTabs.Size = new System.Drawing.Size(778, 23);
            this.filesTransfertTabs.TabIndex = 53;
            this.filesTransfertTabs.SelectedIndexChanged += new System.EventHandler(this.filesTransfertTabs_SelectedIndexChanged);
            // 
            // iniPage
            // 
            this.iniPage.Location = new System.Drawing.Point(4, 22);
            this.iniPage.Name = "iniPage";
            this.iniPage.Padding = new System.Windows.Forms.Padding(3);
            this.iniPage.Size = new System.Drawing.Size(770, 0);
            this.iniPage.TabIndex = 0;
            this.iniPage.Text = "Ini Mission Files";
            this.iniPage.UseVisualStyleBackColor = true;
            // 
            // tacPage
            // 
            this.tacPage.Location = new System.Drawing.Point(4, 22);
            this.tacPage.Name = "tacPage";
            this.tacPage.Padding = new System.Windows.Forms.Padding(3);
            this.tacPage.Size = new System.Drawing.Size(770, 0);
            this.tacPage.TabIndex = 1;
            this.tacPage.Text = "Tac Mission Files";
            this.tacPage.UseVisualStyleBackColor = true;
            // 
            // dtcPage
            // 
            this.dtcPage.Location = new System.Drawing.Point(4, 22);
            this.dtcPage.Name = "dtcPage";
            this.dtcPage.Size = new System.Drawing.Size(770, 0);
            this.dtcPage.TabIndex = 2;
            this.dtcPage.Text = "Dtc Files";
            this.dtcPage.UseVisualStyleBackColor = true;
            // 
            // launcherAreaTab
            // 
            this.launcherAreaTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.launcherAreaTab.Controls.Add(this.tsSettingsBtn);
            this.launcherAreaTab.Controls.Add(this.doNotCloseChkBox);
            this.launcherAreaTab.Controls.Add(this.versionGrpBox);
            this.launcherAreaTab.Controls.Add(this.ivcUC);
            this.launcherAreaTab.Controls.Add(this.theaterUC);
            this.launcherAreaTab.Controls.Add(this.infoPeriphsUC);
            this.launcherAreaTab.Controls.Add(this.mpCriticalOptionsUC);
            this.launcherAreaTab.Controls.Add(this.paramMpUC);
            this.launcherAreaTab.Controls.Add(this.ipPersoUC);
            this.launcherAreaTab.Controls.Add(this.ofDirGrpBox);
            this.launcherAreaTab.Controls.Add(this.argsLineGrpBox);
            this.launcherAreaTab.Controls.Add(this.configEditorBtn);
            this.launcherAreaTab.Controls.Add(this.applyBtn);
            this.launcherAreaTab.Controls.Add(this.launchOFBtn);
            this.launcherAreaTab.Location = new System.Drawing.Point(4, 22);
            this.launcherAreaTab.Name = "launcherAreaTab";
            this.launcherAreaTab.Padding = new System.Windows.Forms.Padding(3);
            this.launcherAreaTab.Size = new System.Drawing.Size(789, 432);
            this.launcherAreaTab.TabIndex = 0;
            this.launcherAreaTab.Text = "Launcher Area";
            this.launcherAreaTab.UseVisualStyleBackColor = true;
            // 
            // tsSettingsBtn
            // 
            this.tsSettingsBtn.Location = new System.Drawing.Point(577, 397);
            this.tsSettingsBtn.Name = "tsSettingsBtn";
            this.tsSettingsBtn.Size = new System.Drawing.Size(100, 31);
            this.tsSettingsBtn.TabIndex = 71;
            this.tsSettingsBtn.Text = "TS Settings";
            this.tsSettingsBtn.UseVisualStyleBackColor = true;
            this.tsSettingsBtn.Click += new System.EventHandler(this.tsSettingsBtn_Click);
            // 
            // doNotCloseChkBox
            // 
            this.doNotCloseChkBox.AutoSize = true;
            this.doNotCloseChkBox.Location = new System.Drawing.Point(693, 405);
            this.doNotCloseChkBox.Name = "doNotCloseChkBox";
            this.doNotCloseChkBox.Size = new System.Drawing.Size(86, 17);
            this.doNotCloseChkBox.TabIndex = 13;
            this.doNotCloseChkBox.Text = "Do not close";
            this.doNotCloseChkBox.UseVisualStyleBackColor = true;
            // 
            // versionGrpBox
            // 
            this.versionGrpBox.Controls.Add(this.versionLbl);
            this.versionGrpBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.versionGrpBox.Location = new System.Drawing.Point(576, 6);
            this.versionGrpBox.Name = "versionGrpBox";
            this.versionGrpBox.Size = new System.Drawing.Size(207, 48);
            this.versionGrpBox.TabIndex = 70;
            this.versionGrpBox.TabStop = false;
            this.versionGrpBox.Text = "Version";
            // 
            // versionLbl
            // 
            this.versionLbl.AutoSize = true;
            this.versionLbl.Location = new System.Drawing.Point(60, 19);
            this.versionLbl.Name = "versionLbl";
            this.versionLbl.Size = new System.Drawing.Size(90, 13);
            this.versionLbl.TabIndex = 31;
            this.versionLbl.Text = "No Verson Found";
            // 
            // ofDirGrpBox
            // 
            this.ofDirGrpBox.Controls.Add(this.explorerPicture);
            this.ofDirGrpBox.Controls.Add(this.browseBtn);
            this.ofDirGrpBox.Controls.Add(this.falconDirTxtBox);
            this.ofDirGrpBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ofDirGrpBox.Location = new System.Drawing.Point(201, 6);
            this.ofDirGrpBox.Name = "ofDirGrpBox";
            this.ofDirGrpBox.Size = new System.Drawing.Size(369, 48);
            this.ofDirGrpBox.TabIndex = 1;
            this.ofDirGrpBox.TabStop = false;
            this.ofDirGrpBox.Text = "OpenFalcon Directory";
            // 
            // explorerPicture
            // 
            this.explorerPicture.BackColor = System.Drawing.Color.Transparent;
            this.explorerPicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.explorerPicture.Image = global::TalsaVo.Properties.Resources.folder;
            this.explorerPicture.InitialImage = null;
            this.explorerPicture.Location = new System.Drawing.Point(6, 15);
            this.explorerPicture.Name = "explorerPicture";
            this.explorerPicture.Size = new System.Drawing.Size(28, 22);
            this.explorerPicture.TabIndex = 53;
            this.explorerPicture.TabStop = false;
            this.explorerPicture.Click += new System.EventHandler(this.explorerPicture_Click);
            // 
            // browseBtn
            // 
            this.browseBtn.Location = new System.Drawing.Point(273, 14);
            this.browseBtn.Name = "browseBtn";
            this.browseBtn.Size = new System.Drawing.Size(90, 23);
            this.browseBtn.TabIndex = 2;
            this.browseBtn.Text = "Browse...";
            this.browseBtn.UseVisualStyleBackColor = true;
            this.browseBtn.Click += new System.EventHandler(this.browseBtn_Click);
            // 
            // falconDirTxtBox
            // 
            this.falconDirTxtBox.Location = new System.Drawing.Point(40, 15);
            this.falconDirTxtBox.Name = "falconDirTxtBox";
            this.falconDirTxtBox.Size = new System.Drawing.Size(227, 20);
            this.falconDirTxtBox.TabIndex = 1;
            // 
            // argsLineGrpBox
            // 
            this.argsLineGrpBox.Controls.Add(this.commandLineLbl);
            this.argsLineGrpBox.ForeColor = System.Drawing.Color.Black;
            this.argsLineGrpBox.Location = new System.Drawing.Point(201, 307);
            this.argsLineGrpBox.Name = "argsLineGrpBox";
            this.argsLineGrpBox.Size = new System.Drawing.Size(369, 47);
            this.argsLineGrpBox.TabIndex = 56;
            this.argsLineGrpBox.TabStop = false;
            this.argsLineGrpBox.Text = "Arguments Information";
            // 
            // commandLineLbl
            // 
            this.commandLineLbl.AutoSize = true;
            this.commandLineLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.commandLineLbl.Location = new System.Drawing.Point(6, 20);
            this.commandLineLbl.Name = "commandLineLbl";
            this.commandLineLbl.Size = new System.Drawing.Size(72, 13);
            this.commandLineLbl.TabIndex = 0;
            this.commandLineLbl.Text = "command line";
            // 
            // configEditorBtn
            // 
            this.configEditorBtn.Location = new System.Drawing.Point(577, 360);
            this.configEditorBtn.Name = "configEditorBtn";
            this.configEditorBtn.Size = new System.Drawing.Size(100, 31);
            this.configEditorBtn.TabIndex = 12;
            this.configEditorBtn.Text = "Config Editor";
            this.configEditorBtn.UseVisualStyleBackColor = true;
            this.configEditorBtn.Click += new System.EventHandler(this.configEditorBtn_Click);
            // 
            // applyBtn
            // 
            this.applyBtn.ForeColor = System.Drawing.Color.Black;
            this.applyBtn.Location = new System.Drawing.Point(683, 360);
            this.applyBtn.Name = "applyBtn";
            this.applyBtn.Size = new System.Drawing.Size(100, 31);
            this.applyBtn.TabIndex = 10;
            this.applyBtn.Text = "Apply";
            this.applyBtn.UseVisualStyleBackColor = true;
            this.applyBtn.Click += new System.EventHandler(this.applyBtn_Click);
            // 
            // launchOFBtn
            // 
            this.launchOFBtn.Cursor = System.Windows.Forms.Cursors.Default;
            this.launchOFBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.launchOFBtn.ForeColor = System.Drawing.SystemColors.InfoText;
            this.launchOFBtn.Image = global::TalsaVo.Properties.Resources.launcherBtn;
            this.launchOFBtn.Location = new System.Drawing.Point(8, 360);
            this.launchOFBtn.Name = "launchOFBtn";
            this.launchOFBtn.Size = new System.Drawing.Size(562, 69);
            this.launchOFBtn.TabIndex = 7;
            this.launchOFBtn.UseVisualStyleBackColor = true;
            this.launchOFBtn.Click += new System.EventHandler(this.launchOFBtn_Click);
            // 
            // launcherTabs
            // 
            this.launcherTabs.Controls.Add(this.launcherAreaTab);
            this.launcherTabs.Controls.Add(this.fileTransferTab);
            this.launcherTabs.Controls.Add(this.dtcTab);
            this.launcherTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.launcherTabs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.launcherTabs.Location = new System.Drawing.Point(0, 24);
            this.launcherTabs.Name = "launcherTabs";
            this.launcherTabs.SelectedIndex = 0;
            this.launcherTabs.Size = new System.Drawing.Size(797, 458);
            this.launcherTabs.TabIndex = 0;
            this.launcherTabs.SelectedIndexChanged += new System.EventHandler(this.launcherTabs_SelectedIndexChanged);
            // 
            // ivcUC
            // 
            this.ivcUC.HiFiActivated = true;
            this.ivcUC.IvcActivated = false;
            this.ivcUC.Location = new System.Drawing.Point(201, 60);
            this.ivcUC.Name = "ivcUC";
            this.ivcUC.Size = new System.Drawing.Size(369, 186);
            this.ivcUC.TabIndex = 3;
            // 
            // theaterUC
            // 
            this.theaterUC.Location = new System.Drawing.Point(201, 252);
            this.theaterUC.Name = "theaterUC";
            this.theaterUC.Size = new System.Drawing.Size(369, 49);
            this.theaterUC.TabIndex = 6;
            // 
            // infoPeriphsUC
            // 
            this.infoPeriphsUC.Location = new System.Drawing.Point(576, 60);
            this.infoPeriphsUC.Name = "infoPeriphsUC";
            this.infoPeriphsUC.Size = new System.Drawing.Size(207, 134);
            this.infoPeriphsUC.TabIndex = 4;
            // 
            // mpCriticalOptionsUC
            // 
            this.mpCriticalOptionsUC.Location = new System.Drawing.Point(576, 200);
            this.mpCriticalOptionsUC.Name = "mpCriticalOptionsUC";
            this.mpCriticalOptionsUC.Size = new System.Drawing.Size(207, 154);
            this.mpCriticalOptionsUC.TabIndex = 5;
            // 
            // paramMpUC
            // 
            this.paramMpUC.Location = new System.Drawing.Point(4, 60);
            this.paramMpUC.Name = "paramMpUC";
            this.paramMpUC.Size = new System.Drawing.Size(191, 294);
            this.paramMpUC.TabIndex = 2;
            // 
            // ipPersoUC
            // 
            this.ipPersoUC.IP = "0.0.0.0";
            this.ipPersoUC.Location = new System.Drawing.Point(4, 6);
            this.ipPersoUC.Name = "ipPersoUC";
            this.ipPersoUC.Size = new System.Drawing.Size(191, 48);
            this.ipPersoUC.TabIndex = 0;
            // 
            // fileTransfertUC
            // 
            this.fileTransfertUC.HttpAddress = "";
            this.fileTransfertUC.Location = new System.Drawing.Point(5, 35);
            this.fileTransfertUC.Name = "fileTransfertUC";
            this.fileTransfertUC.Size = new System.Drawing.Size(778, 394);
            this.fileTransfertUC.TabIndex = 54;
            this.fileTransfertUC.TypeFile = TalsaVo.Src.UC.FileTransfertUC.FileTransfertUC.FileType.INI_MISSION;
            // 
            // mfdUC2
            // 
            this.mfdUC2.Location = new System.Drawing.Point(328, 0);
            this.mfdUC2.Name = "mfdUC2";
            this.mfdUC2.Size = new System.Drawing.Size(326, 335);
            this.mfdUC2.TabIndex = 1;
            this.mfdUC2.TabStop = false;
            // 
            // mfdUC1
            // 
            this.mfdUC1.Location = new System.Drawing.Point(0, 0);
            this.mfdUC1.Name = "mfdUC1";
            this.mfdUC1.Size = new System.Drawing.Size(326, 335);
            this.mfdUC1.TabIndex = 0;
            this.mfdUC1.TabStop = false;
            // 
            // mfdUC4
            // 
            this.mfdUC4.Location = new System.Drawing.Point(328, 0);
            this.mfdUC4.Name = "mfdUC4";
            this.mfdUC4.Size = new System.Drawing.Size(326, 335);
            this.mfdUC4.TabIndex = 1;
            this.mfdUC4.TabStop = false;
            // 
            // mfdUC3
            // 
            this.mfdUC3.Location = new System.Drawing.Point(0, 0);
            this.mfdUC3.Name = "mfdUC3";
            this.mfdUC3.Size = new System.Drawing.Size(326, 335);
            this.mfdUC3.TabIndex = 0;
            this.mfdUC3.TabStop = false;
            // 
            // aBsDepartureUC
            // 
            this.aBsDepartureUC.Location = new System.Drawing.Point(390, 26);
            this.aBsDepartureUC.Name = "aBsDepartureUC";
            this.aBsDepartureUC.Size = new System.Drawing.Size(261, 21);
            this.aBsDepartureUC.TabIndex = 2;
            // 
            // ewsUC
            // 
            this.ewsUC.Location = new System.Drawing.Point(390, 74);
            this.ewsUC.Name = "ewsUC";
            this.ewsUC.Size = new System.Drawing.Size(261, 347);
            this.ewsUC.TabIndex = 3;
            // 
            // vhfFrequenceTabUC
            // 
            this.vhfFrequenceTabUC.Location = new System.Drawing.Point(205, 7);
            this.vhfFrequenceTabUC.Name = "vhfFrequenceTabUC";
            this.vhfFrequenceTabUC.Size = new System.Drawing.Size(158, 414);
            this.vhfFrequenceTabUC.TabIndex = 1;
            // 
            // uhfFrequenceTabUC
            // 
            this.uhfFrequenceTabUC.Location = new System.Drawing.Point(20, 7);
            this.uhfFrequenceTabUC.Name = "uhfFrequenceTabUC";
            this.uhfFrequenceTabUC.Size = new System.Drawing.Size(158, 414);
            this.uhfFrequenceTabUC.TabIndex = 0;
            // 
            // LauncherDsg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(797, 482);
            this.Controls.Add(this.launcherTabs);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "LauncherDsg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OF Launcher";
            this.Load += new System.EventHandler(this.LauncherDsg_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.dtcTab.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.mfdPanel.ResumeLayout(false);
            this.mfdsTabs.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.bullseyeGrpBox.ResumeLayout(false);
            this.bullseyeGrpBox.PerformLayout();
            this.avionicModeGrpBox.ResumeLayout(false);
            this.avionicModeGrpBox.PerformLayout();
            this.commsEWSPnl.ResumeLayout(false);
            this.fileTransferTab.ResumeLayout(false);
            this.filesTransfertTabs.ResumeLayout(false);
            this.launcherAreaTab.ResumeLayout(false);
            this.launcherAreaTab.PerformLayout();
            this.versionGrpBox.ResumeLayout(false);
            this.versionGrpBox.PerformLayout();
            this.ofDirGrpBox.ResumeLayout(false);
            this.ofDirGrpBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.explorerPicture)).EndInit();
            this.argsLineGrpBox.ResumeLayout(false);
            this.argsLineGrpBox.PerformLayout();
            this.launcherTabs.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.TabPage dtcTab;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button commsEwsPanelBtn;
        private System.Windows.Forms.Button mfdsPanelBtn;
        private System.Windows.Forms.Button applyDTCBtn;
        private System.Windows.Forms.Panel mfdPanel;
        public System.Windows.Forms.TabControl mfdsTabs;
        private System.Windows.Forms.TabPage tabPage4;
        public TalsaVo.Src.UC.DTCUC.MfdUC mfdUC2;
        public TalsaVo.Src.UC.DTCUC.MfdUC mfdUC1;
        private System.Windows.Forms.TabPage tabPage5;
        public TalsaVo.Src.UC.DTCUC.MfdUC mfdUC4;
        public TalsaVo.Src.UC.DTCUC.MfdUC mfdUC3;
        private System.Windows.Forms.GroupBox bullseyeGrpBox;
        public System.Windows.Forms.CheckBox dspBullseyeChkBox;
        private System.Windows.Forms.GroupBox avionicModeGrpBox;
        public System.Windows.Forms.RadioButton mrmRadioBox;
        public System.Windows.Forms.RadioButton dgftRadioBox;
        public System.Windows.Forms.RadioButton agRadioBox;
        public System.Windows.Forms.RadioButton aaRadioBox;
        public System.Windows.Forms.RadioButton navRadioBox;
        private System.Windows.Forms.Panel commsEWSPnl;
        private TalsaVo.Src.UC.DTCUC.COMMS.ABsDepartureUC aBsDepartureUC;
        private TalsaVo.Src.UC.DTCUC.EWSUC.EwsUC ewsUC;
        private TalsaVo.Src.UC.DTCUC.FrequenceTabUC vhfFrequenceTabUC;
        private TalsaVo.Src.UC.DTCUC.FrequenceTabUC uhfFrequenceTabUC;
        private System.Windows.Forms.TabPage fileTransferTab;
        private TalsaVo.Src.UC.FileTransfertUC.FileTransfertUC fileTransfertUC;
        private System.Windows.Forms.TabPage launcherAreaTab;
        private System.Windows.Forms.CheckBox doNotCloseChkBox;
        public System.Windows.Forms.GroupBox versionGrpBox;
        public System.Windows.Forms.Label versionLbl;
        private TalsaVo.Src.UC.LauncherUC.TheaterUC theaterUC;
        public TalsaVo.Src.UC.LauncherUC.InfoPeriphsUC infoPeriphsUC;
        private TalsaVo.Src.UC.LauncherUC.MpCriticalOptionsUC mpCriticalOptionsUC;
        private TalsaVo.Src.UC.LauncherUC.IpPersoUC ipPersoUC;
        public System.Windows.Forms.GroupBox ofDirGrpBox;
        private System.Windows.Forms.PictureBox explorerPicture;
        public System.Windows.Forms.Button browseBtn;
        public System.Windows.Forms.TextBox falconDirTxtBox;
        private System.Windows.Forms.GroupBox argsLineGrpBox;
        public System.Windows.Forms.Label commandLineLbl;
        public System.Windows.Forms.Button configEditorBtn;
        public System.Windows.Forms.Button applyBtn;
        public System.Windows.Forms.Button launchOFBtn;
        private System.Windows.Forms.TabControl launcherTabs;
        public TalsaVo.Src.UC.LauncherUC.MpParamsUC paramMpUC;
        public TalsaVo.Src.UC.LauncherUC.IvcUC ivcUC;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem voiceSetupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem voiceServerToolStripMenuItem;
        public System.Windows.Forms.Button tsSettingsBtn;
        private System.Windows.Forms.ToolStripMenuItem configEditorToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        public System.Windows.Forms.TabControl filesTransfertTabs;
        private System.Windows.Forms.TabPage iniPage;
        private System.Windows.Forms.TabPage tacPage;
        private System.Windows.Forms.TabPage dtcPage;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
    }
}
