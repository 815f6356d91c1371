/*
 * Shows developer news in a resizable, read-only text box with a "show next time" check box.
 * getInfoFromDev downloads the news and decides whether it should be shown. Message fills the box,
 * and ShowNextTime exposes the state of the check box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TalsaVo.Src.Extra;

namespace TalsaVo.Src
{
    /// <summary>
    /// Affiche les nouvelles des développeurs lues dans UrlUpdate + "/Soft/News.txt" :
    /// première ligne le numéro de la nouvelle, les suivantes le message.
    /// </summary>
    public class InfoForUsersDsg : Form
    {
        private IContainer components = null;
        private TextBox messageTxtBox;
        private CheckBox showNextTimeChkBox;
        private Button okBtn;

        public InfoForUsersDsg()
        {
            this.InitializeComponent();
        }

        public string Message
        {
            set
            {
                this.messageTxtBox.Text = value;
                // Places the caret at the start with nothing selected, so the box opens on the
                // beginning of the message.
                this.messageTxtBox.SelectionStart = 0;
                this.messageTxtBox.SelectionLength = 0;
            }
        }

        public bool ShowNextTime
        {
            get { return this.showNextTimeChkBox.Checked; }
        }

        /// <summary>
        /// null s'il n'y a rien à afficher (fichier inaccessible ou vide, ou nouvelle déjà vue et
        /// pas à réafficher), sinon { numéro, message }.
        /// </summary>
        public string[] getInfoFromDev()
        {
            string[] lines = Util.getPageContent(Settings_Launcher.Settings.Instance.UrlUpdate + "/Soft/News.txt");
            if (lines == null || lines.Length == 0)
            {
                return null;
            }
            string number = lines[0].Trim();
            if (number.Length == 0)
            {
                return null;
            }
            Settings_Launcher.InfoFromDev infoFromDev = Settings_Launcher.Settings.Instance.InfoFromDev;
            // News is skipped only when its number equals the stored one and the stored flag says
            // not to show it again. A different number is always shown, whatever the flag.
            if (number == infoFromDev.LastInfoNumber && !infoFromDev.ShowNextTime)
            {
                return null;
            }
            // Joins every line after the number. For example, { "12", "Hello", "Bye" } gives {
            // "12", "Hello" + NewLine + "Bye" }, and a file holding only the number line gives an
            // empty message.
            string message = String.Join(Environment.NewLine, lines, 1, lines.Length - 1);
            return new string[] { number, message };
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
            this.messageTxtBox = new TextBox();
            this.showNextTimeChkBox = new CheckBox();
            this.okBtn = new Button();
            this.SuspendLayout();
            //
            // messageTxtBox
            //
            this.messageTxtBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.messageTxtBox.Location = new Point(12, 12);
            this.messageTxtBox.Multiline = true;
            this.messageTxtBox.Name = "messageTxtBox";
            this.messageTxtBox.ReadOnly = true;
            this.messageTxtBox.ScrollBars = ScrollBars.Vertical;
            this.messageTxtBox.Size = new Size(400, 200);
            this.messageTxtBox.TabIndex = 0;
            //
            // showNextTimeChkBox
            //
            this.showNextTimeChkBox.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.showNextTimeChkBox.AutoSize = true;
            this.showNextTimeChkBox.Location = new Point(12, 222);
            this.showNextTimeChkBox.Name = "showNextTimeChkBox";
            this.showNextTimeChkBox.TabIndex = 1;
            this.showNextTimeChkBox.Text = "Show this message next time";
            this.showNextTimeChkBox.UseVisualStyleBackColor = true;
            //
            // okBtn
            //
            this.okBtn.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.okBtn.DialogResult = DialogResult.OK;
            this.okBtn.Location = new Point(337, 218);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new Size(75, 23);
            this.okBtn.TabIndex = 2;
            this.okBtn.Text = "OK";
            this.okBtn.UseVisualStyleBackColor = true;
            //
            // InfoForUsersDsg
            //
            this.AcceptButton = this.okBtn;
            this.CancelButton = this.okBtn;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(424, 253);
            this.Controls.Add(this.messageTxtBox);
            this.Controls.Add(this.showNextTimeChkBox);
            this.Controls.Add(this.okBtn);
            this.MinimizeBox = false;
            this.Name = "InfoForUsersDsg";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Information";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
