/*
 * A user control that lists files from a remote directory, uploads a chosen local file over FTP,
 * and downloads a listed file when its row is double-clicked. loadData sets up the control on a
 * background worker from the current FTP profile and campaign directories. The HTTP address,
 * extension and remote directory are passed into a shared FilesTransfert helper, which lists files
 * and builds URLs. A download first lands in a random temp file and is checked as an ini file
 * unless the type is TAC_MISSION or DTS_FILE. In merge mode it then opens a merge dialog whose
 * Merge button writes the chosen lines into one local ini file; otherwise it is copied into the
 * local directory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using TalsaVo.Src;
using TalsaVo.Src.AccessFile;
using TalsaVo.Src.Crash;
using TalsaVo.Src.Dsg;
using TalsaVo.Src.Extra;
using TalsaVo.Src.FileTransfert;
using TalsaVo.Src.Settings_Launcher;

namespace TalsaVo.Src.UC.FileTransfertUC
{
	public class FileTransfertUC : UserControl, ILoadSave
	{
		/// <summary>
		/// Selects the merge-dialog path instead of a plain copy when a file is downloaded.
		/// </summary>
		private bool mustWriteInLocalFile = false;

		/// <summary>
		/// Filled by mergeBtn_Click just before writeNewValueInFile reads it.
		/// </summary>
		private LineStruct[] modifiedLines;

		#region Constructeurs

		/**
		 * Constructeur par défaut.
		 */
		public FileTransfertUC()
		{
			this.InitializeComponent();
			// HttpAddress, Extension and DirectoryFilesToUpload pass their values to this object,
			// so it must exist before any of them is set.
			filesTransfert = new FilesTransfert();
		}
		#endregion

		/// <summary>
		/// Libération des ressources
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			this.fileToUploadGrpBox = new System.Windows.Forms.GroupBox();
			this.fileToUploadLabel = new System.Windows.Forms.Label();
			this.uploadBtn = new System.Windows.Forms.Button();
			this.brwBtn = new System.Windows.Forms.Button();
			this.filesToUploadTxtBox = new System.Windows.Forms.TextBox();
			this.availableFilesGrpBox = new System.Windows.Forms.GroupBox();
			this.dataGridViewFile = new System.Windows.Forms.DataGridView();
			this.NumFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.NameFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DateFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.HourFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.refreshBtn = new System.Windows.Forms.Button();
			this.openFileDialogFtp = new System.Windows.Forms.OpenFileDialog();
			this.fileToUploadGrpBox.SuspendLayout();
			this.availableFilesGrpBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewFile)).BeginInit();
			this.SuspendLayout();
			// 
			// fileToUploadGrpBox
			// 
			this.fileToUploadGrpBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.fileToUploadGrpBox.Controls.Add(this.fileToUploadLabel);
			this.fileToUploadGrpBox.Controls.Add(this.uploadBtn);
			this.fileToUploadGrpBox.Controls.Add(this.brwBtn);
			this.fileToUploadGrpBox.Controls.Add(this.filesToUploadTxtBox);
			this.fileToUploadGrpBox.Location = new System.Drawing.Point(0, 0);
			this.fileToUploadGrpBox.Name = "fileToUploadGrpBox";
			this.fileToUploadGrpBox.Size = new System.Drawing.Size(778, 105);
			this.fileToUploadGrpBox.TabIndex = 0;
			this.fileToUploadGrpBox.TabStop = false;
			this.fileToUploadGrpBox.Text = "Upload a File";
			// 
			// fileToUploadLabel
			// 
			this.fileToUploadLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.fileToUploadLabel.AutoSize = true;
			this.fileToUploadLabel.Location = new System.Drawing.Point(3, 19);
			this.fileToUploadLabel.Name = "fileToUploadLabel";
			this.fileToUploadLabel.Size = new System.Drawing.Size(78, 13);
			this.fileToUploadLabel.TabIndex = 4;
			this.fileToUploadLabel.Text = "File to Upload :";
			// 
			// uploadBtn
			// 
			this.uploadBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.uploadBtn.Location = new System.Drawing.Point(697, 76);
			this.uploadBtn.Name = "uploadBtn";
			this.uploadBtn.Size = new System.Drawing.Size(75, 23);
			this.uploadBtn.TabIndex = 2;
			this.uploadBtn.Text = "Upload";
			this.uploadBtn.UseVisualStyleBackColor = true;
			this.uploadBtn.Click += new System.EventHandler(this.uploadBtn_Click);
			// 
			// brwBtn
			// 
			this.brwBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.brwBtn.Location = new System.Drawing.Point(697, 35);
			this.brwBtn.Name = "brwBtn";
			this.brwBtn.Size = new System.Drawing.Size(75, 23);
			this.brwBtn.TabIndex = 1;
			this.brwBtn.Text = "Browse...";
			this.brwBtn.UseVisualStyleBackColor = true;
			this.brwBtn.Click += new System.EventHandler(this.brwBtn_Click);
			// 
			// filesToUploadTxtBox
			// 
			this.filesToUploadTxtBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.filesToUploadTxtBox.Location = new System.Drawing.Point(6, 35);
			this.filesToUploadTxtBox.Name = "filesToUploadTxtBox";
			this.filesToUploadTxtBox.Size = new System.Drawing.Size(685, 20);
			this.filesToUploadTxtBox.TabIndex = 0;
			// 
			// availableFilesGrpBox
			// 
			this.availableFilesGrpBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.availableFilesGrpBox.Controls.Add(this.dataGridViewFile);
			this.availableFilesGrpBox.Controls.Add(this.refreshBtn);
			this.availableFilesGrpBox.Location = new System.Drawing.Point(0, 111);
			this.availableFilesGrpBox.Name = "availableFilesGrpBox";
			this.availableFilesGrpBox.Size = new System.Drawing.Size(778, 283);
			this.availableFilesGrpBox.TabIndex = 1;
			this.availableFilesGrpBox.TabStop = false;
			this.availableFilesGrpBox.Text = "Availables Files";
			// 
			// dataGridViewFile
			// 
			this.dataGridViewFile.AllowUserToAddRows = false;
			this.dataGridViewFile.AllowUserToDeleteRows = false;
			this.dataGridViewFile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewFile.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridViewFile.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewFile.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
									this.NumFile,
									this.NameFile,
									this.DateFile,
									this.HourFile});
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewFile.DefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridViewFile.Location = new System.Drawing.Point(6, 19);
			this.dataGridViewFile.Name = "dataGridViewFile";
			this.dataGridViewFile.ReadOnly = true;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewFile.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridViewFile.Size = new System.Drawing.Size(685, 258);
			this.dataGridViewFile.TabIndex = 0;
			this.dataGridViewFile.TabStop = false;
			this.dataGridViewFile.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewFile_CellDoubleClick);
			// 
			// NumFile
			// 
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.NumFile.DefaultCellStyle = dataGridViewCellStyle5;
			this.NumFile.FillWeight = 50F;
			this.NumFile.HeaderText = "N°";
			this.NumFile.Name = "NumFile";
			this.NumFile.ReadOnly = true;
			this.NumFile.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.NumFile.Width = 50;
			// 
			// NameFile
			// 
			this.NameFile.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.NameFile.FillWeight = 409F;
			this.NameFile.HeaderText = "Name";
			this.NameFile.Name = "NameFile";
			this.NameFile.ReadOnly = true;
			// 
			// DateFile
			// 
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle6.Format = "d";
			this.DateFile.DefaultCellStyle = dataGridViewCellStyle6;
			this.DateFile.FillWeight = 90F;
			this.DateFile.HeaderText = "Date";
			this.DateFile.Name = "DateFile";
			this.DateFile.ReadOnly = true;
			this.DateFile.Width = 90;
			// 
			// HourFile
			// 
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.HourFile.DefaultCellStyle = dataGridViewCellStyle7;
			this.HourFile.FillWeight = 90F;
			this.HourFile.HeaderText = "Hour";
			this.HourFile.Name = "HourFile";
			this.HourFile.ReadOnly = true;
			this.HourFile.Width = 90;
			// 
			// refreshBtn
			// 
			this.refreshBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.refreshBtn.Location = new System.Drawing.Point(697, 19);
			this.refreshBtn.Name = "refreshBtn";
			this.refreshBtn.Size = new System.Drawing.Size(75, 23);
			this.refreshBtn.TabIndex = 1;
			this.refreshBtn.Text = "Refresh";
			this.refreshBtn.UseVisualStyleBackColor = true;
			this.refreshBtn.Click += new System.EventHandler(this.refreshBtn_Click);
			// 
			// openFileDialogFtp
			// 
			this.openFileDialogFtp.DefaultExt = "ini";
			this.openFileDialogFtp.Filter = "Fichier ini (*.ini)|*.ini|Tous les fichiers (*.*)|*.*";
			// 
			// FileTransfertUC
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.availableFilesGrpBox);
			this.Controls.Add(this.fileToUploadGrpBox);
			this.Name = "FileTransfertUC";
			this.Size = new System.Drawing.Size(778, 394);
			this.fileToUploadGrpBox.ResumeLayout(false);
			this.fileToUploadGrpBox.PerformLayout();
			this.availableFilesGrpBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewFile)).EndInit();
			this.ResumeLayout(false);
		}
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox fileToUploadGrpBox;
		private System.Windows.Forms.Label fileToUploadLabel;
		public System.Windows.Forms.Button uploadBtn;
		public System.Windows.Forms.Button brwBtn;
		public System.Windows.Forms.TextBox filesToUploadTxtBox;
		private System.Windows.Forms.GroupBox availableFilesGrpBox;
		public System.Windows.Forms.DataGridView dataGridViewFile;
		public System.Windows.Forms.Button refreshBtn;
		public System.Windows.Forms.OpenFileDialog openFileDialogFtp;
		private System.Windows.Forms.DataGridViewTextBoxColumn NumFile;
		private System.Windows.Forms.DataGridViewTextBoxColumn NameFile;
		private System.Windows.Forms.DataGridViewTextBoxColumn DateFile;
		private System.Windows.Forms.DataGridViewTextBoxColumn HourFile;

		#endregion

		/// <summary>
		/// TAC_MISSION and DTS_FILE skip the ini validity check; DTS_FILE also opens the downloaded
		/// file in an external program.
		/// </summary>
		public enum FileType
		{
			INI_MISSION,
			TAC_MISSION,
			DTC_FILE,
			DTS_FILE
		}
		private FileType fileType;
		/// <summary>
		/// Shared between the double-click handler, which creates it, and mergeBtn_Click, which
		/// deletes it.
		/// </summary>
		private String tempFilePath = "";

		/// <summary>
		/// Reads go through filesTransfert.Extension, which the Extension setter keeps equal to
		/// this value.
		/// </summary>
		private String extension = ".ini";
		private String filter = "";
		private String httpAddress = "";
		private String remoteDirectory = "/";
		/// <summary>
		/// Both the download destination and the folder where the browse dialog starts.
		/// </summary>
		private String localDirectory = "C:/";
		private FilesTransfert filesTransfert;
		private MergeIniFileDsg mergeForm;
		private List<ILoadSave> dtcUcs;
		/// <summary>
		/// The ini file that merged lines are written into.
		/// </summary>
		private String localFilePath = "C:/TalsaVo.txt";
		private String remoteFileName = "";

		/// <summary>
		/// These controls are reloaded after a merge writes at least one line.
		/// </summary>
		public List<ILoadSave> DtcUcs
		{
			set
			{
				this.dtcUcs = value;
			}
		}

		public String HttpAddress
		{
			get
			{
				return httpAddress;
			}
			set
			{
				httpAddress = value;
				filesTransfert.HttpAddress = value;
			}
		}

		public FileType TypeFile
		{
			get
			{
				return fileType;
			}
			set
			{
				fileType = value;
			}
		}

		public String DirectoryFilesToDownload
		{
			set
			{
				localDirectory = value;
			}
		}

		public String FileToUploadGrpBoxText
		{
			set
			{
				fileToUploadGrpBox.Text = value;
			}
		}

		public String FileToUploadLblText
		{
			set
			{
				fileToUploadLabel.Text = value;
			}
		}

		public String AvailableFilesGrpBoxText
		{
			set
			{
				availableFilesGrpBox.Text = value;
			}
		}

		public String Extension
		{
			set
			{
				extension = value;
				filesTransfert.Extension = value;
			}
		}

		public String Filter
		{
			set
			{
				this.filter = value;
			}
		}

		public String DirectoryFilesToUpload
		{
			set
			{
				this.remoteDirectory = value;
				filesTransfert.RemoteDirectoryPath = value;
			}
		}

		/// <summary>
		/// Sets both values together, whereas MustWriteInLocalFile leaves localFilePath unchanged.
		/// </summary>
		public void setMustWriteInLocalFile(bool etat, String localFilePath)
		{
			this.mustWriteInLocalFile = etat;
			this.localFilePath = localFilePath;
		}

		public bool MustWriteInLocalFile
		{
			set
			{
				this.mustWriteInLocalFile = value;
			}
		}

		private bool downloadFromWeb(String remoteFileName, String localFilePath)
		{
			// The URL is the HTTP address followed directly by the remote directory, then "/" and
			// the encoded name. No separator is added between the first two parts, so one of them
			// must carry it.
			var remoteDirUrl = HttpAddress + filesTransfert.RemoteDirectoryPath;
			return Transaction.downloadFromWeb(remoteDirUrl + "/" + Util.encodeFileName(remoteFileName), localFilePath);
		}

		void brwBtn_Click(Object sender, System.EventArgs e)
		{
			openFileDialogFtp.DefaultExt = filesTransfert.Extension;
			openFileDialogFtp.Filter = filter;
			// A wildcard name inside localDirectory makes the dialog open in that folder, showing
			// files of the current extension.
			openFileDialogFtp.FileName = Path.Combine(localDirectory, "*" + filesTransfert.Extension);

			if (openFileDialogFtp.ShowDialog() == DialogResult.OK)
			{
				filesToUploadTxtBox.Text = openFileDialogFtp.FileName;
			}
		}
		void uploadBtn_Click(Object sender, EventArgs e)
		{
			Wait.Instance.startAnimation("Uploading...");

			if (File.Exists(filesToUploadTxtBox.Text))
			{
				if (this.fileType != FileType.TAC_MISSION && this.fileType != FileType.DTS_FILE)
				{
					if (!IniFile.isCorrect(filesToUploadTxtBox.Text))
					{
						Display.erreur("The file \"" + Path.GetFileName(filesToUploadTxtBox.Text) + "\" is not a correct ini File.");
						Wait.Instance.stopAnimation();
						return;
					}
				}
				// If no profile is found, the defaults of a new FavoriteFTP are used.
				var favorite = Settings.Instance.getFTP(Datas.Instance.FtpProfil);
				if (favorite == null)
				{
					favorite = new FavoriteFTP();
				}
				bool success = Transaction.uploadToFtp(favorite.FtpAddress, filesTransfert.RemoteDirectoryPath, filesToUploadTxtBox.Text);

				// Only success is reported here, so a failed upload shows no message from this
				// method.
				if (success)
				{
					Display.info("The file \"" + Path.GetFileName(filesToUploadTxtBox.Text) + "\" has been successfully uploaded");
				}
			}
			else
			{				
				Display.erreur("The file \"" + filesToUploadTxtBox.Text + "\" was not found.");
			}
			Wait.Instance.stopAnimation();
		}

		void refreshBtn_Click(Object sender, EventArgs e)
		{
			Wait.Instance.startAnimation("Refreshing...");
			// Cleared first, so a null listing leaves the grid empty.
			dataGridViewFile.Rows.Clear();
			var tabData = filesTransfert.getListOfFile();
			if (tabData != null)
			{
				for (int i = 0; i < tabData.Length; i++)
				{
					// Each entry is pipe-separated: field 1 is the name, field 2 a date in
					// dd/MM/yyyy format, and field 3 the hour. Field 0 is not shown. ParseExact
					// throws if the date does not match that format.
					var fields = tabData[i].Split('|');
					var row = new object[] { i + 1, fields[1], DateTime.ParseExact(fields[2], "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture), fields[3] };
					this.dataGridViewFile.Rows.Add(row);

				}
				filesTransfert.orderDateFiles(dataGridViewFile, false);
				// Sorting changes the row order, so the N° column is renumbered from 1 afterwards.
				for (int i = 0; i < this.dataGridViewFile.Rows.Count; i++)
				{
					dataGridViewFile.Rows[i].Cells[0].Value = i + 1;
				}
			}
			Wait.Instance.stopAnimation();
		}
		void dataGridViewFile_CellDoubleClick(Object sender, DataGridViewCellEventArgs e)
		{
			Wait.Instance.startAnimation("Downloading...");
			var rowIndex = e.RowIndex;
			// A RowIndex of -1 is a header double-click and is ignored.
			if (rowIndex > -1)
			{
				remoteFileName = dataGridViewFile.Rows[rowIndex].Cells["NameFile"].Value.ToString();
				// A random name keeps an unchecked download from overwriting a real file in the
				// folder.
				tempFilePath = Path.Combine(localDirectory, Path.GetRandomFileName());
				if (downloadFromWeb(remoteFileName, tempFilePath))
				{
					if (this.fileType != FileType.TAC_MISSION && this.fileType != FileType.DTS_FILE)
					{
						if (!IniFile.isCorrect(tempFilePath))
						{
							Display.erreur("The file \"" + remoteFileName + "\" is not a correct ini File.");
							Wait.Instance.stopAnimation();
							// This return skips the delete below, so the temp file goes here.
							File.Delete(tempFilePath);
							return;
						}
					}
					if (mustWriteInLocalFile)//files dtc File
					{
						// The merge and cancel handlers close this modal dialog, which lets
						// ShowDialog return to this method.
						mergeForm = new MergeIniFileDsg();
						mergeForm.Text = "Merge of DTC Files - " + remoteFileName + " / " + Path.GetFileName(localFilePath);

						mergeForm.getMergeIniFileUC().MergeDtcGrpBoxTxt = "Remote DTC File - " + remoteFileName;
						mergeForm.getMergeIniFileUC().readFile(tempFilePath);
						mergeForm.mergeBtn.Click += new System.EventHandler(this.mergeBtn_Click);
						mergeForm.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
						Wait.Instance.stopAnimation();
						mergeForm.ShowDialog(this);

					}
					else
					{
						string finalDestPath = Path.Combine(localDirectory, remoteFileName);
						// A remote name such as "..\x" or a rooted path would resolve outside
						// localDirectory, so such a name is refused.
						if (!isInsideDirectory(localDirectory, finalDestPath))
						{
							Display.erreur("The remote file name \"" + remoteFileName + "\" is not valid.");
						}
						else
						{
							try
							{
								// An existing file with the same name is overwritten.
								File.Copy(tempFilePath, finalDestPath, true);
							}
							catch (Exception ex) { Display.erreur(ex.Message); File.Delete(tempFilePath); return; }
							if (fileType == FileType.DTS_FILE)
							{
								{
									// The DataSheetMaker program is looked for under the
									// application folder. A failure to start it is ignored, and no
									// success message is shown for this type.
									string dataSheetMaker = System.IO.Path.Combine(Application.StartupPath, "DataSheetMaker\\OF_DataSheet_Maker.exe");
									try
									{
										Extra.Environnement.startProcess(dataSheetMaker, finalDestPath);
									}
									catch (Exception) { }
								}
							}
							else
							{
								Display.info("The remote file \"" + remoteFileName + "\" has been successfully downloaded in \"" + finalDestPath + "\"");
							}
						}

					}
				}
				// In merge mode this runs after the modal dialog closes, when mergeBtn_Click has
				// already deleted the file, so this second delete finds none.
				try
				{
					File.Delete(tempFilePath);
				}
				catch (Exception) { }
			}
			Wait.Instance.stopAnimation();
		}
		/// <summary>
		/// Both paths are made absolute, and a trailing separator is added to the base, so "dir"
		/// does not match "dir2\f". The path must also be longer than the base, so the directory
		/// itself is refused. An empty directory stands for the current one, and any exception
		/// returns false.
		/// </summary>
		private static bool isInsideDirectory(String directory, String path)
		{
			try
			{
				var baseDir = Path.GetFullPath(String.IsNullOrEmpty(directory) ? "." : directory);
				if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
				{
					baseDir += Path.DirectorySeparatorChar;
				}
				var fullPath = Path.GetFullPath(path);
				return fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase)
					&& fullPath.Length > baseDir.Length;
			}
			catch (Exception)
			{
				return false;
			}
		}

		private void cancelBtn_Click(Object sender, EventArgs e)
		{
			mergeForm.Close();
		}

		public void mergeBtn_Click(Object sender, EventArgs e)
		{
			Wait.Instance.startAnimation("Merging DTC File...");
			modifiedLines = mergeForm.getMergeIniFileUC().getModifs();
			System.Windows.Forms.Cursor cur = System.Windows.Forms.Cursor.Current;

			// With no modified lines, nothing is written and no message is shown.
			if (modifiedLines.Length > 0)
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				writeNewValueInFile();
			}
			this.mergeForm.Close();

			System.Windows.Forms.Cursor.Current = cur;
			File.Delete(tempFilePath);
			Wait.Instance.stopAnimation();
		}

		private void writeNewValueInFile()
		{
			int written = 0;
			try
			{
				foreach (LineStruct line in modifiedLines)
				{
					// Splits only at the first '=', so "k = a=b" gives key "k" and value "a=b". A
					// line with no '=' throws here and is counted as a failure.
					String[] keyValue = line.Text.Split(new char[] { '=' }, 2);
					IniFile.setValue(line.Section.SectionName, keyValue[0].Trim(), keyValue[1].Trim(), this.localFilePath);
					written++;
				}
			}
			catch (Exception exception)
			{
				Crash.Crash.writeToErrLog(exception);
				// Lines written before the exception stay in the file; -1 selects the error
				// message below.
				written = -1;
			}
			if (written > 0)
			{
				Display.info("The remote DTC File \"" + remoteFileName + "\" has been successfully merged with the local file \"" + localFilePath + "\"");
				UcsActions.Instance.reloadData(this.dtcUcs);
			}
			else if (written < 0)
			{
				Display.erreur("An error has occurred during the merging. Your DTC File may be corrupted. ");
			}
		}

		void loadInThread(Object sender, DoWorkEventArgs e)
		{
			// Runs on the worker started by loadData. It sets the ini mission type and the .ini
			// extension, uploads to the profile's ini mission directory joined with the campaign
			// directory, downloads into the Falcon directory joined with the campaign directory,
			// and turns merge mode off.
			var favorite = Settings.Instance.getFTP(Datas.Instance.FtpProfil);
			if (favorite == null)
			{
				favorite = new FavoriteFTP();
			}
			Extension = ".ini";
			TypeFile = FileType.INI_MISSION;
			HttpAddress = favorite.HttpAddress;
			DirectoryFilesToUpload = Path.Combine(favorite.IniMissionDir, Theaters.Instance.CampaignDir);
			DirectoryFilesToDownload = Path.Combine(Falcon.Instance.FalconDir, Theaters.Instance.CampaignDir);
			MustWriteInLocalFile = false;
		}

		#region ILoadSave
		public bool loadData()
		{
			// Returns true at once, before the worker has applied the settings.
			Environnement.runInThread(loadInThread, null);
			return true;
		}

		public bool saveData()
		{
			return true;
		}

		public void resetData()
		{
			filesToUploadTxtBox.Text = "";
			dataGridViewFile.Rows.Clear();
		}

		/// <summary>
		/// Only clears the text box and the grid; the remote list is fetched again only by Refresh.
		/// </summary>
		public bool reloadData()
		{
			resetData();
			return true;
		}
		#endregion
	}
}
