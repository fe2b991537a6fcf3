/*
 * Borderless registration dialog in which the user types a key that ActivationClient validates.
 * Each new instance is published in the static Instance, so other code can reach it and its public
 * key box. OK closes with DialogResult.OK only when validation returns true, and it shows any
 * exception as a message. Continue trial re-shows the purchase form if that form still exists,
 * then closes this one. With no border, OnPaint draws its own gray frame, and Load centres the
 * code label.
 */
using Support;

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;

namespace ZIPSelfExtractorMaker
{
	/// <summary>
	/// Summary description for frmWellaro.
	/// </summary>
	public class frmWellaro : CustomForm
	{
		public static frmWellaro Instance;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label labelType;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Label labelEnterKey;
		public System.Windows.Forms.TextBox txtRegistrationKey;
		private System.Windows.Forms.Button cmdContinueTrial;
		private System.Windows.Forms.Label lbl48615;

		public frmWellaro()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// This is set after InitializeComponent, so Instance never points at a form whose
			// controls are not built yet.
			Instance = this;
		}

        /// <summary>
        /// The dialog closes with OK only when the key validates. On failure it stays open with the
        /// text kept; an error (such as A100, no licence server) is shown to the user.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
		{
			try
			{
				if (ActivationClient.ValidateActivation(txtRegistrationKey.Text))
				{
					DialogResult = DialogResult.OK;
					// Setting DialogResult alone closes only a modal form; Close also ends a form
					// shown modelessly.
					Close();
				}
			}
			catch (Exception ex)
			{
				ProductInfo.ShowMessage(ex.Message);
			}
		}

		private void cmdContinueTrial_Click(object sender, System.EventArgs e)
		{
			if (frmPurchase.Instance != null)
			{
				// Show on a disposed form throws, so both a null form and a disposed one are
				// skipped.
				if (!frmPurchase.Instance.IsDisposed)
				{
					frmPurchase.Instance.Show();
				}
			}
			this.Close();
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			// The frame is inset 2 pixels. For a 400×300 form it runs from (2,2) to (398,298).
			e.Graphics.DrawRectangle(Pens.Gray, new Rectangle(2,2,this.Width - 4,this.Height - 4));
		}

		private void frmWellaro_Load(object sender, System.EventArgs e)
		{
			lbl48615.Text = ProductInfo.SpecialCode;
			// Centres the label horizontally. A form 400 wide and a label 120 wide give Left = 200
			// − 60 = 140.
			lbl48615.Left = this.Width / 2 - lbl48615.Width / 2;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWellaro));
            this.labelType = new System.Windows.Forms.Label();
            this.txtRegistrationKey = new System.Windows.Forms.TextBox();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.labelEnterKey = new System.Windows.Forms.Label();
            this.cmdContinueTrial = new System.Windows.Forms.Button();
            this.lbl48615 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelType
            // 
            resources.ApplyResources(this.labelType, "labelType");
            this.labelType.BackColor = System.Drawing.Color.Transparent;
            this.labelType.ForeColor = System.Drawing.Color.DarkBlue;
            this.labelType.Name = "labelType";
            // 
            // txtRegistrationKey
            // 
            resources.ApplyResources(this.txtRegistrationKey, "txtRegistrationKey");
            this.txtRegistrationKey.Name = "txtRegistrationKey";
            // 
            // cmdCancel
            // 
            resources.ApplyResources(this.cmdCancel, "cmdCancel");
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // labelEnterKey
            // 
            resources.ApplyResources(this.labelEnterKey, "labelEnterKey");
            this.labelEnterKey.BackColor = System.Drawing.Color.Transparent;
            this.labelEnterKey.ForeColor = System.Drawing.Color.DarkBlue;
            this.labelEnterKey.Name = "labelEnterKey";
            // 
            // cmdContinueTrial
            // 
            resources.ApplyResources(this.cmdContinueTrial, "cmdContinueTrial");
            this.cmdContinueTrial.Name = "cmdContinueTrial";
            this.cmdContinueTrial.Click += new System.EventHandler(this.cmdContinueTrial_Click);
            // 
            // lbl48615
            // 
            resources.ApplyResources(this.lbl48615, "lbl48615");
            this.lbl48615.BackColor = System.Drawing.Color.Transparent;
            this.lbl48615.ForeColor = System.Drawing.Color.DarkBlue;
            this.lbl48615.Name = "lbl48615";
            // 
            // frmWellaro
            // 
            resources.ApplyResources(this, StringResources.GetString(1001));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl48615);
            this.Controls.Add(this.cmdContinueTrial);
            this.Controls.Add(this.labelEnterKey);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.labelType);
            this.Controls.Add(this.txtRegistrationKey);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWellaro";
            this.ShowInTaskbar = true;
            this.Load += new System.EventHandler(this.frmWellaro_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}

}
