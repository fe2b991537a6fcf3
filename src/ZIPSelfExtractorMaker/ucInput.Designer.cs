using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ZIPSelfExtractorMaker
{
	public class ucInput : UserControl
	{
		public ucInput()
        {
			this.InitializeComponent();
		}
		private void btnOpen_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "ZIP File (*.ZIP)|*.ZIP";
			if (this.txtZIPFile.Text.Trim() != string.Empty && File.Exists(this.txtZIPFile.Text))
			{
				dlg.FileName = this.txtZIPFile.Text;
			}
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				this.txtZIPFile.Text = dlg.FileName;
				this.rdOpenZIP.Checked = true;
			}
		}
		private void btnOpenProject_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "Project File (*.zseform)|*.zseform";
			if (this.txtProject.Text.Trim() != string.Empty && File.Exists(this.txtProject.Text))
			{
				dlg.FileName = this.txtProject.Text;
			}
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				this.txtProject.Text = dlg.FileName;
				this.rdOpenProject.Checked = true;
			}
		}

		private void ucInput_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
			{
				e.Effect = DragDropEffects.All;
				return;
			}
			e.Effect = DragDropEffects.None;
		}

		private void ucInput_DragOver(object sender, DragEventArgs e)
		{
			if ((e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy)
			{
				e.Effect = DragDropEffects.Copy;
			}
		}

		private void ucInput_DragDrop(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
			{
				string[] arrPath = (string[])e.Data.GetData(DataFormats.FileDrop);
				for (int index = 0; index < arrPath.Length; index++)
				{
					try
					{
						this.Cursor = Cursors.WaitCursor;
						if (File.Exists(arrPath[index]))
						{
							if (arrPath[index].ToLower().EndsWith(".zip"))
							{
								this.txtZIPFile.Text = arrPath[index];
								this.rdOpenZIP.Checked = true;
							}
						}
					}
					finally
					{
						this.Cursor = null;
					}
				}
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ucInput));
			this.rdOpenZIP = new RadioButton();
			this.txtZIPFile = new TextBox();
			this.btnOpen = new Button();
			this.rdCreateNewZIP = new RadioButton();
			this.rdOpenProject = new RadioButton();
			this.txtProject = new TextBox();
			this.btnOpenProject = new Button();
			base.SuspendLayout();
			resources.ApplyResources(this.rdOpenZIP, "rdOpenZIP");
			this.rdOpenZIP.Checked = true;
			this.rdOpenZIP.ForeColor = Color.DarkBlue;
			this.rdOpenZIP.Name = "rdOpenZIP";
			this.rdOpenZIP.TabStop = true;
			this.rdOpenZIP.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.txtZIPFile, "txtZIPFile");
			this.txtZIPFile.Name = "txtZIPFile";
			resources.ApplyResources(this.btnOpen, "btnOpen");
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.UseVisualStyleBackColor = true;
			this.btnOpen.Click += new EventHandler(this.btnOpen_Click);
			resources.ApplyResources(this.rdCreateNewZIP, "rdCreateNewZIP");
			this.rdCreateNewZIP.ForeColor = Color.DarkBlue;
			this.rdCreateNewZIP.Name = "rdCreateNewZIP";
			this.rdCreateNewZIP.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.rdOpenProject, "rdOpenProject");
			this.rdOpenProject.ForeColor = Color.DarkBlue;
			this.rdOpenProject.Name = "rdOpenProject";
			this.rdOpenProject.TabStop = true;
			this.rdOpenProject.UseVisualStyleBackColor = true;
			resources.ApplyResources(this.txtProject, "txtProject");
			this.txtProject.Name = "txtProject";
			resources.ApplyResources(this.btnOpenProject, "btnOpenProject");
			this.btnOpenProject.Name = "btnOpenProject";
			this.btnOpenProject.UseVisualStyleBackColor = true;
			this.btnOpenProject.Click += new EventHandler(this.btnOpenProject_Click);
			this.AllowDrop = true;
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.btnOpenProject);
			base.Controls.Add(this.txtProject);
			base.Controls.Add(this.rdOpenProject);
			base.Controls.Add(this.rdCreateNewZIP);
			base.Controls.Add(this.btnOpen);
			base.Controls.Add(this.txtZIPFile);
			base.Controls.Add(this.rdOpenZIP);
			base.Name = "ucInput";
			base.DragDrop += new DragEventHandler(this.ucInput_DragDrop);
			base.DragEnter += new DragEventHandler(this.ucInput_DragEnter);
			base.DragOver += new DragEventHandler(this.ucInput_DragOver);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		private IContainer components;
		private Button btnOpen;
		private Button btnOpenProject;
		public RadioButton rdOpenZIP;
		public TextBox txtZIPFile;
		public RadioButton rdCreateNewZIP;
		public RadioButton rdOpenProject;
		public TextBox txtProject;
	}
}
