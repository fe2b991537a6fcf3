using Support;

namespace ZIPSelfExtractorMaker
{
    partial class ucExecuteCommand
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucExecuteCommand));
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.grpBefore = new System.Windows.Forms.GroupBox();
            this.btnDelBefore = new System.Windows.Forms.Button();
            this.btnAddBefore = new System.Windows.Forms.Button();
            this.fplCommandsBefore = new System.Windows.Forms.FlowLayoutPanel();
            this.grpAfter = new System.Windows.Forms.GroupBox();
            this.btnDelAfter = new System.Windows.Forms.Button();
            this.btnAddAfter = new System.Windows.Forms.Button();
            this.fplCommandsAfter = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCopyCommand = new System.Windows.Forms.Button();
            this.cbOS = new System.Windows.Forms.ComboBox();
            this.lblOS = new System.Windows.Forms.Label();
            this.grpBefore.SuspendLayout();
            this.grpAfter.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, StringResources.GetString(19952));
            this.lblTitle.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblTitle.Name = StringResources.GetString(19952);
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, StringResources.GetString(20409));
            this.lblDescription.ForeColor = System.Drawing.Color.Black;
            this.lblDescription.Name = StringResources.GetString(20409);
            // 
            // grpBefore
            // 
            this.grpBefore.Controls.Add(this.btnDelBefore);
            this.grpBefore.Controls.Add(this.btnAddBefore);
            this.grpBefore.Controls.Add(this.fplCommandsBefore);
            resources.ApplyResources(this.grpBefore, StringResources.GetString(20614));
            this.grpBefore.ForeColor = System.Drawing.Color.DarkBlue;
            this.grpBefore.Name = StringResources.GetString(20614);
            this.grpBefore.TabStop = false;
            // 
            // btnDelBefore
            // 
            resources.ApplyResources(this.btnDelBefore, StringResources.GetString(20633));
            this.btnDelBefore.ForeColor = System.Drawing.Color.Black;
            this.btnDelBefore.Image = Resources.delete;
            this.btnDelBefore.Name = StringResources.GetString(20633);
            this.btnDelBefore.UseVisualStyleBackColor = true;
            this.btnDelBefore.Click += new System.EventHandler(this.btnDelBefore_Click);
            // 
            // btnAddBefore
            // 
            resources.ApplyResources(this.btnAddBefore, StringResources.GetString(20664));
            this.btnAddBefore.ForeColor = System.Drawing.Color.Black;
            this.btnAddBefore.Image = Resources.add;
            this.btnAddBefore.Name = StringResources.GetString(20664);
            this.btnAddBefore.UseVisualStyleBackColor = true;
            this.btnAddBefore.Click += new System.EventHandler(this.btnAddBefore_Click);
            // 
            // fplCommandsBefore
            // 
            resources.ApplyResources(this.fplCommandsBefore, StringResources.GetString(20689));
            this.fplCommandsBefore.Name = StringResources.GetString(20689);
            // 
            // grpAfter
            // 
            this.grpAfter.Controls.Add(this.btnDelAfter);
            this.grpAfter.Controls.Add(this.btnAddAfter);
            this.grpAfter.Controls.Add(this.fplCommandsAfter);
            resources.ApplyResources(this.grpAfter, StringResources.GetString(20724));
            this.grpAfter.ForeColor = System.Drawing.Color.DarkBlue;
            this.grpAfter.Name = StringResources.GetString(20724);
            this.grpAfter.TabStop = false;
            // 
            // btnDelAfter
            // 
            resources.ApplyResources(this.btnDelAfter, StringResources.GetString(20743));
            this.btnDelAfter.ForeColor = System.Drawing.Color.Black;
            this.btnDelAfter.Image = Resources.delete;
            this.btnDelAfter.Name = StringResources.GetString(20743);
            this.btnDelAfter.UseVisualStyleBackColor = true;
            this.btnDelAfter.Click += new System.EventHandler(this.btnDelAfter_Click);
            // 
            // btnAddAfter
            // 
            resources.ApplyResources(this.btnAddAfter, StringResources.GetString(20772));
            this.btnAddAfter.ForeColor = System.Drawing.Color.Black;
            this.btnAddAfter.Image = Resources.add;
            this.btnAddAfter.Name = StringResources.GetString(20772);
            this.btnAddAfter.UseVisualStyleBackColor = true;
            this.btnAddAfter.Click += new System.EventHandler(this.btnAddAfter_Click);
            // 
            // fplCommandsAfter
            // 
            resources.ApplyResources(this.fplCommandsAfter, StringResources.GetString(20795));
            this.fplCommandsAfter.Name = StringResources.GetString(20795);
            // 
            // btnCopyCommand
            // 
            this.btnCopyCommand.Image = Resources.copy;
            resources.ApplyResources(this.btnCopyCommand, StringResources.GetString(20828));
            this.btnCopyCommand.Name = StringResources.GetString(20828);
            this.btnCopyCommand.UseVisualStyleBackColor = true;
            this.btnCopyCommand.Click += new System.EventHandler(this.btnCopyCommand_Click);
            // 
            // cbOS
            // 
            this.cbOS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbOS, StringResources.GetString(20843));
            this.cbOS.FormattingEnabled = true;
            this.cbOS.Name = StringResources.GetString(20843);
            // 
            // lblOS
            // 
            resources.ApplyResources(this.lblOS, StringResources.GetString(695));
            this.lblOS.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblOS.Name = StringResources.GetString(695);
            // 
            // ucExecuteCommand
            // 
            resources.ApplyResources(this, StringResources.GetString(1001));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCopyCommand);
            this.Controls.Add(this.cbOS);
            this.Controls.Add(this.grpAfter);
            this.Controls.Add(this.grpBefore);
            this.Controls.Add(this.lblOS);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblTitle);
            this.Name = StringResources.GetString(20876);
            this.Load += new System.EventHandler(this.ucExecuteCommand_Load);
            this.grpBefore.ResumeLayout(false);
            this.grpAfter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.GroupBox grpBefore;
        private System.Windows.Forms.Button btnDelBefore;
        private System.Windows.Forms.Button btnAddBefore;
        private System.Windows.Forms.GroupBox grpAfter;
        private System.Windows.Forms.Button btnDelAfter;
        private System.Windows.Forms.Button btnAddAfter;
        public System.Windows.Forms.FlowLayoutPanel fplCommandsBefore;
        public System.Windows.Forms.FlowLayoutPanel fplCommandsAfter;
        private System.Windows.Forms.Button btnCopyCommand;
        private System.Windows.Forms.ComboBox cbOS;
        private System.Windows.Forms.Label lblOS;
    }
}
