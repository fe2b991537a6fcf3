using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZIPSelfExtractorMaker
{
	/// <summary>
	/// The option controls are public so that other code reads and sets them directly.
	/// </summary>
	public class ucPassword : UserControl
	{
		public ucPassword()
		{
			this.InitializeComponent();
			// The items are DotNetZip EncryptionAlgorithm names, in this order; ProjectXml keeps
			// the selected index.
			this.cmbEncryptionAlgorithm.Items.AddRange(new object[] { "PkzipWeak", "WinZipAes128", "WinZipAes256" });
			// Index 2 is WinZipAes256, the default for a new project. Reordering the items would
			// change which algorithm a saved index stands for.
			this.cmbEncryptionAlgorithm.SelectedIndex = 2;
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
			this.chkEncrypt = new CheckBox();
			this.lblEncryptionAlgorithm = new Label();
			this.cmbEncryptionAlgorithm = new ComboBox();
			this.chkAskForPassword = new CheckBox();
			this.lblPassword = new Label();
			this.txtPassword = new TextBox();
			this.chkRunAdmin = new CheckBox();
			this.chkShowExtractorGUI = new CheckBox();
			this.chkShowOperationCompletedMessage = new CheckBox();
			base.SuspendLayout();
			this.lblTitle.AutoSize = true;
			this.lblTitle.ForeColor = Color.DarkBlue;
			this.lblTitle.Location = new Point(3, 3);
			this.lblTitle.Name = Support.StringResources.GetString(19952);
			this.lblTitle.Text = "Password and options";
			this.chkEncrypt.AutoSize = true;
			this.chkEncrypt.ForeColor = Color.DarkBlue;
			this.chkEncrypt.Location = new Point(10, 34);
			this.chkEncrypt.Name = "chkEncrypt";
			this.chkEncrypt.Text = "Encrypt the files";
			this.chkEncrypt.UseVisualStyleBackColor = true;
			this.lblEncryptionAlgorithm.AutoSize = true;
			this.lblEncryptionAlgorithm.Location = new Point(30, 64);
			this.lblEncryptionAlgorithm.Name = "lblEncryptionAlgorithm";
			this.lblEncryptionAlgorithm.Text = "Encryption:";
			this.cmbEncryptionAlgorithm.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbEncryptionAlgorithm.FormattingEnabled = true;
			this.cmbEncryptionAlgorithm.Location = new Point(130, 60);
			this.cmbEncryptionAlgorithm.Name = "cmbEncryptionAlgorithm";
			this.cmbEncryptionAlgorithm.Size = new Size(200, 21);
			this.chkAskForPassword.AutoSize = true;
			this.chkAskForPassword.ForeColor = Color.DarkBlue;
			this.chkAskForPassword.Location = new Point(10, 104);
			this.chkAskForPassword.Name = "chkAskForPassword";
			this.chkAskForPassword.Text = "Ask for a password before unzipping";
			this.chkAskForPassword.UseVisualStyleBackColor = true;
			this.lblPassword.AutoSize = true;
			this.lblPassword.Location = new Point(30, 134);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Text = "Password:";
			this.txtPassword.Location = new Point(130, 130);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new Size(250, 20);
			this.chkRunAdmin.AutoSize = true;
			this.chkRunAdmin.ForeColor = Color.DarkBlue;
			this.chkRunAdmin.Location = new Point(10, 176);
			this.chkRunAdmin.Name = "chkRunAdmin";
			this.chkRunAdmin.Text = "Run the self-extractor as administrator";
			this.chkRunAdmin.UseVisualStyleBackColor = true;
			this.chkShowExtractorGUI.AutoSize = true;
			this.chkShowExtractorGUI.Checked = true;
			this.chkShowExtractorGUI.ForeColor = Color.DarkBlue;
			this.chkShowExtractorGUI.Location = new Point(10, 206);
			this.chkShowExtractorGUI.Name = "chkShowExtractorGUI";
			this.chkShowExtractorGUI.Text = "Show the self-extractor window";
			this.chkShowExtractorGUI.UseVisualStyleBackColor = true;
			this.chkShowOperationCompletedMessage.AutoSize = true;
			this.chkShowOperationCompletedMessage.ForeColor = Color.DarkBlue;
			this.chkShowOperationCompletedMessage.Location = new Point(10, 236);
			this.chkShowOperationCompletedMessage.Name = "chkShowOperationCompletedMessage";
			this.chkShowOperationCompletedMessage.Text = "Show a message when unzipping is complete";
			this.chkShowOperationCompletedMessage.UseVisualStyleBackColor = true;
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.chkShowOperationCompletedMessage);
			base.Controls.Add(this.chkShowExtractorGUI);
			base.Controls.Add(this.chkRunAdmin);
			base.Controls.Add(this.txtPassword);
			base.Controls.Add(this.lblPassword);
			base.Controls.Add(this.chkAskForPassword);
			base.Controls.Add(this.cmbEncryptionAlgorithm);
			base.Controls.Add(this.lblEncryptionAlgorithm);
			base.Controls.Add(this.chkEncrypt);
			base.Controls.Add(this.lblTitle);
			base.Name = "ucPassword";
			base.Size = new Size(530, 410);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		private IContainer components;
		private Label lblTitle;
		private Label lblEncryptionAlgorithm;
		private Label lblPassword;
		public CheckBox chkEncrypt;
		public ComboBox cmbEncryptionAlgorithm;
		public CheckBox chkAskForPassword;
		public TextBox txtPassword;
		public CheckBox chkRunAdmin;
		public CheckBox chkShowExtractorGUI;
		public CheckBox chkShowOperationCompletedMessage;
	}
}
