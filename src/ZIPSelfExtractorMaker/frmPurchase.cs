/*
 * Shows a borderless trial-reminder dialog that reports the trial day and the days left, offers a
 * buy button and, while the trial runs, counts down before continuing on its own. The constructor
 * that takes LicenseValidationDetails picks between an expired layout, which offers exit instead
 * of continue, and an active layout whose day message depends on the current UI culture. A
 * one-second timer lowers TimerCount and, at zero, closes the dialog with DialogResult.OK through
 * the continue handler. The static Instance field points at the most recently constructed form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using Support;

namespace ZIPSelfExtractorMaker
{
	/// <summary>
	/// Summary description for frmPurchase.
	/// </summary>
	public class frmPurchase : CustomForm
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button buttonBuyFullVersion;
		private System.Windows.Forms.Label labelCurrentTrailDay;
		private System.Windows.Forms.Button buttonCanclel;
		private System.Windows.Forms.Label LabelTimer;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Label labelDaysWarning;
		private System.Windows.Forms.Button btnWellaroOther;
		private System.Windows.Forms.Button btnWellaroNews;
		/// <summary>
		/// Defaults of 1 and 30; only the active-trial branch of the constructor replaces them.
		/// </summary>
		public int TrialDay = 1;
		public int RemainingDays = 30;
		/// <summary>
		/// Seconds the countdown starts from; timer1_Tick lowers it by one on each tick.
		/// </summary>
		public int TimerCount = 10;
		public frmPurchase()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Set here so that both constructors record the new form; each later form replaces the
			// earlier reference.
			Instance=this;
		}
		public frmPurchase(LicenseValidationDetails lv):this()
		{
			// A negative count means the trial is over: the continue button and the countdown are
			// hidden and stopped, so the dialog cannot close itself with OK, and the exit button
			// takes the continue button's position.
			if(lv.RemainingDays<0)
			{
				labelCurrentTrailDay.Text = Localizer.GetLocalizedString(String.Intern("TrialPeriodExpired"));
				this.buttonCanclel.Enabled=false;
				this.buttonCanclel.Visible=false;
				this.LabelTimer.Visible=false;
				this.timer1.Enabled=false;
				this.btnWellaroNews.Visible=true;
				this.btnWellaroNews.Left=this.buttonCanclel.Left;
				this.btnWellaroNews.Top=this.buttonCanclel.Top;
			}
			else
			{
				TrialDay=lv.CurrentDays;
				RemainingDays=lv.RemainingDays;
				// The English text is built first and replaced only when the culture name equals
				// one of the codes exactly; a name such as de-DE does not equal de and keeps the
				// English text.
				labelCurrentTrailDay.Text = String.Intern("This is the ")
					+TrialDay.ToString()
					+StringResources.GetString(6754)
					+RemainingDays.ToString()
					+StringResources.GetString(6865);

				if( System.Threading.Thread.CurrentThread.CurrentUICulture.ToString()==String.Intern("de"))
				{
					labelCurrentTrailDay.Text = String.Intern("Die Testversion dauert noch ")
					+TrialDay.ToString()
					+StringResources.GetString(7170)
					+RemainingDays.ToString()
					+StringResources.GetString(7283);
				}
				else if( System.Threading.Thread.CurrentThread.CurrentUICulture.ToString()==String.Intern("el"))
				{
					labelCurrentTrailDay.Text = String.Intern("Αυτή είναι η ")
						+TrialDay.ToString()
						+StringResources.GetString(7660)
						+RemainingDays.ToString()
						+StringResources.GetString(7775);
				}
				else if( System.Threading.Thread.CurrentThread.CurrentUICulture.ToString()==String.Intern("es"))
				{
					labelCurrentTrailDay.Text = String.Intern("Este es el ")
						+TrialDay.ToString()
						+StringResources.GetString(8168)
						+RemainingDays.ToString()
						+StringResources.GetString(8295);
				}
				else if( System.Threading.Thread.CurrentThread.CurrentUICulture.ToString()==String.Intern("fr"))
				{
					labelCurrentTrailDay.Text = String.Intern("C'est le ")
						+TrialDay.ToString()
						+StringResources.GetString(8600)
						+RemainingDays.ToString()
						+StringResources.GetString(8744);
				}
				else if( System.Threading.Thread.CurrentThread.CurrentUICulture.ToString()==String.Intern("hu"))
				{
					// The Hungarian suffix is a literal here rather than a table lookup.
					labelCurrentTrailDay.Text = String.Intern("Ez a(z)  ")
						+TrialDay.ToString()
						+StringResources.GetString(9095)
						+RemainingDays.ToString()
						+String.Intern("  napja (a 30 napos próbaidőből)");
				}
				else if( System.Threading.Thread.CurrentThread.CurrentUICulture.ToString()==String.Intern("it"))
				{
					labelCurrentTrailDay.Text = String.Intern("Questo e' il ")
						+TrialDay.ToString()
						+StringResources.GetString(9501)
						+RemainingDays.ToString()
						+StringResources.GetString(9542);
				}
				else if( System.Threading.Thread.CurrentThread.CurrentUICulture.ToString()==String.Intern("ja"))
				{
					labelCurrentTrailDay.Text = String.Intern("体験期間中　")
						+TrialDay.ToString()
						+StringResources.GetString(9729)
						+RemainingDays.ToString()
						+"日(30日中)";
				}
				else if( System.Threading.Thread.CurrentThread.CurrentUICulture.ToString()==String.Intern("pl"))
				{
					// The Polish text is built from literals only, with no table lookups.
					labelCurrentTrailDay.Text = "To jest "
						+TrialDay.ToString()
						+"  "
						+RemainingDays.ToString()
						+"dni wersji próbnej (30 dni)";
				}
			}
		}

		private void frmPurchase_Load(object sender, System.EventArgs e)
		{
			// Centers the warning label on the form, using the label's width after its text has
			// been set.
			labelDaysWarning.Text=ProductInfo.TrialNotice;
			labelDaysWarning.Left=this.Width/2-labelDaysWarning.Width/2;
			// The price is appended only when the setting is non-empty, giving the caption, then "
			// : ", then the price.
			if(
				(Properties.Settings.Default.Price!=string.Empty)
				)
			{
				buttonBuyFullVersion.Text=buttonBuyFullVersion.Text+ String.Intern(" : ")  +Properties.Settings.Default.Price;
			}
		}

		private void btnWellaroOther_Click(object sender, System.EventArgs e)
		{
			// The form is hidden, not closed, before the other dialog is shown modally.
			this.Visible=false;
			frmWellaro f=new frmWellaro();
			f.ShowDialog();
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// The count is lowered before it is checked, so from 10 the label reads 9 after the
			// first tick and the dialog closes on the tenth tick.
			this.TimerCount--;
			if(
				TimerCount==0
				)
			{
				// The button is enabled and the timer stopped before the handler is called with
				// null arguments; that handler sets DialogResult.OK, which closes a modal dialog.
				this.buttonCanclel.Enabled=true;
				timer1.Enabled=false;
				buttonCanclel_Click(null,null); 
			}
			// The label is still refreshed at zero, so it reads 0 as the dialog closes. The base
			// resource key is used unless the culture name matches a code exactly, in which case a
			// key with a suffix is used.
			if(TimerCount>=0)
			{
				LabelTimer.Text= Localizer.GetLocalizedString(String.Intern("CancelInSeconds"))+String.Intern(" ")+TimerCount.ToString()+StringResources.GetString(6251);
				if( System.Threading.Thread.CurrentThread.CurrentUICulture.ToString()==String.Intern("de"))
				{
					LabelTimer.Text= Localizer.GetLocalizedString(String.Intern("CancelInSecondsDE"))+String.Intern(" ")+TimerCount.ToString()+StringResources.GetString(6251);
				}
				else if( System.Threading.Thread.CurrentThread.CurrentUICulture.ToString()==String.Intern("el"))
				{
					LabelTimer.Text= Localizer.GetLocalizedString(String.Intern("CancelInSecondsEL"))+String.Intern(" ")+TimerCount.ToString()+StringResources.GetString(6251);
				}
				else if( System.Threading.Thread.CurrentThread.CurrentUICulture.ToString()==String.Intern("es"))
				{
					LabelTimer.Text= Localizer.GetLocalizedString(String.Intern("CancelInSecondsES"))+String.Intern(" ")+TimerCount.ToString()+StringResources.GetString(6251);
				}
				else if( System.Threading.Thread.CurrentThread.CurrentUICulture.ToString()==String.Intern("fr"))
				{
					LabelTimer.Text= Localizer.GetLocalizedString(String.Intern("CancelInSecondsFR"))+String.Intern(" ")+TimerCount.ToString()+StringResources.GetString(6251);
				}
				else if( System.Threading.Thread.CurrentThread.CurrentUICulture.ToString()==String.Intern("hu"))
				{
					LabelTimer.Text= Localizer.GetLocalizedString(String.Intern("CancelInSecondsHU"))+String.Intern(" ")+TimerCount.ToString()+StringResources.GetString(6251);
				}
				else if( System.Threading.Thread.CurrentThread.CurrentUICulture.ToString()==String.Intern("it"))
				{
					LabelTimer.Text= Localizer.GetLocalizedString(String.Intern("CancelInSecondsIT"))+String.Intern(" ")+TimerCount.ToString()+StringResources.GetString(6251);
				}
				else if( System.Threading.Thread.CurrentThread.CurrentUICulture.ToString()==String.Intern("ja"))
				{
					LabelTimer.Text= Localizer.GetLocalizedString(String.Intern("CancelInSecondsJA"))+String.Intern(" ")+TimerCount.ToString()+StringResources.GetString(6251);
				}
				else if( System.Threading.Thread.CurrentThread.CurrentUICulture.ToString()==String.Intern("pl"))
				{
					LabelTimer.Text= Localizer.GetLocalizedString(String.Intern("CancelInSecondsPL"))+String.Intern(" ")+TimerCount.ToString()+StringResources.GetString(6251);
				}
			}
		}

		private void buttonCanclel_Click(object sender, System.EventArgs e)
		{
			// On a form shown with ShowDialog, setting DialogResult closes it and returns OK to
			// the caller.
			this.DialogResult=DialogResult.OK;
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			base.OnPaint (e);
			// Draws a gray frame inset by 2 pixels, since the form has no system border.
			e.Graphics.DrawRectangle(Pens.Gray, new System.Drawing.Rectangle(2, 2, this.Width-4, this.Height-4));
		  
		}
	      
		private void buttonBuyFullVersion_Click(object sender, System.EventArgs e)
		{
			// Opens ProductInfo.PurchaseUrl through Process.Start, which leaves the choice of
			// handler to the operating system.
			Process p = Process.Start(ProductInfo.PurchaseUrl);
		}

		/// <summary>
		/// Returns a date from the given numerical string.
		/// </summary>
		/// <param name="datestr">A string representing a date, in the form YYYYMMDDHHMMSS</param>
		public static System.DateTime ParseDate(string datestr)
		{
			// Fixed positions: characters 0–3 are the year, 4–5 the month, 6–7 the day, 8–9 the
			// hour, 10–11 the minute and 12–13 the second. A string shorter than 14 characters
			// throws from Substring, non-digits throw from int.Parse, and out-of-range parts throw
			// from the DateTime constructor.
			return new System.DateTime(int.Parse(datestr.Substring(0, 4)), int.Parse(datestr.Substring(4, 2)), int.Parse(datestr.Substring(6, 2)), int.Parse(datestr.Substring(8, 2)), int.Parse(datestr.Substring(10, 2)), int.Parse(datestr.Substring(12, 2)));
		}

		private void btnWellaroNews_Click(object sender, System.EventArgs e)
		{
			// InitializeComponent attaches btnWellaroOther's Click to this handler; it hides this
			// form and shows the other dialog modally.
			this.Visible=false;
			frmWellaro f=new frmWellaro();
			DialogResult BuyResult=f.ShowDialog();
		}

		private void buttonCanclel_Click_1(object sender, System.EventArgs e)
		{
			// Attached to btnWellaroNews, the exit button of the expired layout; Application.Exit
			// ends the application's message loops rather than returning a dialog result.
			Application.Exit();
		}

		#region Dispose
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components such as timer1 are disposed only on an explicit Dispose call, not when
			// disposing is false.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPurchase));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnWellaroNews = new System.Windows.Forms.Button();
            this.btnWellaroOther = new System.Windows.Forms.Button();
            this.labelDaysWarning = new System.Windows.Forms.Label();
            this.LabelTimer = new System.Windows.Forms.Label();
            this.labelCurrentTrailDay = new System.Windows.Forms.Label();
            this.buttonCanclel = new System.Windows.Forms.Button();
            this.buttonBuyFullVersion = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnWellaroNews
            // 
            this.btnWellaroNews.Image = ((System.Drawing.Image)(Resources.exit));
            resources.ApplyResources(this.btnWellaroNews, StringResources.GetString(1066));
            this.btnWellaroNews.Name = StringResources.GetString(1066);
            this.btnWellaroNews.UseVisualStyleBackColor = true;
            this.btnWellaroNews.Click += new System.EventHandler(this.buttonCanclel_Click_1);
            // 
            // btnWellaroOther
            // 
            this.btnWellaroOther.Image = ((System.Drawing.Image)(Resources.key1));
            resources.ApplyResources(this.btnWellaroOther, StringResources.GetString(908));
            this.btnWellaroOther.Name = StringResources.GetString(908);
            this.btnWellaroOther.UseVisualStyleBackColor = true;
            this.btnWellaroOther.Click += new System.EventHandler(this.btnWellaroNews_Click);
            // 
            // labelDaysWarning
            // 
            resources.ApplyResources(this.labelDaysWarning, StringResources.GetString(1081));
            this.labelDaysWarning.BackColor = System.Drawing.Color.Transparent;
            this.labelDaysWarning.ForeColor = System.Drawing.Color.DarkBlue;
            this.labelDaysWarning.Name = StringResources.GetString(1081);
            // 
            // LabelTimer
            // 
            resources.ApplyResources(this.LabelTimer, StringResources.GetString(6168));
            this.LabelTimer.BackColor = System.Drawing.Color.Transparent;
            this.LabelTimer.ForeColor = System.Drawing.Color.DarkBlue;
            this.LabelTimer.Name = StringResources.GetString(6168);
            // 
            // labelCurrentTrailDay
            // 
            resources.ApplyResources(this.labelCurrentTrailDay, StringResources.GetString(6096));
            this.labelCurrentTrailDay.BackColor = System.Drawing.Color.Transparent;
            this.labelCurrentTrailDay.Name = StringResources.GetString(6096);
            // 
            // buttonCanclel
            // 
            resources.ApplyResources(this.buttonCanclel, StringResources.GetString(786));
            this.buttonCanclel.Image = ((System.Drawing.Image)(Resources.arrow_right_blue));
            this.buttonCanclel.Name = StringResources.GetString(786);
            this.buttonCanclel.UseVisualStyleBackColor = true;
            this.buttonCanclel.Click += new System.EventHandler(this.buttonCanclel_Click);
            // 
            // buttonBuyFullVersion
            // 
            this.buttonBuyFullVersion.BackColor = System.Drawing.Color.Gold;
            resources.ApplyResources(this.buttonBuyFullVersion, StringResources.GetString(868));
            this.buttonBuyFullVersion.ForeColor = System.Drawing.Color.DarkBlue;
            this.buttonBuyFullVersion.Image = ((System.Drawing.Image)(Resources.cart_icon_b_24));
            this.buttonBuyFullVersion.Name = StringResources.GetString(868);
            this.buttonBuyFullVersion.UseVisualStyleBackColor = false;
            this.buttonBuyFullVersion.Click += new System.EventHandler(this.buttonBuyFullVersion_Click);
            // 
            // frmPurchase
            // 
            resources.ApplyResources(this, StringResources.GetString(1001));
            this.Controls.Add(this.btnWellaroNews);
            this.Controls.Add(this.btnWellaroOther);
            this.Controls.Add(this.labelDaysWarning);
            this.Controls.Add(this.LabelTimer);
            this.Controls.Add(this.buttonCanclel);
            this.Controls.Add(this.labelCurrentTrailDay);
            this.Controls.Add(this.buttonBuyFullVersion);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringResources.GetString(6486);
            this.ShowInTaskbar = true;
            this.Load += new System.EventHandler(this.frmPurchase_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Assigned in the parameterless constructor, so it holds the last frmPurchase created.
		/// </summary>
		public static frmPurchase Instance;
	}
}
