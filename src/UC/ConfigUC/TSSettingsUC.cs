/*
 * Edits two TeamSpeak settings held on Settings.Instance.TS: whether to close it and the delay in
 * seconds before doing so. loadData copies the stored values into the checkbox and text box, and
 * saveData writes them back. The checkbox turns the delay label, box and unit label on or off. The
 * delay controls start disabled and are only enabled while the box is checked.
 */
namespace TalsaVo.Src.UC.ConfigUC
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class TSSettingsUC : UserControl, ILoadSave
    {
        private IContainer components = null;
        private Label label2;
        private Label label1;
        private TextBox timeTxtBox;
        private CheckBox closeTSChkBox;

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
            this.label2 = new Label();
            this.label1 = new Label();
            this.timeTxtBox = new TextBox();
            this.closeTSChkBox = new CheckBox();
            base.SuspendLayout();
            this.label2.AutoSize = true;
            this.label2.Enabled = false;
            this.label2.Location = new Point(214, 31);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "second(s)";
            this.label1.AutoSize = true;
            this.label1.Enabled = false;
            this.label1.Location = new Point(0, 31);
            this.label1.Name = "label1";
            this.label1.Size = new Size(166, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Time before closing TeamSpeak :";
            this.timeTxtBox.Enabled = false;
            this.timeTxtBox.Location = new Point(170, 28);
            this.timeTxtBox.Name = "timeTxtBox";
            this.timeTxtBox.Size = new Size(38, 20);
            this.timeTxtBox.TabIndex = 5;
            this.timeTxtBox.Text = "0";
            this.timeTxtBox.TextAlign = HorizontalAlignment.Right;
            this.closeTSChkBox.AutoSize = true;
            this.closeTSChkBox.Location = new Point(3, 3);
            this.closeTSChkBox.Name = "closeTSChkBox";
            this.closeTSChkBox.Size = new Size(113, 17);
            this.closeTSChkBox.TabIndex = 4;
            this.closeTSChkBox.Text = "Close TeamSpeak";
            this.closeTSChkBox.UseVisualStyleBackColor = true;
            this.closeTSChkBox.CheckedChanged += new EventHandler(this.closeTSChkBox_CheckedChanged);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.timeTxtBox);
            base.Controls.Add(this.closeTSChkBox);
            base.Name = "TSSettingsUC";
            base.Size = new Size(273, 56);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public TSSettingsUC()
        {
            this.InitializeComponent();
        }

        private void closeTSChkBox_CheckedChanged(object sender, EventArgs e)
        {
            // Setting Checked from loadData or resetData also raises this event, so the delay
            // controls follow the loaded value.
            bool enabled = this.closeTSChkBox.Checked;
            this.label1.Enabled = enabled;
            this.label2.Enabled = enabled;
            this.timeTxtBox.Enabled = enabled;
        }

        public bool loadData()
        {
            try
            {
                this.closeTSChkBox.Checked = Settings_Launcher.Settings.Instance.TS.Close;
                this.timeTxtBox.Text = Settings_Launcher.Settings.Instance.TS.Delay.ToString();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool reloadData()
        {
            this.resetData();
            return this.loadData();
        }

        public void resetData()
        {
            this.closeTSChkBox.Checked = false;
            // Unchecking here disables the delay controls through the CheckedChanged handler.
            this.timeTxtBox.Text = "0";
        }

        public bool saveData()
        {
            // Written before the try, so Close is stored even when the delay text fails to parse.
            Settings_Launcher.Settings.Instance.TS.Close = this.closeTSChkBox.Checked;
            try
            {
                // Convert.ToInt16 accepts only -32768 to 32767; empty, non-numeric or out-of-range
                // text throws, and the catch then stores 0 and returns false.
                Settings_Launcher.Settings.Instance.TS.Delay = Convert.ToInt16(this.timeTxtBox.Text);
                return true;
            }
            catch (Exception)
            {
                Settings_Launcher.Settings.Instance.TS.Delay = 0;
                return false;
            }
        }
    }
}
