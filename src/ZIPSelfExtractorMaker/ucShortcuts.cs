using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Support;

namespace ZIPSelfExtractorMaker
{
	public class ucShortcuts : UserControl
	{
		public ucShortcuts()
		{
			this.InitializeComponent();
			// The list starts with one empty shortcut row, as ucExecuteCommand does; the delete
			// handler keeps that row.
			if (fplCommandsBefore.Controls.Count == 0) btnAddBefore_Click(null, null);
		}
		public void btnAddBefore_Click(object sender, EventArgs e)
		{
			ucShortcut shortcut = new ucShortcut();
			fplCommandsBefore.Controls.Add(shortcut);
			// The flow break puts each new row on a line of its own. The last control is the row
			// just added.
			fplCommandsBefore.SetFlowBreak(fplCommandsBefore.Controls[fplCommandsBefore.Controls.Count - 1], true);
		}
		private void btnDelBefore_Click(object sender, EventArgs e)
		{
			// The last remaining row is never deleted.
			if (fplCommandsBefore.Controls.Count <= 1) return;
			foreach (Control ctl in fplCommandsBefore.Controls)
			{
				if (ctl.BackColor.Equals(System.Drawing.Color.LightYellow))
				{
					fplCommandsBefore.Controls.Remove(ctl);
					// The method returns at once, because the loop must not go on over the
					// collection it just changed.
					return;
				}
			}
			// When no row is marked, the last row is removed.
			fplCommandsBefore.Controls.RemoveAt(fplCommandsBefore.Controls.Count - 1);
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
			this.grpBefore = new GroupBox();
			this.btnDelBefore = new Button();
			this.btnAddBefore = new Button();
			this.fplCommandsBefore = new FlowLayoutPanel();
			this.grpBefore.SuspendLayout();
			base.SuspendLayout();
			this.lblTitle.AutoSize = true;
			this.lblTitle.ForeColor = Color.DarkBlue;
			this.lblTitle.Location = new Point(3, 3);
			this.lblTitle.Name = StringResources.GetString(19952);
			this.lblTitle.Text = StringResources.GetString(3516);
			this.lblDescription.Location = new Point(3, 24);
			this.lblDescription.Name = StringResources.GetString(20409);
			this.lblDescription.Size = new Size(520, 30);
			this.lblDescription.Text = "Shortcuts to files or web addresses that the self-extractor creates after unzipping.";
			this.grpBefore.Controls.Add(this.btnDelBefore);
			this.grpBefore.Controls.Add(this.btnAddBefore);
			this.grpBefore.Controls.Add(this.fplCommandsBefore);
			this.grpBefore.ForeColor = Color.DarkBlue;
			this.grpBefore.Location = new Point(3, 58);
			this.grpBefore.Name = StringResources.GetString(20614);
			this.grpBefore.Size = new Size(525, 345);
			this.grpBefore.TabStop = false;
			this.grpBefore.Text = StringResources.GetString(3516);
			this.btnDelBefore.ForeColor = Color.Black;
			this.btnDelBefore.Image = Resources.delete;
			this.btnDelBefore.Location = new Point(482, 52);
			this.btnDelBefore.Name = StringResources.GetString(20633);
			this.btnDelBefore.Size = new Size(36, 30);
			this.btnDelBefore.Text = "-";
			this.btnDelBefore.UseVisualStyleBackColor = true;
			this.btnDelBefore.Click += new EventHandler(this.btnDelBefore_Click);
			this.btnAddBefore.ForeColor = Color.Black;
			this.btnAddBefore.Image = Resources.add;
			this.btnAddBefore.Location = new Point(482, 18);
			this.btnAddBefore.Name = StringResources.GetString(20664);
			this.btnAddBefore.Size = new Size(36, 30);
			this.btnAddBefore.Text = "+";
			this.btnAddBefore.UseVisualStyleBackColor = true;
			this.btnAddBefore.Click += new EventHandler(this.btnAddBefore_Click);
			this.fplCommandsBefore.AutoScroll = true;
			this.fplCommandsBefore.ForeColor = Color.Black;
			this.fplCommandsBefore.Location = new Point(6, 18);
			this.fplCommandsBefore.Name = StringResources.GetString(20689);
			this.fplCommandsBefore.Size = new Size(470, 320);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.grpBefore);
			base.Controls.Add(this.lblDescription);
			base.Controls.Add(this.lblTitle);
			base.Name = "ucShortcuts";
			base.Size = new Size(530, 410);
			this.grpBefore.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		private IContainer components;
		private Label lblTitle;
		private Label lblDescription;
		private GroupBox grpBefore;
		private Button btnDelBefore;
		private Button btnAddBefore;
		public FlowLayoutPanel fplCommandsBefore;
	}
}
