/*
 * About dialog that shows the product name, the licence state and links, and hands registration
 * off to the key entry dialog. On Load it reads the stored key once. A non-empty key fills the
 * edition label and hides the purchase and register buttons; otherwise the trial text is shown and
 * both buttons stay. The link and purchase handlers start processes on resource or product
 * strings, and OK only sets the dialog result.
 */
namespace ZIPSelfExtractorMaker
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Diagnostics;
	using Support;

	/// <summary>
	/// Summary description for frmAbout.
	/// </summary>
	public class frmAbout : CustomForm
	{
		/// <summary>
		/// InitializeComponent never assigns this, so it stays null here; Dispose checks for that.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblProductName;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.PictureBox picIcon;
		private URLLinkLabel llblEmailAddress;
		private System.Windows.Forms.Label lblLinkLabel1;
		private System.Windows.Forms.Label labelLicensedTo;
		private URLLinkLabel llblWebsite;
		private NiceLine niceLine1;
		private NiceLine niceLine2;
		private System.Windows.Forms.Label lblTrial;
		private URLLinkLabel llblPrivacy;
		private System.Windows.Forms.Button cmdPurchase;
		private System.Windows.Forms.Label lblTimeLeft;
		private System.Windows.Forms.Button cmdRegister;
		private NiceLine niceLine3;
		private System.Windows.Forms.Label lblStats;
		private NiceLine niceLine4;
		private System.Windows.Forms.Label lblOEMEdition;

		public frmAbout()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		private void frmAbout_Load(object sender, System.EventArgs e)
		{
            lblProductName.Text = ProductInfo.AppName + StringResources.GetString(261);
			llblPrivacy.Text = ProductInfo.WebSite;
			// Only an exactly empty string counts as having no key. Any other return, null
			// included, takes the registered branch.
			string ass = LicenseManager.LoadStoredKey();
			if (ass != String.Empty) 
			{
				lblTimeLeft.Text = Localizer.GetLocalizedString(StringResources.GetString(409));
				// The stored key text itself is shown as the edition line.
				lblOEMEdition.Text = ass;
				cmdRegister.Visible = false;
				cmdPurchase.Visible = false;
			}
			else
			{
				lblTimeLeft.Text = Localizer.GetLocalizedString(StringResources.GetString(464));
			}
		}

		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			// When the form is shown with ShowDialog, this closes it and returns OK to the caller.
			DialogResult = DialogResult.OK;
		}

		private void llblPrivacy_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Process.Start(StringResources.GetString(578));		
		}

		private void llblEmailAddress_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Process.Start(StringResources.GetString(517));	
		}

		private void cmdPurchase_Click(object sender, System.EventArgs e)
		{
			Process.Start(ProductInfo.PurchaseUrl);
		}

		private void cmdRegister_Click(object sender, System.EventArgs e)
		{
			// The labels are filled only in Load, so a successful registration here does not
			// change this dialog until it is opened again.
			frmWellaro f=new frmWellaro();
			f.ShowDialog();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAbout));
            this.niceLine2 = new ZIPSelfExtractorMaker.NiceLine();
            this.niceLine1 = new ZIPSelfExtractorMaker.NiceLine();
            this.lblLinkLabel1 = new System.Windows.Forms.Label();
            this.llblEmailAddress = new ZIPSelfExtractorMaker.URLLinkLabel();
            this.labelLicensedTo = new System.Windows.Forms.Label();
            this.llblWebsite = new ZIPSelfExtractorMaker.URLLinkLabel();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.cmdOK = new System.Windows.Forms.Button();
            this.lblProductName = new System.Windows.Forms.Label();
            this.lblTrial = new System.Windows.Forms.Label();
            this.llblPrivacy = new ZIPSelfExtractorMaker.URLLinkLabel();
            this.cmdPurchase = new System.Windows.Forms.Button();
            this.lblTimeLeft = new System.Windows.Forms.Label();
            this.cmdRegister = new System.Windows.Forms.Button();
            this.niceLine3 = new ZIPSelfExtractorMaker.NiceLine();
            this.lblStats = new System.Windows.Forms.Label();
            this.niceLine4 = new ZIPSelfExtractorMaker.NiceLine();
            this.lblOEMEdition = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // niceLine2
            // 
            this.niceLine2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.niceLine2, "niceLine2");
            this.niceLine2.Name = "niceLine2";
            // 
            // niceLine1
            // 
            this.niceLine1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.niceLine1, "niceLine1");
            this.niceLine1.Name = "niceLine1";
            // 
            // lblLinkLabel1
            // 
            resources.ApplyResources(this.lblLinkLabel1, "lblLinkLabel1");
            this.lblLinkLabel1.BackColor = System.Drawing.Color.Transparent;
            this.lblLinkLabel1.Name = "lblLinkLabel1";
            // 
            // llblEmailAddress
            // 
            resources.ApplyResources(this.llblEmailAddress, "llblEmailAddress");
            this.llblEmailAddress.BackColor = System.Drawing.Color.Transparent;
            this.llblEmailAddress.Name = "llblEmailAddress";
            this.llblEmailAddress.TabStop = true;
            this.llblEmailAddress.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblPrivacy_LinkClicked);
            // 
            // labelLicensedTo
            // 
            resources.ApplyResources(this.labelLicensedTo, "labelLicensedTo");
            this.labelLicensedTo.BackColor = System.Drawing.Color.Transparent;
            this.labelLicensedTo.Name = "labelLicensedTo";
            // 
            // llblWebsite
            // 
            resources.ApplyResources(this.llblWebsite, "llblWebsite");
            this.llblWebsite.BackColor = System.Drawing.Color.Transparent;
            this.llblWebsite.Name = "llblWebsite";
            this.llblWebsite.TabStop = true;
            this.llblWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblEmailAddress_LinkClicked);
            // 
            // picIcon
            // 
            this.picIcon.BackColor = System.Drawing.Color.White;
            this.picIcon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picIcon.Image = Resources.bullet_ball_glass_blue;
            resources.ApplyResources(this.picIcon, "picIcon");
            this.picIcon.Name = "picIcon";
            this.picIcon.TabStop = false;
            // 
            // cmdOK
            // 
            this.cmdOK.Image = Resources.exit;
            resources.ApplyResources(this.cmdOK, "cmdOK");
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // lblProductName
            // 
            this.lblProductName.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblProductName, "lblProductName");
            this.lblProductName.Name = "lblProductName";
            // 
            // lblTrial
            // 
            resources.ApplyResources(this.lblTrial, "lblTrial");
            this.lblTrial.BackColor = System.Drawing.Color.Transparent;
            this.lblTrial.Name = "lblTrial";
            // 
            // llblPrivacy
            // 
            resources.ApplyResources(this.llblPrivacy, "llblPrivacy");
            this.llblPrivacy.BackColor = System.Drawing.Color.Transparent;
            this.llblPrivacy.Name = "llblPrivacy";
            this.llblPrivacy.TabStop = true;
            // 
            // cmdPurchase
            // 
            this.cmdPurchase.BackColor = System.Drawing.Color.Gold;
            resources.ApplyResources(this.cmdPurchase, "cmdPurchase");
            this.cmdPurchase.ForeColor = System.Drawing.Color.DarkBlue;
            this.cmdPurchase.Image = Resources.cart_icon_b_24;
            this.cmdPurchase.Name = "cmdPurchase";
            this.cmdPurchase.UseVisualStyleBackColor = false;
            this.cmdPurchase.Click += new System.EventHandler(this.cmdPurchase_Click);
            // 
            // lblTimeLeft
            // 
            resources.ApplyResources(this.lblTimeLeft, "lblTimeLeft");
            this.lblTimeLeft.BackColor = System.Drawing.Color.Transparent;
            this.lblTimeLeft.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblTimeLeft.Name = "lblTimeLeft";
            // 
            // cmdRegister
            // 
            this.cmdRegister.Image = Resources.key1;
            resources.ApplyResources(this.cmdRegister, "cmdRegister");
            this.cmdRegister.Name = "cmdRegister";
            this.cmdRegister.UseVisualStyleBackColor = true;
            this.cmdRegister.Click += new System.EventHandler(this.cmdRegister_Click);
            // 
            // niceLine3
            // 
            this.niceLine3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.niceLine3, "niceLine3");
            this.niceLine3.Name = "niceLine3";
            // 
            // lblStats
            // 
            resources.ApplyResources(this.lblStats, "lblStats");
            this.lblStats.BackColor = System.Drawing.Color.Transparent;
            this.lblStats.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblStats.Name = "lblStats";
            // 
            // niceLine4
            // 
            this.niceLine4.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.niceLine4, "niceLine4");
            this.niceLine4.Name = "niceLine4";
            // 
            // lblOEMEdition
            // 
            resources.ApplyResources(this.lblOEMEdition, "lblOEMEdition");
            this.lblOEMEdition.BackColor = System.Drawing.Color.Transparent;
            this.lblOEMEdition.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblOEMEdition.Name = "lblOEMEdition";
            // 
            // frmAbout
            // 
            resources.ApplyResources(this, StringResources.GetString(1001));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblOEMEdition);
            this.Controls.Add(this.niceLine4);
            this.Controls.Add(this.lblStats);
            this.Controls.Add(this.niceLine3);
            this.Controls.Add(this.cmdRegister);
            this.Controls.Add(this.lblTimeLeft);
            this.Controls.Add(this.cmdPurchase);
            this.Controls.Add(this.niceLine2);
            this.Controls.Add(this.niceLine1);
            this.Controls.Add(this.lblTrial);
            this.Controls.Add(this.llblPrivacy);
            this.Controls.Add(this.lblLinkLabel1);
            this.Controls.Add(this.llblEmailAddress);
            this.Controls.Add(this.labelLicensedTo);
            this.Controls.Add(this.llblWebsite);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.lblProductName);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.Load += new System.EventHandler(this.frmAbout_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

	}
}
