using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Support;

namespace ZIPSelfExtractorMaker
{
	/// <summary>
	/// One wizard page: a one-column grid of the full paths of the files and folders to be zipped.
	/// </summary>
	public class ucFilesFolders : UserControl
	{
		public ucFilesFolders()
		{
			this.InitializeComponent();
		}
		/// <summary>
		/// Files and folders go into the grid the same way, as a bare path row, so the grid itself
		/// does not record which kind a row is. A path already listed is added again.
		/// </summary>
		public void AddFile(string path)
		{
			this.dgFiles.Rows.Add(path);
		}
		public void AddFolder(string path)
		{
			this.dgFiles.Rows.Add(path);
		}
		private void ucFilesFolders_Load(object sender, EventArgs e)
		{
			// RecentMenus fills the drop-downs of frmMain.Instance.ucFilesFolders, which is this
			// page by the time frmMain shows it.
			RecentMenus.LoadAddFilesMenu();
			RecentMenus.LoadAddFolderMenu();
			RecentMenus.LoadImportListMenu();
		}
		private void tsdbAddFile_ButtonClick(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "All Files (*.*)|*.*";
			dlg.Multiselect = true;
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// Each selected file is added and recorded as recent, in the order the dialog
				// returns them.
				foreach (string fileName in dlg.FileNames)
				{
					this.AddFile(fileName);
					RecentMenus.AddFileToRecent(fileName);
				}
			}
		}
		private void tsdbAddFile_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			// A recent item's text is the path itself, and it is added even if it no longer exists
			// on disk.
			this.AddFile(e.ClickedItem.Text);
			RecentMenus.AddFileToRecent(e.ClickedItem.Text);
		}
		private void tsdbAddFolder_ButtonClick(object sender, EventArgs e)
		{
			FolderBrowserDialog dlg = new FolderBrowserDialog();
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				this.AddFolder(dlg.SelectedPath);
				RecentMenus.AddFolderToRecent(dlg.SelectedPath);
			}
		}
		private void tsdbAddFolder_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			this.AddFolder(e.ClickedItem.Text);
			RecentMenus.AddFolderToRecent(e.ClickedItem.Text);
		}
		private void tsdbImportList_ButtonClick(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*";
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				this.ImportList(dlg.FileName);
			}
		}
		private void tsdbImportList_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			this.ImportList(e.ClickedItem.Text);
		}
		/// <summary>
		/// Adds each line of a list file, one path a line, as a file or a folder as it is on disk;
		/// other lines are skipped.
		/// </summary>
		private void ImportList(string fileName)
		{
			// A missing or unreadable list throws here, before any row is added. Blank lines and
			// paths that exist as neither a file nor a folder are skipped. Relative lines resolve
			// against the current directory.
			foreach (string line in File.ReadAllLines(fileName))
			{
				if (File.Exists(line))
				{
					this.AddFile(line);
				}
				else if (Directory.Exists(line))
				{
					this.AddFolder(line);
				}
			}
			// The list is recorded as recent only after it has been read.
			RecentMenus.AddImportListToRecent(fileName);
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
			this.lblDescription = new Label();
			this.toolStrip1 = new ToolStrip();
			this.tsdbAddFile = new ToolStripSplitButton();
			this.tsdbAddFolder = new ToolStripSplitButton();
			this.tsdbImportList = new ToolStripSplitButton();
			this.dgFiles = new DataGridView();
			this.colFullFilePath = new DataGridViewTextBoxColumn();
			this.toolStrip1.SuspendLayout();
			((ISupportInitialize)this.dgFiles).BeginInit();
			base.SuspendLayout();
			this.lblTitle.AutoSize = true;
			this.lblTitle.ForeColor = Color.DarkBlue;
			this.lblTitle.Location = new Point(3, 3);
			this.lblTitle.Name = StringResources.GetString(19952);
			this.lblTitle.Text = "Files and folders";
			this.lblDescription.Location = new Point(3, 24);
			this.lblDescription.Name = StringResources.GetString(20409);
			this.lblDescription.Size = new Size(520, 30);
			this.lblDescription.Text = "The files and folders that go into the ZIP. The arrow of each button lists the recent ones.";
			this.toolStrip1.AutoSize = false;
			this.toolStrip1.Dock = DockStyle.None;
			this.toolStrip1.Font = new Font("Microsoft Sans Serif", 8.25F);
			this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.tsdbAddFile, this.tsdbAddFolder, this.tsdbImportList });
			this.toolStrip1.Location = new Point(3, 58);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new Size(522, 28);
			this.tsdbAddFile.Image = Resources.add;
			this.tsdbAddFile.Name = "tsdbAddFile";
			this.tsdbAddFile.Text = "Add files";
			this.tsdbAddFile.ButtonClick += new EventHandler(this.tsdbAddFile_ButtonClick);
			this.tsdbAddFile.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.tsdbAddFile_DropDownItemClicked);
			this.tsdbAddFolder.Image = Resources.folder_add;
			this.tsdbAddFolder.Name = "tsdbAddFolder";
			this.tsdbAddFolder.Text = "Add folder";
			this.tsdbAddFolder.ButtonClick += new EventHandler(this.tsdbAddFolder_ButtonClick);
			this.tsdbAddFolder.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.tsdbAddFolder_DropDownItemClicked);
			this.tsdbImportList.Image = Resources.import1;
			this.tsdbImportList.Name = "tsdbImportList";
			this.tsdbImportList.Text = "Import list";
			this.tsdbImportList.ButtonClick += new EventHandler(this.tsdbImportList_ButtonClick);
			this.tsdbImportList.DropDownItemClicked += new ToolStripItemClickedEventHandler(this.tsdbImportList_DropDownItemClicked);
			this.dgFiles.AllowUserToAddRows = false;
			this.dgFiles.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.dgFiles.Columns.AddRange(new DataGridViewColumn[] { this.colFullFilePath });
			this.dgFiles.Location = new Point(3, 90);
			this.dgFiles.Name = "dgFiles";
			this.dgFiles.ReadOnly = true;
			this.dgFiles.RowHeadersVisible = false;
			this.dgFiles.Size = new Size(522, 313);
			this.colFullFilePath.HeaderText = "File or folder";
			this.colFullFilePath.Name = StringResources.GetString(13278);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.dgFiles);
			base.Controls.Add(this.toolStrip1);
			base.Controls.Add(this.lblDescription);
			base.Controls.Add(this.lblTitle);
			base.Name = "ucFilesFolders";
			base.Size = new Size(530, 410);
			base.Load += new EventHandler(this.ucFilesFolders_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			((ISupportInitialize)this.dgFiles).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		private IContainer components;
		private Label lblTitle;
		private Label lblDescription;
		private ToolStrip toolStrip1;
		private DataGridViewTextBoxColumn colFullFilePath;
		public DataGridView dgFiles;
		public ToolStripSplitButton tsdbAddFile;
		public ToolStripSplitButton tsdbAddFolder;
		public ToolStripSplitButton tsdbImportList;
	}
}
