using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Support;

namespace ZIPSelfExtractorMaker
{
	public class ucUnzipDirectory : UserControl
	{
		public ucUnzipDirectory()
		{
			this.InitializeComponent();
		}
		private void btnBrowse_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog dlg = new FolderBrowserDialog();
			// The dialog opens at the folder already typed. On Cancel the text stays as it was.
			dlg.SelectedPath = this.txtUnzipDirectory.Text;
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				this.txtUnzipDirectory.Text = dlg.SelectedPath;
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.lblTitle = new Label();
			this.lblUnzipDirectory = new Label();
			this.txtUnzipDirectory = new TextBox();
			this.btnBrowse = new Button();
			this.chkBrowseDirectory = new CheckBox();
			this.chkUnzipAutomatically = new CheckBox();
			base.SuspendLayout();
			this.lblTitle.AutoSize = true;
			this.lblTitle.ForeColor = Color.DarkBlue;
			this.lblTitle.Location = new Point(3, 3);
			this.lblTitle.Name = StringResources.GetString(19952);
			this.lblTitle.Text = "Unzip folder";
			this.lblUnzipDirectory.AutoSize = true;
			this.lblUnzipDirectory.Location = new Point(10, 34);
			this.lblUnzipDirectory.Name = "lblUnzipDirectory";
			this.lblUnzipDirectory.Text = "Folder that the files are unzipped to:";
			this.txtUnzipDirectory.Location = new Point(10, 56);
			this.txtUnzipDirectory.Name = "txtUnzipDirectory";
			this.txtUnzipDirectory.Size = new Size(420, 20);
			this.btnBrowse.Image = Resources.folder;
			this.btnBrowse.Location = new Point(438, 53);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new Size(85, 26);
			this.btnBrowse.Text = "Browse...";
			this.btnBrowse.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
			this.chkBrowseDirectory.AutoSize = true;
			this.chkBrowseDirectory.ForeColor = Color.DarkBlue;
			this.chkBrowseDirectory.Location = new Point(10, 96);
			this.chkBrowseDirectory.Name = "chkBrowseDirectory";
			this.chkBrowseDirectory.Text = "Let the user choose another folder";
			this.chkBrowseDirectory.UseVisualStyleBackColor = true;
			this.chkUnzipAutomatically.AutoSize = true;
			this.chkUnzipAutomatically.ForeColor = Color.DarkBlue;
			this.chkUnzipAutomatically.Location = new Point(10, 126);
			this.chkUnzipAutomatically.Name = "chkUnzipAutomatically";
			this.chkUnzipAutomatically.Text = "Unzip automatically when the self-extractor starts";
			this.chkUnzipAutomatically.UseVisualStyleBackColor = true;
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.chkUnzipAutomatically);
			base.Controls.Add(this.chkBrowseDirectory);
			base.Controls.Add(this.btnBrowse);
			base.Controls.Add(this.txtUnzipDirectory);
			base.Controls.Add(this.lblUnzipDirectory);
			base.Controls.Add(this.lblTitle);
			base.Name = "ucUnzipDirectory";
			base.Size = new Size(530, 410);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		private IContainer components;
		private Label lblTitle;
		private Label lblUnzipDirectory;
		private Button btnBrowse;
		public TextBox txtUnzipDirectory;
		public CheckBox chkBrowseDirectory;
		public CheckBox chkUnzipAutomatically;
	}
}
