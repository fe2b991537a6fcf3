/*
 * Builds the wizard window's controls: a step list, a flow panel that hosts the current page,
 * Prev, Next, Finish and Close buttons, and a menu bar with File, Language and Help menus. Text,
 * sizes and positions come from the form's resource file through ApplyResources, and images come
 * from the Support resources. Each Click, selection, Load and FormClosing event is wired to a
 * handler in the other partial files.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZIPSelfExtractorMaker.Properties;

namespace ZIPSelfExtractorMaker
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnClose;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container only when called from Dispose() and not from a finalizer, and
            // only if one was assigned.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.lstMain = new System.Windows.Forms.ListBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnFinish = new System.Windows.Forms.Button();
            this.FMain = new System.Windows.Forms.FlowLayoutPanel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tsmFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmNew = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmLanguage1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmLanguage2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmLanguage3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.helpWebSiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportAnIssueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.videoTutorialsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.youtubeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.facebookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.twitterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.websiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstMain
            // 
            resources.ApplyResources(this.lstMain, "lstMain");
            this.lstMain.FormattingEnabled = true;
            this.lstMain.Name = "lstMain";
            this.lstMain.SelectedIndexChanged += new System.EventHandler(this.lstMain_SelectedIndexChanged);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Image = global::Support.Resources.exit;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.frmMain_Exit);
            // 
            // btnPrev
            // 
            resources.ApplyResources(this.btnPrev, "btnPrev");
            this.btnPrev.Image = global::Support.Resources.arrow_left_blue;
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Image = global::Support.Resources.arrow_right_blue;
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // btnFinish
            // 
            resources.ApplyResources(this.btnFinish, "btnFinish");
            this.btnFinish.Image = global::Support.Resources.flash;
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.UseVisualStyleBackColor = true;
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // FMain
            // 
            resources.ApplyResources(this.FMain, "FMain");
            this.FMain.Name = "FMain";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmFile,
            this.tsmLanguage1,
            this.tsmHelp});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // tsmFile
            // 
            this.tsmFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmNew,
            this.tsmOpen,
            this.tsmSave,
            this.toolStripSeparator1,
            this.tsmExit});
            this.tsmFile.Name = "tsmFile";
            resources.ApplyResources(this.tsmFile, "tsmFile");
            // 
            // tsmNew
            // 
            this.tsmNew.Image = global::Support.Resources.document_plain_new;
            this.tsmNew.Name = "tsmNew";
            resources.ApplyResources(this.tsmNew, "tsmNew");
            this.tsmNew.Click += new System.EventHandler(this.tsmNew_Click);
            // 
            // tsmOpen
            // 
            this.tsmOpen.Image = global::Support.Resources.folder;
            this.tsmOpen.Name = "tsmOpen";
            resources.ApplyResources(this.tsmOpen, "tsmOpen");
            this.tsmOpen.Click += new System.EventHandler(this.tsmOpen_Click);
            // 
            // tsmSave
            // 
            this.tsmSave.Image = global::Support.Resources.disk_blue;
            this.tsmSave.Name = "tsmSave";
            resources.ApplyResources(this.tsmSave, "tsmSave");
            this.tsmSave.Click += new System.EventHandler(this.tsmSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsmExit
            // 
            this.tsmExit.Image = global::Support.Resources.exit;
            this.tsmExit.Name = "tsmExit";
            resources.ApplyResources(this.tsmExit, "tsmExit");
            this.tsmExit.Click += new System.EventHandler(this.tsmExit_Click);
            // 
            // tsmLanguage1
            // 
            this.tsmLanguage1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmLanguage2,
            this.tsmLanguage3});
            this.tsmLanguage1.Name = "tsmLanguage1";
            resources.ApplyResources(this.tsmLanguage1, "tsmLanguage1");
            // 
            // tsmLanguage2
            // 
            this.tsmLanguage2.Name = "tsmLanguage2";
            resources.ApplyResources(this.tsmLanguage2, "tsmLanguage2");
            // 
            // tsmLanguage3
            // 
            this.tsmLanguage3.Name = "tsmLanguage3";
            resources.ApplyResources(this.tsmLanguage3, "tsmLanguage3");
            // 
            // tsmHelp
            // 
            this.tsmHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpWebSiteToolStripMenuItem,
            this.reportAnIssueToolStripMenuItem,
            this.videoTutorialsToolStripMenuItem,
            this.youtubeToolStripMenuItem,
            this.facebookToolStripMenuItem,
            this.autoUpdateToolStripMenuItem,
            this.toolStripSeparator2,
            this.twitterToolStripMenuItem,
            this.websiteToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.tsmHelp.Name = "tsmHelp";
            resources.ApplyResources(this.tsmHelp, "tsmHelp");
            // 
            // helpWebSiteToolStripMenuItem
            // 
            this.helpWebSiteToolStripMenuItem.Image = global::Support.Resources.help2;
            this.helpWebSiteToolStripMenuItem.Name = "helpWebSiteToolStripMenuItem";
            resources.ApplyResources(this.helpWebSiteToolStripMenuItem, "helpWebSiteToolStripMenuItem");
            this.helpWebSiteToolStripMenuItem.Click += new System.EventHandler(this.helpWebSiteToolStripMenuItem_Click);
            // 
            // reportAnIssueToolStripMenuItem
            // 
            this.reportAnIssueToolStripMenuItem.BackColor = System.Drawing.Color.Gold;
            resources.ApplyResources(this.reportAnIssueToolStripMenuItem, "reportAnIssueToolStripMenuItem");
            this.reportAnIssueToolStripMenuItem.Name = "reportAnIssueToolStripMenuItem";
            this.reportAnIssueToolStripMenuItem.Click += new System.EventHandler(this.reportAnIssueToolStripMenuItem_Click);
            // 
            // videoTutorialsToolStripMenuItem
            // 
            this.videoTutorialsToolStripMenuItem.Image = global::Support.Resources.youtube_32;
            this.videoTutorialsToolStripMenuItem.Name = "videoTutorialsToolStripMenuItem";
            resources.ApplyResources(this.videoTutorialsToolStripMenuItem, "videoTutorialsToolStripMenuItem");
            this.videoTutorialsToolStripMenuItem.Click += new System.EventHandler(this.videoTutorialsToolStripMenuItem_Click);
            // 
            // youtubeToolStripMenuItem
            // 
            resources.ApplyResources(this.youtubeToolStripMenuItem, "youtubeToolStripMenuItem");
            this.youtubeToolStripMenuItem.ForeColor = System.Drawing.Color.DarkBlue;
            this.youtubeToolStripMenuItem.Name = "youtubeToolStripMenuItem";
            this.youtubeToolStripMenuItem.Click += new System.EventHandler(this.youtubeToolStripMenuItem_Click);
            // 
            // facebookToolStripMenuItem
            // 
            this.facebookToolStripMenuItem.Name = "facebookToolStripMenuItem";
            resources.ApplyResources(this.facebookToolStripMenuItem, "facebookToolStripMenuItem");
            this.facebookToolStripMenuItem.Click += new System.EventHandler(this.facebookToolStripMenuItem_Click);
            // 
            // autoUpdateToolStripMenuItem
            // 
            this.autoUpdateToolStripMenuItem.Name = "autoUpdateToolStripMenuItem";
            resources.ApplyResources(this.autoUpdateToolStripMenuItem, "autoUpdateToolStripMenuItem");
            this.autoUpdateToolStripMenuItem.Click += new System.EventHandler(this.autoUpdateToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // twitterToolStripMenuItem
            // 
            this.twitterToolStripMenuItem.Image = global::Support.Resources.twitter_24;
            this.twitterToolStripMenuItem.Name = "twitterToolStripMenuItem";
            resources.ApplyResources(this.twitterToolStripMenuItem, "twitterToolStripMenuItem");
            this.twitterToolStripMenuItem.Click += new System.EventHandler(this.twitterToolStripMenuItem_Click);
            // 
            // websiteToolStripMenuItem
            // 
            this.websiteToolStripMenuItem.Image = global::Support.Resources.earth;
            this.websiteToolStripMenuItem.Name = "websiteToolStripMenuItem";
            resources.ApplyResources(this.websiteToolStripMenuItem, "websiteToolStripMenuItem");
            this.websiteToolStripMenuItem.Click += new System.EventHandler(this.websiteToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // frmMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FMain);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lstMain);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.ShowInTaskbar = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public ListBox lstMain;
        private Button btnPrev;
        public Button btnNext;
        public Button btnFinish;
        /// <summary>
        /// Set by UpdatePanels to 1 when the file step is listed at index 1 and to 0 otherwise;
        /// validSteps reads it to find the password and file pages.
        /// </summary>
        private int FileStepOffset;
        private FlowLayoutPanel FMain;
        /// <summary>
        /// Raised by btnFinish_Click during a test run so that a repeated Finish click returns at
        /// once.
        /// </summary>
        private bool IsFinishing;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem tsmFile;
        private ToolStripMenuItem tsmOpen;
        private ToolStripMenuItem tsmSave;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsmExit;
        private ToolStripMenuItem tsmLanguage1;
        private ToolStripMenuItem tsmLanguage2;
        private ToolStripMenuItem tsmLanguage3;
        /// <summary>
        /// Raised only while ChangeLanguage runs.
        /// </summary>
        private bool IsChangingLanguage;
        private ToolStripMenuItem tsmHelp;
        private ToolStripMenuItem helpWebSiteToolStripMenuItem;
        private ToolStripMenuItem reportAnIssueToolStripMenuItem;
        private ToolStripMenuItem videoTutorialsToolStripMenuItem;
        private ToolStripMenuItem youtubeToolStripMenuItem;
        private ToolStripMenuItem facebookToolStripMenuItem;
        private ToolStripMenuItem autoUpdateToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem twitterToolStripMenuItem;
        private ToolStripMenuItem websiteToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem tsmNew;
    }
}
