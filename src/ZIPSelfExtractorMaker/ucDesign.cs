using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Support;

namespace ZIPSelfExtractorMaker
{
	public class ucDesign : UserControl
	{
		public ucDesign()
		{
			this.InitializeComponent();
		}
		private void btnImage_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			// The pattern also accepts *.jpeg, which the label does not show.
			dlg.Filter = "Image Files (*.bmp,*.gif,*.jpg,*.png)|*.bmp;*.gif;*.jpg;*.jpeg;*.png";
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// ProjectXml saves the path kept in Tag and reloads the picture from it.
				this.picImage.Image = Image.FromFile(dlg.FileName);
				this.picImage.Tag = dlg.FileName;
			}
		}
		private void btnIcon_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "Icon Files (*.ico)|*.ico";
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				// ToBitmap makes a separate bitmap, so the icon itself can be disposed straight
				// away.
				using (Icon icon = new Icon(dlg.FileName))
					this.picIcon.Image = icon.ToBitmap();
				// The path is kept in Tag, as for the picture.
				this.picIcon.Tag = dlg.FileName;
			}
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
			this.lblWindowTitle = new Label();
			this.txtWindowTitle = new TextBox();
			this.lblMessageBefore = new Label();
			this.txtMessageBefore = new TextBox();
			this.lblMessageAfter = new Label();
			this.txtMessageAfter = new TextBox();
			this.lblAbout = new Label();
			this.txtAbout = new TextBox();
			this.lblBrandingText = new Label();
			this.txtBrandingText = new TextBox();
			this.lblUnzipButton = new Label();
			this.txtUnzipButton = new TextBox();
			this.grpButtons = new GroupBox();
			this.rdOK = new RadioButton();
			this.rdYesNo = new RadioButton();
			this.rdOKCancel = new RadioButton();
			this.lblImage = new Label();
			this.picImage = new PictureBox();
			this.btnImage = new Button();
			this.lblIcon = new Label();
			this.picIcon = new PictureBox();
			this.btnIcon = new Button();
			this.grpButtons.SuspendLayout();
			base.SuspendLayout();
			this.lblTitle.AutoSize = true;
			this.lblTitle.ForeColor = Color.DarkBlue;
			this.lblTitle.Location = new Point(3, 3);
			this.lblTitle.Name = StringResources.GetString(19952);
			this.lblTitle.Text = "Design of the self-extractor";
			this.lblWindowTitle.AutoSize = true;
			this.lblWindowTitle.Location = new Point(10, 30);
			this.lblWindowTitle.Name = "lblWindowTitle";
			this.lblWindowTitle.Text = "Window title:";
			this.txtWindowTitle.Location = new Point(130, 27);
			this.txtWindowTitle.Name = "txtWindowTitle";
			this.txtWindowTitle.Size = new Size(390, 20);
			this.lblMessageBefore.AutoSize = true;
			this.lblMessageBefore.Location = new Point(10, 56);
			this.lblMessageBefore.Name = "lblMessageBefore";
			this.lblMessageBefore.Text = "Message before:";
			this.txtMessageBefore.Location = new Point(130, 53);
			this.txtMessageBefore.Multiline = true;
			this.txtMessageBefore.Name = "txtMessageBefore";
			this.txtMessageBefore.Size = new Size(390, 44);
			this.lblMessageAfter.AutoSize = true;
			this.lblMessageAfter.Location = new Point(10, 106);
			this.lblMessageAfter.Name = "lblMessageAfter";
			this.lblMessageAfter.Text = "Message after:";
			this.txtMessageAfter.Location = new Point(130, 103);
			this.txtMessageAfter.Multiline = true;
			this.txtMessageAfter.Name = "txtMessageAfter";
			this.txtMessageAfter.Size = new Size(390, 44);
			this.lblAbout.AutoSize = true;
			this.lblAbout.Location = new Point(10, 156);
			this.lblAbout.Name = "lblAbout";
			this.lblAbout.Text = "About text:";
			this.txtAbout.Location = new Point(130, 153);
			this.txtAbout.Name = "txtAbout";
			this.txtAbout.Size = new Size(390, 20);
			this.lblBrandingText.AutoSize = true;
			this.lblBrandingText.Location = new Point(10, 182);
			this.lblBrandingText.Name = "lblBrandingText";
			this.lblBrandingText.Text = "Branding text:";
			this.txtBrandingText.Location = new Point(130, 179);
			this.txtBrandingText.Name = "txtBrandingText";
			this.txtBrandingText.Size = new Size(390, 20);
			this.lblUnzipButton.AutoSize = true;
			this.lblUnzipButton.Location = new Point(10, 208);
			this.lblUnzipButton.Name = "lblUnzipButton";
			this.lblUnzipButton.Text = "Unzip button:";
			this.txtUnzipButton.Location = new Point(130, 205);
			this.txtUnzipButton.Name = "txtUnzipButton";
			this.txtUnzipButton.Size = new Size(390, 20);
			this.grpButtons.Controls.Add(this.rdOKCancel);
			this.grpButtons.Controls.Add(this.rdYesNo);
			this.grpButtons.Controls.Add(this.rdOK);
			this.grpButtons.ForeColor = Color.DarkBlue;
			this.grpButtons.Location = new Point(10, 232);
			this.grpButtons.Name = "grpButtons";
			this.grpButtons.Size = new Size(510, 44);
			this.grpButtons.TabStop = false;
			this.grpButtons.Text = "Buttons";
			this.rdOK.AutoSize = true;
			this.rdOK.Checked = true;
			this.rdOK.Location = new Point(10, 18);
			this.rdOK.Name = "rdOK";
			this.rdOK.TabStop = true;
			this.rdOK.Text = "OK";
			this.rdOK.UseVisualStyleBackColor = true;
			this.rdYesNo.AutoSize = true;
			this.rdYesNo.Location = new Point(120, 18);
			this.rdYesNo.Name = "rdYesNo";
			this.rdYesNo.Text = "Yes / No";
			this.rdYesNo.UseVisualStyleBackColor = true;
			this.rdOKCancel.AutoSize = true;
			this.rdOKCancel.Location = new Point(240, 18);
			this.rdOKCancel.Name = "rdOKCancel";
			this.rdOKCancel.Text = "OK / Cancel";
			this.rdOKCancel.UseVisualStyleBackColor = true;
			this.lblImage.AutoSize = true;
			this.lblImage.Location = new Point(10, 288);
			this.lblImage.Name = "lblImage";
			this.lblImage.Text = "Image:";
			this.picImage.BorderStyle = BorderStyle.FixedSingle;
			this.picImage.Location = new Point(60, 286);
			this.picImage.Name = "picImage";
			this.picImage.Size = new Size(110, 110);
			this.picImage.SizeMode = PictureBoxSizeMode.Zoom;
			this.picImage.TabStop = false;
			this.btnImage.Image = Resources.folder;
			this.btnImage.Location = new Point(176, 286);
			this.btnImage.Name = "btnImage";
			this.btnImage.Size = new Size(85, 26);
			this.btnImage.Text = "Browse...";
			this.btnImage.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.btnImage.UseVisualStyleBackColor = true;
			this.btnImage.Click += new EventHandler(this.btnImage_Click);
			this.lblIcon.AutoSize = true;
			this.lblIcon.Location = new Point(290, 288);
			this.lblIcon.Name = "lblIcon";
			this.lblIcon.Text = "Icon:";
			this.picIcon.BorderStyle = BorderStyle.FixedSingle;
			this.picIcon.Location = new Point(340, 286);
			this.picIcon.Name = "picIcon";
			this.picIcon.Size = new Size(64, 64);
			this.picIcon.SizeMode = PictureBoxSizeMode.Zoom;
			this.picIcon.TabStop = false;
			this.btnIcon.Image = Resources.folder;
			this.btnIcon.Location = new Point(410, 286);
			this.btnIcon.Name = "btnIcon";
			this.btnIcon.Size = new Size(85, 26);
			this.btnIcon.Text = "Browse...";
			this.btnIcon.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.btnIcon.UseVisualStyleBackColor = true;
			this.btnIcon.Click += new EventHandler(this.btnIcon_Click);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.btnIcon);
			base.Controls.Add(this.picIcon);
			base.Controls.Add(this.lblIcon);
			base.Controls.Add(this.btnImage);
			base.Controls.Add(this.picImage);
			base.Controls.Add(this.lblImage);
			base.Controls.Add(this.grpButtons);
			base.Controls.Add(this.txtUnzipButton);
			base.Controls.Add(this.lblUnzipButton);
			base.Controls.Add(this.txtBrandingText);
			base.Controls.Add(this.lblBrandingText);
			base.Controls.Add(this.txtAbout);
			base.Controls.Add(this.lblAbout);
			base.Controls.Add(this.txtMessageAfter);
			base.Controls.Add(this.lblMessageAfter);
			base.Controls.Add(this.txtMessageBefore);
			base.Controls.Add(this.lblMessageBefore);
			base.Controls.Add(this.txtWindowTitle);
			base.Controls.Add(this.lblWindowTitle);
			base.Controls.Add(this.lblTitle);
			base.Name = "ucDesign";
			base.Size = new Size(530, 410);
			this.grpButtons.ResumeLayout(false);
			this.grpButtons.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		private IContainer components;
		private Label lblTitle;
		private Label lblWindowTitle;
		private Label lblMessageBefore;
		private Label lblMessageAfter;
		private Label lblAbout;
		private Label lblBrandingText;
		private Label lblUnzipButton;
		private GroupBox grpButtons;
		private Label lblImage;
		private Button btnImage;
		private Label lblIcon;
		private Button btnIcon;
		public TextBox txtWindowTitle;
		public TextBox txtMessageBefore;
		public TextBox txtMessageAfter;
		public TextBox txtAbout;
		public TextBox txtBrandingText;
		public TextBox txtUnzipButton;
		/// <summary>
		/// rdOK starts checked, so one of the three choices is always set.
		/// </summary>
		public RadioButton rdOK;
		public RadioButton rdYesNo;
		public RadioButton rdOKCancel;
		public PictureBox picImage;
		public PictureBox picIcon;
	}
}
