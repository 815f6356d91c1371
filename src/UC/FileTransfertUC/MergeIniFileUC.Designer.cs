namespace TalsaVo.Src.UC.FileTransfertUC
{
    partial class MergeIniFileUC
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

        private void InitializeComponent()
        {
            this.iniFileRichTxtBox = new System.Windows.Forms.RichTextBox();
            this.viewModifsBtn = new System.Windows.Forms.Button();
            this.sectionToCopyGrpBox = new System.Windows.Forms.GroupBox();
            this.iniFileGrpBox = new System.Windows.Forms.GroupBox();
            this.iniFileGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // iniFileRichTxtBox
            // 
            this.iniFileRichTxtBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.iniFileRichTxtBox.Location = new System.Drawing.Point(6, 19);
            this.iniFileRichTxtBox.Name = "iniFileRichTxtBox";
            this.iniFileRichTxtBox.Size = new System.Drawing.Size(299, 218);
            this.iniFileRichTxtBox.TabIndex = 0;
            this.iniFileRichTxtBox.TabStop = false;
            this.iniFileRichTxtBox.Text = "";
            this.iniFileRichTxtBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.iniFileRichTxtBox_MouseDoubleClick);
            this.iniFileRichTxtBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.iniFileRichTxtBox_MouseUp);
            // 
            // viewModifsBtn
            // 
            this.viewModifsBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.viewModifsBtn.Location = new System.Drawing.Point(191, 243);
            this.viewModifsBtn.Name = "viewModifsBtn";
            this.viewModifsBtn.Size = new System.Drawing.Size(114, 23);
            this.viewModifsBtn.TabIndex = 1;
            this.viewModifsBtn.Text = "View Modifications";
            this.viewModifsBtn.UseVisualStyleBackColor = true;
            this.viewModifsBtn.Click += new System.EventHandler(this.viewModifsBtn_Click);
            // 
            // sectionToCopyGrpBox
            // 
            this.sectionToCopyGrpBox.AutoSize = true;
            this.sectionToCopyGrpBox.Location = new System.Drawing.Point(0, 0);
            this.sectionToCopyGrpBox.Name = "sectionToCopyGrpBox";
            this.sectionToCopyGrpBox.Size = new System.Drawing.Size(160, 149);
            this.sectionToCopyGrpBox.TabIndex = 0;
            this.sectionToCopyGrpBox.TabStop = false;
            this.sectionToCopyGrpBox.Text = "Sections To Copy";
            // 
            // iniFileGrpBox
            // 
            this.iniFileGrpBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.iniFileGrpBox.Controls.Add(this.viewModifsBtn);
            this.iniFileGrpBox.Controls.Add(this.iniFileRichTxtBox);
            this.iniFileGrpBox.Location = new System.Drawing.Point(166, 0);
            this.iniFileGrpBox.Name = "iniFileGrpBox";
            this.iniFileGrpBox.Size = new System.Drawing.Size(311, 272);
            this.iniFileGrpBox.TabIndex = 1;
            this.iniFileGrpBox.TabStop = false;
            this.iniFileGrpBox.Text = "Remote DTC File";
            // 
            // MergeIniFileUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.iniFileGrpBox);
            this.Controls.Add(this.sectionToCopyGrpBox);
            this.Name = "MergeIniFileUC";
            this.Size = new System.Drawing.Size(477, 272);
            this.iniFileGrpBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RichTextBox iniFileRichTxtBox;
        private System.Windows.Forms.Button viewModifsBtn;
        private System.Windows.Forms.GroupBox sectionToCopyGrpBox;
        private System.Windows.Forms.GroupBox iniFileGrpBox;
    }
}
