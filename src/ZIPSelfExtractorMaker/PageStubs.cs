using System;
using System.Windows.Forms;

namespace ZIPSelfExtractorMaker
{
    // Compile stubs; issue 3 writes the real pages.
    public class ucPassword : UserControl
    {
        public CheckBox chkEncrypt = new CheckBox(), chkAskForPassword = new CheckBox(), chkRunAdmin = new CheckBox(), chkShowExtractorGUI = new CheckBox(), chkShowOperationCompletedMessage = new CheckBox();
        public ComboBox cmbEncryptionAlgorithm = new ComboBox();
        public TextBox txtPassword = new TextBox();
        public ucPassword()
        {
            // Contract with issue 5: the items are DotNetZip EncryptionAlgorithm names.
            cmbEncryptionAlgorithm.Items.AddRange(new object[] { "PkzipWeak", "WinZipAes128", "WinZipAes256" });
            cmbEncryptionAlgorithm.SelectedIndex = 2;
        }
    }
    public class ucDesign : UserControl
    {
        public TextBox txtWindowTitle = new TextBox(), txtMessageBefore = new TextBox(), txtMessageAfter = new TextBox(), txtAbout = new TextBox(), txtBrandingText = new TextBox(), txtUnzipButton = new TextBox();
        public RadioButton rdOK = new RadioButton(), rdYesNo = new RadioButton(), rdOKCancel = new RadioButton();
        public PictureBox picImage = new PictureBox(), picIcon = new PictureBox();
    }
    public class ucUnzipDirectory : UserControl
    {
        public TextBox txtUnzipDirectory = new TextBox();
        public CheckBox chkBrowseDirectory = new CheckBox(), chkUnzipAutomatically = new CheckBox();
    }
    public class ucCommand : UserControl
    {
        public TextBox txtFilename = new TextBox(), txtArguments = new TextBox();
        public CheckBox chkHideWindow = new CheckBox(), chkWaitForExit = new CheckBox();
    }
    public class ucShortcuts : UserControl
    {
        public FlowLayoutPanel fplCommandsBefore = new FlowLayoutPanel();
        public void btnAddBefore_Click(object sender, EventArgs e) { }
    }
    public class ucShortcut : UserControl
    {
        public RadioButton rdFileShortcut = new RadioButton(), rdURLShortcut = new RadioButton();
        public TextBox txtTargetPath = new TextBox(), txtWorkingDir = new TextBox(), txtArguments = new TextBox(), txtFilename = new TextBox(), txtDescription = new TextBox(), txtIconLocation = new TextBox(), txtURL = new TextBox(), txtHotKey = new TextBox();
    }
    public class ucFilesFolders : UserControl
    {
        public DataGridView dgFiles = new DataGridView();
        public ToolStripDropDownButton tsdbAddFile = new ToolStripDropDownButton(), tsdbAddFolder = new ToolStripDropDownButton(), tsdbImportList = new ToolStripDropDownButton();
        public ucFilesFolders() { dgFiles.Columns.Add("colFullFilePath", "File or folder"); }
        public void AddFile(string path) { dgFiles.Rows.Add(path); }
        public void AddFolder(string path) { dgFiles.Rows.Add(path); }
    }
}
