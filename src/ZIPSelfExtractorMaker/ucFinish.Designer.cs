using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZIPSelfExtractorMaker
{
	public class ucFinish : UserControl
	{
		public ucFinish()
		{
			this.InitializeComponent();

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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ucFinish));
			this.chkTestOutput = new CheckBox();
			this.chkCreateNew = new CheckBox();
			base.SuspendLayout();
			resources.ApplyResources(this.chkTestOutput, "chkTestOutput");
			this.chkTestOutput.ForeColor = Color.DarkBlue;
			this.chkTestOutput.Name = "chkTestOutput";
			this.chkTestOutput.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.chkCreateNew, "chkCreateNew");
			this.chkCreateNew.ForeColor = Color.DarkBlue;
			this.chkCreateNew.Name = "chkCreateNew";
			this.chkCreateNew.UseVisualStyleBackColor = true;
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.chkCreateNew);
			base.Controls.Add(this.chkTestOutput);
			base.Name = "ucFinish";
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		private IContainer components;
		public CheckBox chkTestOutput;
		public CheckBox chkCreateNew;
	}
}
