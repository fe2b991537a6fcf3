using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Support;

namespace ZIPSelfExtractorMaker
{
	public class ucCommand : UserControl
	{
		public ucCommand()
		{
			this.InitializeComponent();
		}
		private void btnBrowse_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "All Files (*.*)|*.*";
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				this.txtFilename.Text = dlg.FileName;
			}
		}
		/// <summary>
		/// Rows that are neither focused nor clicked keep their colour.
		/// </summary>
		private void ucCommand_Enter(object sender, EventArgs e)
		{
			// ucExecuteCommand's delete buttons remove the row marked LightYellow, so this row is
			// marked and the other rows of its panel are unmarked.
			foreach (Control ctl in this.Parent.Controls)
			{
				// Color.Empty makes each row take its parent's back colour again.
				ctl.BackColor = Color.Empty;
			}
			this.BackColor = Color.LightYellow;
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
			this.lblFilename = new Label();
			this.txtFilename = new TextBox();
			this.btnBrowse = new Button();
			this.lblArguments = new Label();
			this.txtArguments = new TextBox();
			this.chkHideWindow = new CheckBox();
			this.chkWaitForExit = new CheckBox();
			base.SuspendLayout();
			this.lblFilename.AutoSize = true;
			this.lblFilename.Location = new Point(3, 6);
			this.lblFilename.Name = "lblFilename";
			this.lblFilename.Text = "Program:";
			this.txtFilename.Location = new Point(74, 3);
			this.txtFilename.Name = "txtFilename";
			this.txtFilename.Size = new Size(296, 20);
			this.btnBrowse.Image = Resources.folder;
			this.btnBrowse.Location = new Point(374, 1);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new Size(62, 24);
			this.btnBrowse.Text = "...";
			this.btnBrowse.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
			this.lblArguments.AutoSize = true;
			this.lblArguments.Location = new Point(3, 32);
			this.lblArguments.Name = "lblArguments";
			this.lblArguments.Text = "Arguments:";
			this.txtArguments.Location = new Point(74, 29);
			this.txtArguments.Name = "txtArguments";
			this.txtArguments.Size = new Size(156, 20);
			this.chkHideWindow.AutoSize = true;
			this.chkHideWindow.Location = new Point(238, 30);
			this.chkHideWindow.Name = "chkHideWindow";
			this.chkHideWindow.Text = "Hide window";
			this.chkHideWindow.UseVisualStyleBackColor = true;
			this.chkWaitForExit.AutoSize = true;
			this.chkWaitForExit.Location = new Point(336, 30);
			this.chkWaitForExit.Name = "chkWaitForExit";
			this.chkWaitForExit.Text = "Wait for exit";
			this.chkWaitForExit.UseVisualStyleBackColor = true;
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.chkWaitForExit);
			base.Controls.Add(this.chkHideWindow);
			base.Controls.Add(this.txtArguments);
			base.Controls.Add(this.lblArguments);
			base.Controls.Add(this.btnBrowse);
			base.Controls.Add(this.txtFilename);
			base.Controls.Add(this.lblFilename);
			base.Name = "ucCommand";
			base.Size = new Size(440, 54);
			base.Click += new EventHandler(this.ucCommand_Enter);
			base.Enter += new EventHandler(this.ucCommand_Enter);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		private IContainer components;
		private Label lblFilename;
		private Button btnBrowse;
		private Label lblArguments;
		public TextBox txtFilename;
		public TextBox txtArguments;
		public CheckBox chkHideWindow;
		public CheckBox chkWaitForExit;
	}
}
