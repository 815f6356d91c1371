namespace TalsaVo.Src.UC.DTCUC
{
    partial class MfdUC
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MfdUC));
            this.ui_osbBtn1 = new TalsaVo.Src.DTC.MFDs.OSBBtn();
            this.ui_osbBtn2 = new TalsaVo.Src.DTC.MFDs.OSBBtn();
            this.ui_osbBtn3 = new TalsaVo.Src.DTC.MFDs.OSBBtn();
            this.ui_osbLbl3 = new TalsaVo.Src.DTC.MFDs.OSBLbl();
            this.ui_osbLbl1 = new TalsaVo.Src.DTC.MFDs.OSBLbl();
            this.ui_osbLbl2 = new TalsaVo.Src.DTC.MFDs.OSBLbl();
            this.mfdPictBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.ui_osbBtn1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ui_osbBtn2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ui_osbBtn3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mfdPictBox)).BeginInit();
            this.SuspendLayout();
            // 
            // ui_osbBtn1
            // 
            this.ui_osbBtn1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ui_osbBtn1.Image = ((System.Drawing.Image)(resources.GetObject("osbBtn1.Image")));
            this.ui_osbBtn1.ImageLocation = "";
            this.ui_osbBtn1.Location = new System.Drawing.Point(110, 297);
            this.ui_osbBtn1.Name = "osbBtn1";
            this.ui_osbBtn1.Size = new System.Drawing.Size(27, 27);
            this.ui_osbBtn1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ui_osbBtn1.TabIndex = 65;
            this.ui_osbBtn1.TabStop = false;
            // 
            // ui_osbBtn2
            // 
            this.ui_osbBtn2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ui_osbBtn2.Image = ((System.Drawing.Image)(resources.GetObject("osbBtn2.Image")));
            this.ui_osbBtn2.Location = new System.Drawing.Point(148, 297);
            this.ui_osbBtn2.Name = "osbBtn2";
            this.ui_osbBtn2.Size = new System.Drawing.Size(27, 27);
            this.ui_osbBtn2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ui_osbBtn2.TabIndex = 66;
            this.ui_osbBtn2.TabStop = false;
            // 
            // ui_osbBtn3
            // 
            this.ui_osbBtn3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ui_osbBtn3.Image = ((System.Drawing.Image)(resources.GetObject("osbBtn3.Image")));
            this.ui_osbBtn3.Location = new System.Drawing.Point(186, 297);
            this.ui_osbBtn3.Name = "osbBtn3";
            this.ui_osbBtn3.Size = new System.Drawing.Size(27, 27);
            this.ui_osbBtn3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ui_osbBtn3.TabIndex = 67;
            this.ui_osbBtn3.TabStop = false;
            // 
            // ui_osbLbl3
            // 
            this.ui_osbLbl3.AutoSize = true;
            this.ui_osbLbl3.BackColor = System.Drawing.Color.Black;
            this.ui_osbLbl3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ui_osbLbl3.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ui_osbLbl3.ForeColor = System.Drawing.Color.Green;
            this.ui_osbLbl3.Location = new System.Drawing.Point(183, 262);
            this.ui_osbLbl3.Name = "osbLbl3";
            this.ui_osbLbl3.Size = new System.Drawing.Size(31, 14);
            this.ui_osbLbl3.TabIndex = 70;
            this.ui_osbLbl3.Text = "? ? ?";
            this.ui_osbLbl3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ui_osbLbl1
            // 
            this.ui_osbLbl1.AutoSize = true;
            this.ui_osbLbl1.BackColor = System.Drawing.Color.Black;
            this.ui_osbLbl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ui_osbLbl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ui_osbLbl1.ForeColor = System.Drawing.Color.Green;
            this.ui_osbLbl1.Location = new System.Drawing.Point(109, 262);
            this.ui_osbLbl1.Name = "osbLbl1";
            this.ui_osbLbl1.Size = new System.Drawing.Size(31, 14);
            this.ui_osbLbl1.TabIndex = 68;
            this.ui_osbLbl1.Text = "? ? ?";
            this.ui_osbLbl1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ui_osbLbl2
            // 
            this.ui_osbLbl2.AutoSize = true;
            this.ui_osbLbl2.BackColor = System.Drawing.Color.Black;
            this.ui_osbLbl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ui_osbLbl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ui_osbLbl2.ForeColor = System.Drawing.Color.Green;
            this.ui_osbLbl2.Location = new System.Drawing.Point(146, 262);
            this.ui_osbLbl2.Name = "osbLbl2";
            this.ui_osbLbl2.Size = new System.Drawing.Size(31, 14);
            this.ui_osbLbl2.TabIndex = 69;
            this.ui_osbLbl2.Text = "? ? ?";
            this.ui_osbLbl2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mfdPictBox
            // 
            this.mfdPictBox.Image = ((System.Drawing.Image)(resources.GetObject("mfdPictBox.Image")));
            this.mfdPictBox.InitialImage = null;
            this.mfdPictBox.Location = new System.Drawing.Point(0, 0);
            this.mfdPictBox.Name = "mfdPictBox";
            this.mfdPictBox.Size = new System.Drawing.Size(326, 335);
            this.mfdPictBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.mfdPictBox.TabIndex = 64;
            this.mfdPictBox.TabStop = false;
            // 
            // MfdUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ui_osbBtn1);
            this.Controls.Add(this.ui_osbBtn2);
            this.Controls.Add(this.ui_osbBtn3);
            this.Controls.Add(this.ui_osbLbl3);
            this.Controls.Add(this.ui_osbLbl1);
            this.Controls.Add(this.ui_osbLbl2);
            this.Controls.Add(this.mfdPictBox);
            this.Name = "MfdUC";
            this.Size = new System.Drawing.Size(326, 335);
            ((System.ComponentModel.ISupportInitialize)(this.ui_osbBtn1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ui_osbBtn2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ui_osbBtn3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mfdPictBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public TalsaVo.Src.DTC.MFDs.OSBBtn ui_osbBtn1;
        public TalsaVo.Src.DTC.MFDs.OSBBtn ui_osbBtn2;
        public TalsaVo.Src.DTC.MFDs.OSBBtn ui_osbBtn3;
        public TalsaVo.Src.DTC.MFDs.OSBLbl ui_osbLbl3;
        public TalsaVo.Src.DTC.MFDs.OSBLbl ui_osbLbl1;
        public TalsaVo.Src.DTC.MFDs.OSBLbl ui_osbLbl2;
        public System.Windows.Forms.PictureBox mfdPictBox;
    }
}
