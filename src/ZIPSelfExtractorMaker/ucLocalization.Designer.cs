using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Support;

namespace ZIPSelfExtractorMaker
{
	public class ucLocalization : UserControl
	{
		public ucLocalization()
		{
			this.InitializeComponent();
			this.lstLang.Items.Add("Default (Original language)");
			this.cmbLanguage.Items.Clear();
			this.cmbLangCode.Items.Clear();
			CultureInfo[] arrCultureInfo = CultureInfo.GetCultures(CultureTypes.AllCultures);
			for (int i = 0; i < arrCultureInfo.Length; i++)
			{
				this.cmbLangCode.Items.Add(arrCultureInfo[i].Name);
				this.cmbLanguage.Items.Add(arrCultureInfo[i].DisplayName);
			}
		}
		private void btnRemove_Click(object sender, EventArgs e)
		{
			if (this.lstLang.SelectedIndex == 0)
			{
				ProductInfo.ShowWarning("Default (Original language) can not be removed!");
				return;
			}
			if (this.lstLang.SelectedIndex == -1)
			{
				ProductInfo.ShowWarning("You should select Language that you want to remove!");
				return;
			}
			frmMain.Instance.lstDesign.RemoveAt(this.lstLang.SelectedIndex - 1);
			frmMain.Instance.lstExecuteCommand.RemoveAt(this.lstLang.SelectedIndex - 1);
			frmMain.Instance.lstShortcuts.RemoveAt(this.lstLang.SelectedIndex - 1);
			// The language's three steps start at StepCount - 1, where Finish stood before any
			// language was added.
			frmMain.Instance.lstMain.Items.RemoveAt(frmMain.Instance.StepCount + (this.lstLang.SelectedIndex - 1) * 3 + 1);
			frmMain.Instance.lstMain.Items.RemoveAt(frmMain.Instance.StepCount + (this.lstLang.SelectedIndex - 1) * 3);
			frmMain.Instance.lstMain.Items.RemoveAt(frmMain.Instance.StepCount + (this.lstLang.SelectedIndex - 1) * 3 - 1);
			this.lstLang.Items.RemoveAt(this.lstLang.SelectedIndex);
			if (this.lstLang.Items.Count == 1)
			{
				frmMain.Instance.btnFinish.Enabled = true;
				frmMain.Instance.btnNext.Enabled = false;
			}
		}
		private void btnAdd_Click(object sender, EventArgs e)
		{
			if (this.cmbLanguage.Text.Trim() == string.Empty)
			{
				ProductInfo.ShowWarning("Please select Language!");
				return;
			}
			if (this.cmbLangCode.Text.Trim() == string.Empty)
			{
				ProductInfo.ShowWarning("Please select Code!");
				return;
			}
			string item = this.cmbLanguage.Text.Trim() + " / " + this.cmbLangCode.Text.Trim();
			for (int i = 0; i < this.lstLang.Items.Count; i++)
			{
				if (this.lstLang.Items[i].ToString() == item)
				{
					ProductInfo.ShowWarning("Language already exists!");
					return;
				}
			}
			this.lstLang.Items.Add(item);
			frmMain.Instance.lstDesign.Add(new ucDesign());
			frmMain.Instance.lstExecuteCommand.Add(new ucExecuteCommand());
			frmMain.Instance.lstShortcuts.Add(new ucShortcuts());
			this.AddLanguageSteps(item);
			frmMain.Instance.btnFinish.Enabled = false;
			frmMain.Instance.btnNext.Enabled = true;
		}
		/// <summary>
		/// Inserts one language's three wizard steps before Finish, in the order UpdatePanels maps
		/// them onto lstDesign, lstExecuteCommand and lstShortcuts.
		/// </summary>
		public void AddLanguageSteps(string item)
		{
			frmMain.Instance.lstMain.Items.Insert(frmMain.Instance.lstMain.Items.Count - 1, item + " / " + Localizer.GetLocalizedString("Design"));
			frmMain.Instance.lstMain.Items.Insert(frmMain.Instance.lstMain.Items.Count - 1, item + " / " + Localizer.GetLocalizedString("Execute Command"));
			frmMain.Instance.lstMain.Items.Insert(frmMain.Instance.lstMain.Items.Count - 1, item + " / " + Localizer.GetLocalizedString(StringResources.GetString(3516)));
		}

		private void ucLocalization_Load(object sender, EventArgs e)
		{
		}
		bool _ChangingLanguage = false;
		private void cmbLanguage_SelectedIndexChanged(object sender, EventArgs e)
		{
			_ChangingLanguage = true;
			this.cmbLangCode.SelectedIndex = this.cmbLanguage.SelectedIndex;
			_ChangingLanguage = false;
		}

		private void cmbLangCode_SelectedIndexChanged(object sender, EventArgs e)
		{
			_ChangingLanguage = true;
			this.cmbLanguage.SelectedIndex = this.cmbLangCode.SelectedIndex;
			_ChangingLanguage = false;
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ucLocalization));
			this.lstLang = new ListBox();
			this.label4 = new Label();
			this.label5 = new Label();
			this.btnDN = new Button();
			this.chkAutoSelectLang = new CheckBox();
			this.btnRemove = new Button();
			this.btnAdd = new Button();
			this.label1 = new Label();
			this.cmbLanguage = new ComboBox();
			this.cmbLangCode = new ComboBox();
			base.SuspendLayout();
			resources.ApplyResources(this.lstLang, "lstLang");
			this.lstLang.FormattingEnabled = true;
			this.lstLang.Name = "lstLang";
			resources.ApplyResources(this.label4, "label4");
			this.label4.ForeColor = Color.DarkBlue;
			this.label4.Name = "label4";
			resources.ApplyResources(this.label5, "label5");
			this.label5.ForeColor = Color.DarkBlue;
			this.label5.Name = "label5";
			resources.ApplyResources(this.btnDN, "btnDN");
			this.btnDN.Name = "btnDN";
			this.btnDN.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.chkAutoSelectLang, "chkAutoSelectLang");
			this.chkAutoSelectLang.ForeColor = Color.DarkBlue;
			this.chkAutoSelectLang.Name = "chkAutoSelectLang";
			this.chkAutoSelectLang.UseVisualStyleBackColor = true;
			this.btnRemove.Image = Resources.delete;
			resources.ApplyResources(this.btnRemove, "btnRemove");
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.UseVisualStyleBackColor = true;
			this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
			this.btnAdd.Image = Resources.add;
			resources.ApplyResources(this.btnAdd, "btnAdd");
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = Color.DarkBlue;
			this.label1.Name = "label1";
			resources.ApplyResources(this.cmbLanguage, "cmbLanguage");
			this.cmbLanguage.FormattingEnabled = true;
			this.cmbLanguage.Name = "cmbLanguage";
			this.cmbLanguage.SelectedIndexChanged += new EventHandler(this.cmbLanguage_SelectedIndexChanged);
			resources.ApplyResources(this.cmbLangCode, "cmbLangCode");
			this.cmbLangCode.FormattingEnabled = true;
			this.cmbLangCode.Name = "cmbLangCode";
			this.cmbLangCode.SelectedIndexChanged += new EventHandler(this.cmbLangCode_SelectedIndexChanged);
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.cmbLangCode);
			base.Controls.Add(this.cmbLanguage);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.chkAutoSelectLang);
			base.Controls.Add(this.btnDN);
			base.Controls.Add(this.btnRemove);
			base.Controls.Add(this.btnAdd);
			base.Controls.Add(this.label5);
			base.Controls.Add(this.label4);
			base.Controls.Add(this.lstLang);
			base.Name = "ucLocalization";
			base.Load += new EventHandler(this.ucLocalization_Load);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		private IContainer components;
		private Label label4;
		private Label label5;
		private Button btnAdd;
		private Button btnRemove;
		private Button btnDN;
		public ListBox lstLang;
		private Label label1;
		public CheckBox chkAutoSelectLang;
		public ComboBox cmbLanguage;
		public ComboBox cmbLangCode;
	}
}
