/*
 * Shows a message dialog: a title label over a read-only rich text box, with layout from the
 * form's resources and an OK button that the Enter key also triggers.
 */
namespace ZIPSelfExtractorMaker {
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	public class frmMessage : CustomForm {
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.Label lblMsg;
		public System.Windows.Forms.RichTextBox txtMsg;
		private System.Windows.Forms.Button OKButton;
		public frmMessage() {
			this.InitializeComponent();
		}
		/// <summary>
		/// Sets DialogResult before closing so that a ShowDialog caller sees OK; any exception from
		/// Close is ignored.
		/// </summary>
		private void OKButton_Click(object sender, System.EventArgs e) {
			DialogResult = System.Windows.Forms.DialogResult.OK;
			try {
				Close();
			} catch {
			}
		}
		private void frmMessage_Load(object sender, System.EventArgs e) {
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMessage));
			lblMsg = new System.Windows.Forms.Label();
			txtMsg = new System.Windows.Forms.RichTextBox();
			OKButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
// 
// lblMsg
// 
			lblMsg.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(lblMsg, "lblMsg");
			lblMsg.Name = "lblMsg";
// 
// txtMsg
// 
			resources.ApplyResources(txtMsg, "txtMsg");
			txtMsg.Name = "txtMsg";
			txtMsg.ReadOnly = true;
			txtMsg.TabStop = false;
// 
// OKButton
// 
			resources.ApplyResources(OKButton, "OKButton");
			OKButton.Image = Support.Resources.check;
			OKButton.Name = "OKButton";
			OKButton.UseVisualStyleBackColor = true;
			OKButton.Click += new System.EventHandler(this.OKButton_Click);
// 
// frmMessage
// 
			this.AcceptButton = OKButton;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(OKButton);
			this.Controls.Add(txtMsg);
			this.Controls.Add(lblMsg);
			this.Name = "frmMessage";
			this.Load += new System.EventHandler(this.frmMessage_Load);
			this.ResumeLayout(false);
		}
	}
}

namespace ZIPSelfExtractorMaker {
	/// <summary>
	/// The error form: frmMessage with its title and message.
	/// </summary>
	public class frmError : frmMessage {
		/// <summary>
		/// The base constructor has already built the controls, so both fields can be set here.
		/// </summary>
		public frmError(string title, string message) {
			lblMsg.Text = title;
			txtMsg.Text = message;
		}
	}
}
