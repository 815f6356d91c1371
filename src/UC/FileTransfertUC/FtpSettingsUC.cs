/*
 * Edits FTP profiles kept in Settings.Instance.FTP: the combo box lists profile names, and the
 * text boxes show one profile at a time. Datas.Instance.FtpProfil names the profile the boxes
 * belong to, so a switch or a new profile first saves the boxes under that name before other
 * values are loaded. saveProfil normalises paths, encrypts the password with Cryptage and marks
 * the saved profile as the only selected one. updateCBox reopens whichever profile carries that
 * Selected flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using TalsaVo.Src.Dsg;
using TalsaVo.Src.Extra;
using TalsaVo.Src.Settings_Launcher;
using System.IO;

namespace TalsaVo.Src.UC.FileTransfertUC
{
    public class FtpSettingsUC : UserControl
    {
        // Required designer variable.
        private IContainer components;
        private Button delBtn;
        private GroupBox ftpConfigGrpBox;
        private Label ftpAddressLbl;
        private TextBox ftpAddressTxtBox;
        private TextBox loginTxtBox;
        private TextBox passTxtBox;
        private Label portLbl;
        private TextBox iniDirTxtBox;
        private TextBox portTxtBox;
        private TextBox tacDirTxtBox;
        private Label httpAddressLbl;
        private TextBox dtcDirTxtBox;
        private TextBox httpAddressTxtBox;
        private Label loginLbl;
        private Label dtcDirLbl;
        private Label passLbl;
        private Label iniDirLbl;
        private ComboBox profNameCBox;
        private Label profilsLbl;
        private Button newBtn;
        private Label label2;
        private Label label1;

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.delBtn = new System.Windows.Forms.Button();
            this.ftpConfigGrpBox = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ftpAddressLbl = new System.Windows.Forms.Label();
            this.ftpAddressTxtBox = new System.Windows.Forms.TextBox();
            this.loginTxtBox = new System.Windows.Forms.TextBox();
            this.passTxtBox = new System.Windows.Forms.TextBox();
            this.portLbl = new System.Windows.Forms.Label();
            this.iniDirTxtBox = new System.Windows.Forms.TextBox();
            this.portTxtBox = new System.Windows.Forms.TextBox();
            this.tacDirTxtBox = new System.Windows.Forms.TextBox();
            this.httpAddressLbl = new System.Windows.Forms.Label();
            this.dtcDirTxtBox = new System.Windows.Forms.TextBox();
            this.httpAddressTxtBox = new System.Windows.Forms.TextBox();
            this.loginLbl = new System.Windows.Forms.Label();
            this.dtcDirLbl = new System.Windows.Forms.Label();
            this.passLbl = new System.Windows.Forms.Label();
            this.iniDirLbl = new System.Windows.Forms.Label();
            this.profNameCBox = new System.Windows.Forms.ComboBox();
            this.profilsLbl = new System.Windows.Forms.Label();
            this.newBtn = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.ftpConfigGrpBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // delBtn
            // 
            this.delBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.delBtn.Location = new System.Drawing.Point(372, 43);
            this.delBtn.Name = "delBtn";
            this.delBtn.Size = new System.Drawing.Size(75, 23);
            this.delBtn.TabIndex = 3;
            this.delBtn.Text = "Delete";
            this.delBtn.UseVisualStyleBackColor = true;
            this.delBtn.Click += new System.EventHandler(this.delBtn_Click);
            // 
            // ftpConfigGrpBox
            // 
            this.ftpConfigGrpBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ftpConfigGrpBox.Controls.Add(this.label1);
            this.ftpConfigGrpBox.Controls.Add(this.label2);
            this.ftpConfigGrpBox.Controls.Add(this.ftpAddressLbl);
            this.ftpConfigGrpBox.Controls.Add(this.ftpAddressTxtBox);
            this.ftpConfigGrpBox.Controls.Add(this.loginTxtBox);
            this.ftpConfigGrpBox.Controls.Add(this.passTxtBox);
            this.ftpConfigGrpBox.Controls.Add(this.portLbl);
            this.ftpConfigGrpBox.Controls.Add(this.iniDirTxtBox);
            this.ftpConfigGrpBox.Controls.Add(this.portTxtBox);
            this.ftpConfigGrpBox.Controls.Add(this.tacDirTxtBox);
            this.ftpConfigGrpBox.Controls.Add(this.httpAddressLbl);
            this.ftpConfigGrpBox.Controls.Add(this.dtcDirTxtBox);
            this.ftpConfigGrpBox.Controls.Add(this.httpAddressTxtBox);
            this.ftpConfigGrpBox.Controls.Add(this.loginLbl);
            this.ftpConfigGrpBox.Controls.Add(this.dtcDirLbl);
            this.ftpConfigGrpBox.Controls.Add(this.passLbl);
            this.ftpConfigGrpBox.Controls.Add(this.iniDirLbl);
            this.ftpConfigGrpBox.Location = new System.Drawing.Point(3, 72);
            this.ftpConfigGrpBox.Name = "ftpConfigGrpBox";
            this.ftpConfigGrpBox.Size = new System.Drawing.Size(444, 305);
            this.ftpConfigGrpBox.TabIndex = 4;
            this.ftpConfigGrpBox.TabStop = false;
            this.ftpConfigGrpBox.Text = "FTP Access Configuration :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 211);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(139, 13);
            this.label2.TabIndex = 20;
            this.label2.Text = "Tac Mission Files Directory :";
            // 
            // ftpAddressLbl
            // 
            this.ftpAddressLbl.AutoSize = true;
            this.ftpAddressLbl.Location = new System.Drawing.Point(6, 56);
            this.ftpAddressLbl.Name = "ftpAddressLbl";
            this.ftpAddressLbl.Size = new System.Drawing.Size(69, 13);
            this.ftpAddressLbl.TabIndex = 8;
            this.ftpAddressLbl.Text = "Ftp Address :";
            // 
            // ftpAddressTxtBox
            // 
            this.ftpAddressTxtBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ftpAddressTxtBox.Location = new System.Drawing.Point(9, 72);
            this.ftpAddressTxtBox.Name = "ftpAddressTxtBox";
            this.ftpAddressTxtBox.Size = new System.Drawing.Size(429, 20);
            this.ftpAddressTxtBox.TabIndex = 3;
            // 
            // loginTxtBox
            // 
            this.loginTxtBox.Location = new System.Drawing.Point(9, 32);
            this.loginTxtBox.Name = "loginTxtBox";
            this.loginTxtBox.Size = new System.Drawing.Size(128, 20);
            this.loginTxtBox.TabIndex = 0;
            // 
            // passTxtBox
            // 
            this.passTxtBox.Location = new System.Drawing.Point(143, 32);
            this.passTxtBox.Name = "passTxtBox";
            this.passTxtBox.PasswordChar = '*';
            this.passTxtBox.Size = new System.Drawing.Size(91, 20);
            this.passTxtBox.TabIndex = 1;
            // 
            // portLbl
            // 
            this.portLbl.AutoSize = true;
            this.portLbl.Location = new System.Drawing.Point(237, 16);
            this.portLbl.Name = "portLbl";
            this.portLbl.Size = new System.Drawing.Size(32, 13);
            this.portLbl.TabIndex = 17;
            this.portLbl.Text = "Port :";
            // 
            // iniDirTxtBox
            // 
            this.iniDirTxtBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.iniDirTxtBox.Location = new System.Drawing.Point(9, 179);
            this.iniDirTxtBox.Name = "iniDirTxtBox";
            this.iniDirTxtBox.Size = new System.Drawing.Size(429, 20);
            this.iniDirTxtBox.TabIndex = 5;
            // 
            // portTxtBox
            // 
            this.portTxtBox.Location = new System.Drawing.Point(240, 32);
            this.portTxtBox.Name = "portTxtBox";
            this.portTxtBox.Size = new System.Drawing.Size(33, 20);
            this.portTxtBox.TabIndex = 2;
            this.portTxtBox.Text = "21";
            // 
            // tacDirTxtBox
            // 
            this.tacDirTxtBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tacDirTxtBox.Location = new System.Drawing.Point(9, 227);
            this.tacDirTxtBox.Name = "tacDirTxtBox";
            this.tacDirTxtBox.Size = new System.Drawing.Size(429, 20);
            this.tacDirTxtBox.TabIndex = 6;
            // 
            // httpAddressLbl
            // 
            this.httpAddressLbl.AutoSize = true;
            this.httpAddressLbl.Location = new System.Drawing.Point(6, 95);
            this.httpAddressLbl.Name = "httpAddressLbl";
            this.httpAddressLbl.Size = new System.Drawing.Size(74, 13);
            this.httpAddressLbl.TabIndex = 15;
            this.httpAddressLbl.Text = "Http Address :";
            // 
            // dtcDirTxtBox
            // 
            this.dtcDirTxtBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtcDirTxtBox.Location = new System.Drawing.Point(9, 276);
            this.dtcDirTxtBox.Name = "dtcDirTxtBox";
            this.dtcDirTxtBox.Size = new System.Drawing.Size(429, 20);
            this.dtcDirTxtBox.TabIndex = 7;
            // 
            // httpAddressTxtBox
            // 
            this.httpAddressTxtBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.httpAddressTxtBox.Location = new System.Drawing.Point(9, 111);
            this.httpAddressTxtBox.Name = "httpAddressTxtBox";
            this.httpAddressTxtBox.Size = new System.Drawing.Size(429, 20);
            this.httpAddressTxtBox.TabIndex = 4;
            // 
            // loginLbl
            // 
            this.loginLbl.AutoSize = true;
            this.loginLbl.Location = new System.Drawing.Point(6, 16);
            this.loginLbl.Name = "loginLbl";
            this.loginLbl.Size = new System.Drawing.Size(39, 13);
            this.loginLbl.TabIndex = 9;
            this.loginLbl.Text = "Login :";
            // 
            // dtcDirLbl
            // 
            this.dtcDirLbl.AutoSize = true;
            this.dtcDirLbl.Location = new System.Drawing.Point(6, 260);
            this.dtcDirLbl.Name = "dtcDirLbl";
            this.dtcDirLbl.Size = new System.Drawing.Size(104, 13);
            this.dtcDirLbl.TabIndex = 13;
            this.dtcDirLbl.Text = "DTC Files Directory :";
            // 
            // passLbl
            // 
            this.passLbl.AutoSize = true;
            this.passLbl.Location = new System.Drawing.Point(140, 16);
            this.passLbl.Name = "passLbl";
            this.passLbl.Size = new System.Drawing.Size(36, 13);
            this.passLbl.TabIndex = 10;
            this.passLbl.Text = "Pass :";
            // 
            // iniDirLbl
            // 
            this.iniDirLbl.AutoSize = true;
            this.iniDirLbl.Location = new System.Drawing.Point(6, 163);
            this.iniDirLbl.Name = "iniDirLbl";
            this.iniDirLbl.Size = new System.Drawing.Size(131, 13);
            this.iniDirLbl.TabIndex = 11;
            this.iniDirLbl.Text = "Ini Mission Files Directory :";
            // 
            // profNameCBox
            // 
            this.profNameCBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.profNameCBox.FormattingEnabled = true;
            this.profNameCBox.Location = new System.Drawing.Point(6, 16);
            this.profNameCBox.Name = "profNameCBox";
            this.profNameCBox.Size = new System.Drawing.Size(360, 21);
            this.profNameCBox.TabIndex = 0;
            this.profNameCBox.SelectedValueChanged += new System.EventHandler(this.profNameCBox_SelectedValueChanged);
            // 
            // profilsLbl
            // 
            this.profilsLbl.AutoSize = true;
            this.profilsLbl.Location = new System.Drawing.Point(3, 0);
            this.profilsLbl.Name = "profilsLbl";
            this.profilsLbl.Size = new System.Drawing.Size(47, 13);
            this.profilsLbl.TabIndex = 25;
            this.profilsLbl.Text = "Profiles :";
            // 
            // newBtn
            // 
            this.newBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.newBtn.Location = new System.Drawing.Point(372, 14);
            this.newBtn.Name = "newBtn";
            this.newBtn.Size = new System.Drawing.Size(75, 23);
            this.newBtn.TabIndex = 1;
            this.newBtn.Text = "New";
            this.newBtn.UseVisualStyleBackColor = true;
            this.newBtn.Click += new System.EventHandler(this.newBtn_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 134);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(421, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "_____________________________________________________________________";
            // 
            // FtpSettingsUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.newBtn);
            this.Controls.Add(this.delBtn);
            this.Controls.Add(this.ftpConfigGrpBox);
            this.Controls.Add(this.profNameCBox);
            this.Controls.Add(this.profilsLbl);
            this.Name = "FtpSettingsUC";
            this.Size = new System.Drawing.Size(450, 377);
            this.ftpConfigGrpBox.ResumeLayout(false);
            this.ftpConfigGrpBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public FtpSettingsUC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Leaves Selected true on every profile whose name equals ftpName and false on all others;
        /// with no match, none stays selected.
        /// </summary>
        private void selectFTP(string ftpName)
        {
            List<FavoriteFTP> favs = Settings.Instance.FTP;
            for (int i = 0; i < favs.Count; ++i)
            {
                favs[i].Selected = favs[i].Name == ftpName;
            }
        }

        /// <summary>
        /// sauvegarde un profil FTP.
        /// retourne bool result = false si un problème est apparu.
        /// sinon true.
        /// </summary>
        /// <param name="profileName">le profil en question</param>
        /// <returns>true si tout est ok</returns>
        private bool saveProfil(string profileName)
        {
            try
            {
                // An empty name saves nothing, yet the method still returns true.
                if (profileName != "")
                {
                    Datas.Instance.FtpProfil = profileName;

                    //remplace [\] par [/] : chemins FTP et HTTP, quel que soit le système
                    iniDirTxtBox.Text = iniDirTxtBox.Text.Replace('\\', '/');
                    tacDirTxtBox.Text = tacDirTxtBox.Text.Replace('\\', '/');
                    dtcDirTxtBox.Text = dtcDirTxtBox.Text.Replace('\\', '/');

                    // Directories get one leading slash and no trailing one: "missions\ini\"
                    // becomes "missions/ini/", then "/missions/ini/", then "/missions/ini"; an
                    // empty box becomes "/" and is then trimmed back to "".
                    if (!iniDirTxtBox.Text.StartsWith("/"))
                    {
                        iniDirTxtBox.Text = '/' + iniDirTxtBox.Text;
                    }
                    if (!tacDirTxtBox.Text.StartsWith("/"))
                    {
                        tacDirTxtBox.Text = '/' + tacDirTxtBox.Text;
                    }
                    if (!dtcDirTxtBox.Text.StartsWith("/"))
                    {
                        dtcDirTxtBox.Text = '/' + dtcDirTxtBox.Text;
                    }

                    // TrimEnd drops every trailing slash, so "ftp.host//" ends as "ftp.host".
                    char[] toBeTrimmed = new[] { '/' };
                    if (ftpAddressTxtBox.Text.EndsWith("/"))
                    {
                        ftpAddressTxtBox.Text = ftpAddressTxtBox.Text.TrimEnd(toBeTrimmed);
                    }
                    if (httpAddressTxtBox.Text.EndsWith("/"))
                    {
                        httpAddressTxtBox.Text = httpAddressTxtBox.Text.TrimEnd(toBeTrimmed);
                    }
                    if (iniDirTxtBox.Text.EndsWith("/"))
                    {
                        iniDirTxtBox.Text = iniDirTxtBox.Text.TrimEnd(toBeTrimmed);
                    }
                    if (tacDirTxtBox.Text.EndsWith("/"))
                    {
                        tacDirTxtBox.Text = tacDirTxtBox.Text.TrimEnd(toBeTrimmed);
                    }
                    if (dtcDirTxtBox.Text.EndsWith("/"))
                    {
                        dtcDirTxtBox.Text = dtcDirTxtBox.Text.TrimEnd(toBeTrimmed);
                    }

                    // An unknown name makes a new profile, so saving under a name typed into the
                    // combo box adds it.
                    FavoriteFTP favorite = Settings.Instance.getFTP(profileName);
                    if (favorite == null)
                    {
                        favorite = new FavoriteFTP();
                        favorite.Name = Datas.Instance.FtpProfil;
                    }
                    favorite.Selected = true;
                    favorite.FtpAddress = ftpAddressTxtBox.Text;
                    favorite.Login = loginTxtBox.Text;
                    favorite.HttpAddress = httpAddressTxtBox.Text;
                    favorite.IniMissionDir = iniDirTxtBox.Text;
                    favorite.TacMissionDir = tacDirTxtBox.Text;
                    favorite.DtcFilesDir = dtcDirTxtBox.Text;
                    // crypt returns null for an empty password; loadProfil turns that back into ""
                    // through decrypt.
                    favorite.Password = Cryptage.crypt(passTxtBox.Text);
                    try
                    {
                        // Empty, non-numeric or out-of-range text such as "70000" falls back to
                        // port 21.
                        favorite.Port = short.Parse(portTxtBox.Text);
                    }
                    catch (Exception)
                    {
                        favorite.Port = 21;
                    }

                    Settings.Instance.saveFTP(favorite);
                    // Runs after saveFTP so the saved profile ends as the only selected one.
                    selectFTP(favorite.Name);
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and reported as false; the box edits made above stay in
                // place.
                Src.Crash.Crash.writeToErrLog(ex);
                return false;
            }
            return true;
        }

        private void loadProfil(string profileName)
        {
            resetData();

            FavoriteFTP favorite = Settings.Instance.getFTP(profileName);
            // A name with no stored profile loads the defaults of a fresh FavoriteFTP.
            if (favorite == null)
            {
                favorite = new FavoriteFTP();
                favorite.Name = profileName;
            }

            ftpAddressTxtBox.Text = favorite.FtpAddress;
            loginTxtBox.Text = favorite.Login;
            // The stored bytes are decrypted so the box holds the plain password, masked on screen
            // by PasswordChar.
            passTxtBox.Text = Cryptage.decrypt(favorite.Password);
            portTxtBox.Text = favorite.Port.ToString();
            httpAddressTxtBox.Text = favorite.HttpAddress;
            iniDirTxtBox.Text = favorite.IniMissionDir;
            tacDirTxtBox.Text = favorite.TacMissionDir;
            dtcDirTxtBox.Text = favorite.DtcFilesDir;
        }

        private void updateCBox()
        {
            //on charge les profils disponibles
            List<string> list = Settings.Instance.SortedFtpNames;
            // Names come from SortedFtpNames, but the selected index below counts in
            // Settings.Instance.FTP, so it is only used to read a name, never to index the combo
            // box.
            profNameCBox.Items.Clear();
            for (int i = 0; i < list.Count; ++i)
            {
                profNameCBox.Items.Add(list[i]);
            }

            //on cherche le profil par défaut.
            int selectedFtp = -1;
            List<FavoriteFTP> favs = Settings.Instance.FTP;
            for (int i = 0; i < favs.Count; ++i)
            {
                if (favs[i].Selected)
                {
                    selectedFtp = i;
                    break;
                }
            }
            //si pas de profil par défaut, on sélectionne le premier.
            if (selectedFtp == -1 && favs.Count > 0)
            {
                // With profiles but none selected, the first in Settings.Instance.FTP order is
                // marked, not the first name shown.
                favs[0].Selected = true;
                selectedFtp = 0;
            }
            //on charge le profil.
            if (selectedFtp != -1)
            {
                loadProfil(favs[selectedFtp].Name);
                // FtpProfil is set so the next switch saves the boxes under this profile.
                Datas.Instance.FtpProfil = favs[selectedFtp].Name;
                profNameCBox.Text = favs[selectedFtp].Name;
            }
        }

        public bool loadData()
        {
            updateCBox();
            return true;
        }

        public bool saveData()
        {
            // Saves under the combo box text, which may be a newly typed name.
            return saveProfil(profNameCBox.Text);
        }
        /// <summary>
        /// Empties every box except the port, which returns to 21.
        /// </summary>
        public void resetData()
        {
            ftpAddressTxtBox.Text = "";
            loginTxtBox.Text = "";
            passTxtBox.Text = "";
            portTxtBox.Text = "21";
            httpAddressTxtBox.Text = "";
            iniDirTxtBox.Text = "";
            tacDirTxtBox.Text = "";
            dtcDirTxtBox.Text = "";
        }

        public bool reloadData()
        {
            resetData();
            loadData();
            return true;
        }

        private void profNameCBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // Blank text, or text not matching a listed name such as one still being typed, is
            // ignored.
            if (profNameCBox.Text.Trim() == "")
            {
                return;
            }
            if (!profNameCBox.Items.Contains(profNameCBox.Text))
            {
                return;
            }
            // The boxes still hold the previous profile, so they are saved under the old FtpProfil
            // before it is replaced; loading first would discard those edits.
            saveProfil(Datas.Instance.FtpProfil);
            Datas.Instance.FtpProfil = profNameCBox.Text;
            selectFTP(profNameCBox.Text);
            loadProfil(profNameCBox.Text);
        }

        private void delBtn_Click(object sender, EventArgs e)
        {
            string prof = profNameCBox.Text;
            // The profile goes from Settings and from the list; if any remain, the first listed
            // name becomes selected and reloadData reopens it, else the boxes are cleared.
            Settings.Instance.removeFTP(prof);
            profNameCBox.Items.Remove(prof);
            if (profNameCBox.Items.Count > 0)
            {
                Datas.Instance.FtpProfil = profNameCBox.Items[0].ToString();
                selectFTP(profNameCBox.Items[0].ToString());
                reloadData();
            }
            else
            {
                Datas.Instance.FtpProfil = "";
                profNameCBox.Text = "";
                resetData();
            }
        }

        private void newBtn_Click(object sender, EventArgs e)
        {
            // Saves the current boxes before the dialog so pending edits survive.
            saveProfil(profNameCBox.Text);
            ProfileNameDsg dsg = new ProfileNameDsg();
            DialogResult valide = dsg.ShowDialog();
            if (valide == DialogResult.OK)
            {
                // A new profile starts from cleared boxes, so it is stored with empty fields and
                // port 21, then updateCBox lists it and reopens it as the selected one.
                resetData();
                Datas.Instance.FtpProfil = dsg.ProfileName;
                saveProfil(dsg.ProfileName);
                updateCBox();
            }
            dsg.Dispose();
        }
    }
}
