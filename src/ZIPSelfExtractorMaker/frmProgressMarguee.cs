/*
 * Shows a borderless wait splash with a marquee progress bar, the application title and a wait
 * message, framed by a gray rectangle drawn on each paint.
 */
namespace ZIPSelfExtractorMaker {
	using System.Drawing;
	using System.Resources;
	using System.Windows.Forms;
	public class frmProgressMarguee : CustomForm {
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ProgressBar ProgressBar1;
		public System.Windows.Forms.Label lblWait;
		public System.Windows.Forms.Label lblAppName;
		public frmProgressMarguee() {
			this.InitializeComponent();
			this.lblAppName.Text = Support.ProductInfo.globAppTitle;
			// Centres each label horizontally using its current width, e.g. a 300-wide form and a
			// 120-wide label give Left = 150 - 60 = 90.
			this.lblAppName.Left = this.Width / 2 - this.lblAppName.Width / 2;
			this.lblWait.Left = this.Width / 2 - this.lblWait.Width / 2;
		}
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) {
			base.OnPaint(e);
			e.Graphics.DrawRectangle(Pens.Gray, new Rectangle(2, 2, this.Width - 4, this.Height - 4));
		}
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProgressMarguee));
			ProgressBar1 = new System.Windows.Forms.ProgressBar();
			lblWait = new System.Windows.Forms.Label();
			lblAppName = new System.Windows.Forms.Label();
			this.SuspendLayout();
// 
// ProgressBar1
// 
			resources.ApplyResources(ProgressBar1, "ProgressBar1");
			ProgressBar1.Name = "ProgressBar1";
			ProgressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
// 
// lblWait
// 
			resources.ApplyResources(lblWait, "lblWait");
			lblWait.BackColor = System.Drawing.Color.Transparent;
			lblWait.ForeColor = System.Drawing.Color.DarkBlue;
			lblWait.Name = "lblWait";
// 
// lblAppName
// 
			resources.ApplyResources(lblAppName, "lblAppName");
			lblAppName.BackColor = System.Drawing.Color.Transparent;
			lblAppName.ForeColor = System.Drawing.Color.DarkBlue;
			lblAppName.Name = "lblAppName";
// 
// frmProgressMarguee
// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(lblAppName);
			this.Controls.Add(lblWait);
			this.Controls.Add(ProgressBar1);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			MaximizeBox = false;
			MinimizeBox = false;
			this.Name = "frmProgressMarguee";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
