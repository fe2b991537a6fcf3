using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZIPSelfExtractorMaker
{
	/// <summary>
	/// One shortcut row. ucShortcuts stacks these in its flow panel.
	/// </summary>
	public class ucShortcut : UserControl
	{
		public ucShortcut()
		{
			this.InitializeComponent();
		}
		/// <summary>
		/// Click is wired here as well as Enter, so clicking the row's background marks it too. The
		/// row must already be in a panel, because Parent is used.
		/// </summary>
		private void ucShortcut_Enter(object sender, EventArgs e)
		{
			// ucShortcuts' delete button removes the row marked LightYellow, so this row is marked
			// and the other rows of its panel are unmarked.
			foreach (Control ctl in this.Parent.Controls)
			{
				// Color.Empty makes each sibling take its parent's colour again instead of keeping
				// its own.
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
			this.rdFileShortcut = new RadioButton();
			this.rdURLShortcut = new RadioButton();
			this.lblTargetPath = new Label();
			this.txtTargetPath = new TextBox();
			this.lblWorkingDir = new Label();
			this.txtWorkingDir = new TextBox();
			this.lblArguments = new Label();
			this.txtArguments = new TextBox();
			this.lblFilename = new Label();
			this.txtFilename = new TextBox();
			this.lblDescription = new Label();
			this.txtDescription = new TextBox();
			this.lblIconLocation = new Label();
			this.txtIconLocation = new TextBox();
			this.lblURL = new Label();
			this.txtURL = new TextBox();
			this.lblHotKey = new Label();
			this.txtHotKey = new TextBox();
			base.SuspendLayout();
			this.rdFileShortcut.AutoSize = true;
			this.rdFileShortcut.Checked = true;
			this.rdFileShortcut.Location = new Point(3, 4);
			this.rdFileShortcut.Name = "rdFileShortcut";
			this.rdFileShortcut.TabStop = true;
			this.rdFileShortcut.Text = "File shortcut";
			this.rdFileShortcut.UseVisualStyleBackColor = true;
			this.rdURLShortcut.AutoSize = true;
			this.rdURLShortcut.Location = new Point(220, 4);
			this.rdURLShortcut.Name = "rdURLShortcut";
			this.rdURLShortcut.Text = "URL shortcut";
			this.rdURLShortcut.UseVisualStyleBackColor = true;
			this.lblTargetPath.AutoSize = true;
			this.lblTargetPath.Location = new Point(3, 31);
			this.lblTargetPath.Name = "lblTargetPath";
			this.lblTargetPath.Text = "Target:";
			this.txtTargetPath.Location = new Point(94, 28);
			this.txtTargetPath.Name = "txtTargetPath";
			this.txtTargetPath.Size = new Size(120, 20);
			this.lblWorkingDir.AutoSize = true;
			this.lblWorkingDir.Location = new Point(3, 55);
			this.lblWorkingDir.Name = "lblWorkingDir";
			this.lblWorkingDir.Text = "Working folder:";
			this.txtWorkingDir.Location = new Point(94, 52);
			this.txtWorkingDir.Name = "txtWorkingDir";
			this.txtWorkingDir.Size = new Size(120, 20);
			this.lblArguments.AutoSize = true;
			this.lblArguments.Location = new Point(3, 79);
			this.lblArguments.Name = "lblArguments";
			this.lblArguments.Text = "Arguments:";
			this.txtArguments.Location = new Point(94, 76);
			this.txtArguments.Name = "txtArguments";
			this.txtArguments.Size = new Size(120, 20);
			this.lblFilename.AutoSize = true;
			this.lblFilename.Location = new Point(3, 103);
			this.lblFilename.Name = "lblFilename";
			this.lblFilename.Text = "Shortcut name:";
			this.txtFilename.Location = new Point(94, 100);
			this.txtFilename.Name = "txtFilename";
			this.txtFilename.Size = new Size(120, 20);
			this.lblDescription.AutoSize = true;
			this.lblDescription.Location = new Point(220, 31);
			this.lblDescription.Name = Support.StringResources.GetString(20409);
			this.lblDescription.Text = "Description:";
			this.txtDescription.Location = new Point(296, 28);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new Size(140, 20);
			this.lblIconLocation.AutoSize = true;
			this.lblIconLocation.Location = new Point(220, 55);
			this.lblIconLocation.Name = "lblIconLocation";
			this.lblIconLocation.Text = "Icon:";
			this.txtIconLocation.Location = new Point(296, 52);
			this.txtIconLocation.Name = "txtIconLocation";
			this.txtIconLocation.Size = new Size(140, 20);
			this.lblURL.AutoSize = true;
			this.lblURL.Location = new Point(220, 79);
			this.lblURL.Name = "lblURL";
			this.lblURL.Text = "URL:";
			this.txtURL.Location = new Point(296, 76);
			this.txtURL.Name = "txtURL";
			this.txtURL.Size = new Size(140, 20);
			this.lblHotKey.AutoSize = true;
			this.lblHotKey.Location = new Point(220, 103);
			this.lblHotKey.Name = "lblHotKey";
			this.lblHotKey.Text = "Hot key:";
			this.txtHotKey.Location = new Point(296, 100);
			this.txtHotKey.Name = "txtHotKey";
			this.txtHotKey.Size = new Size(140, 20);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.lblHotKey);
			base.Controls.Add(this.txtHotKey);
			base.Controls.Add(this.lblURL);
			base.Controls.Add(this.txtURL);
			base.Controls.Add(this.lblIconLocation);
			base.Controls.Add(this.txtIconLocation);
			base.Controls.Add(this.lblDescription);
			base.Controls.Add(this.txtDescription);
			base.Controls.Add(this.lblFilename);
			base.Controls.Add(this.txtFilename);
			base.Controls.Add(this.lblArguments);
			base.Controls.Add(this.txtArguments);
			base.Controls.Add(this.lblWorkingDir);
			base.Controls.Add(this.txtWorkingDir);
			base.Controls.Add(this.lblTargetPath);
			base.Controls.Add(this.txtTargetPath);
			base.Controls.Add(this.rdURLShortcut);
			base.Controls.Add(this.rdFileShortcut);
			base.Name = "ucShortcut";
			base.Size = new Size(440, 126);
			base.Click += new EventHandler(this.ucShortcut_Enter);
			base.Enter += new EventHandler(this.ucShortcut_Enter);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		private IContainer components;
		private Label lblTargetPath;
		private Label lblWorkingDir;
		private Label lblArguments;
		private Label lblFilename;
		private Label lblDescription;
		private Label lblIconLocation;
		private Label lblURL;
		private Label lblHotKey;
		public RadioButton rdFileShortcut;
		public RadioButton rdURLShortcut;
		public TextBox txtTargetPath;
		public TextBox txtWorkingDir;
		public TextBox txtArguments;
		public TextBox txtFilename;
		public TextBox txtDescription;
		public TextBox txtIconLocation;
		public TextBox txtURL;
		public TextBox txtHotKey;
	}
}
