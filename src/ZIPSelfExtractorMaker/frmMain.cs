/*
 * Drives the self-extractor wizard. lstMain lists the steps, CurrentStep holds the chosen index,
 * and UpdatePanels puts the matching page control into FMain. Each page is a user control kept in
 * a public field, reachable from other code through the static Instance. Next, Prev and clicks in
 * the list all pass validSteps before the step changes, and Next also inserts or removes a file
 * step at index 1 depending on the Input page's choice. Reaching the finish step builds the
 * executable; Finish can then run it, reset the wizard or exit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZIPSelfExtractorMaker.Properties;
using System.Diagnostics;
using System.Web;
using System.IO;
using Support;

namespace ZIPSelfExtractorMaker
{
    public partial class frmMain : CustomForm
    {
        /// <summary>
        /// Assigned in the constructor, so it points at the most recently created form;
        /// tsmSave_Click reads the password page through it.
        /// </summary>
        public static frmMain Instance;
     
        /// <summary>
        /// Number of entries in lstMain, kept in line when the file step is added or removed;
        /// UpdatePanels uses it to map steps past the fixed pages onto the per-item lists.
        /// </summary>
        public int StepCount = 0;
        /// <summary>
        /// True while code itself changes lstMain.SelectedIndex, so lstMain_SelectedIndexChanged
        /// ignores those changes.
        /// </summary>
        bool IsSelecting = false;
        int CurrentStep = 0;

        public frmMain()
        {
            InitializeComponent();
            Instance = this;
        }

        /// <summary>
        /// These pages are created here and again in frmMain_Load, which replaces every one and so
        /// discards any values entered.
        /// </summary>
        public ucInput ucInput = new ucInput();
        public ucDesign ucDesign = new ucDesign();
        public ucExecuteCommand ucExecuteCommand = new ucExecuteCommand();
        public ucFilesFolders ucFilesFolders = new ucFilesFolders();
        public ucLocalization ucLocalization = new ucLocalization();
        public ucPassword ucPassword = new ucPassword();
        public ucUnzipDirectory ucUnzipDirectory = new ucUnzipDirectory();
        public ucShortcuts ucShortcuts = new ucShortcuts();
        public ucFinish ucFinish = new ucFinish();
        /// <summary>
        /// Pages for steps past the fixed ones; UpdatePanels picks from these lists in groups of
        /// three.
        /// </summary>
        public List<ucDesign> lstDesign = new List<ucDesign>();
        public List<ucExecuteCommand> lstExecuteCommand = new List<ucExecuteCommand>();
        public List<ucShortcuts> lstShortcuts = new List<ucShortcuts>();

        /// <summary>
        /// Set by SavePackage to the chosen .exe path; btnFinish_Click starts that file for a test
        /// run.
        /// </summary>
        public string OutputFilepath = "";

        /// <summary>
        /// Main Menu
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // Eight fixed steps in order: Input, Password, Design, Execute Command, Unzip
            // Directory, Shortcuts, Localization and Finish. btnContinue_Click may later insert
            // the file step at index 1.
            this.lstMain.Items.Clear();
            this.lstMain.Items.Add(Localizer.GetLocalizedString("MnuInput"));
            this.lstMain.Items.Add(Localizer.GetLocalizedString("MnuPassword"));
            this.lstMain.Items.Add(Localizer.GetLocalizedString("MnuDesign"));
            this.lstMain.Items.Add(Localizer.GetLocalizedString("Execute Command"));
            this.lstMain.Items.Add(Localizer.GetLocalizedString("MnuUnzipDirectory"));
            this.lstMain.Items.Add(Localizer.GetLocalizedString("MnuShortcuts"));
            this.lstMain.Items.Add(Localizer.GetLocalizedString("MnuLocalization"));
            this.lstMain.Items.Add(Localizer.GetLocalizedString("MnuFinishNew"));

            this.CurrentStep = 0;

            this.ucInput = new ucInput();
            this.ucDesign = new ucDesign();
            this.ucExecuteCommand = new ucExecuteCommand();
            this.ucFilesFolders = new ucFilesFolders();
            this.ucLocalization = new ucLocalization();
            this.ucPassword = new ucPassword();
            this.ucUnzipDirectory = new ucUnzipDirectory();
            this.ucShortcuts = new ucShortcuts();
            this.ucFinish = new ucFinish();
            this.lstDesign = new List<ucDesign>();
            this.lstExecuteCommand = new List<ucExecuteCommand>();
            this.lstShortcuts = new List<ucShortcuts>();

            this.OutputFilepath = "";

            // UpdatePanels shows the Input page for step 0; StepCount is taken from the list's
            // count after that.
            UpdatePanels();
            this.StepCount = this.lstMain.Items.Count;

            // An empty first language submenu marks the first load, so resets through File > New
            // do not add the language items again.
            if (tsmLanguage2.DropDownItems.Count == 0)
            {
                // Set Version Check for one week
                UpdateHelper.InitializeCheckVersionWeek();

                SetLanguageMenu();
            }

            this.Text = ProductInfo.ZIPMakerTitle;

            LoadScreenSize();
        }

        /// <summary>
        /// Shows the page for CurrentStep and sets the buttons: Prev is off on step 0, and on the
        /// last index Next is off and Finish is on.
        /// </summary>
        private void UpdatePanels()
        {
            try
            {
                IsSelecting = true;
                // FMain holds one page at a time, so removing index 0 takes away the previous
                // page.
                if (FMain.Controls.Count > 0)
                {
                    FMain.Controls.RemoveAt(0);
                }
                // Setting SelectedIndex raises SelectedIndexChanged; IsSelecting makes that
                // handler return at once.
                this.lstMain.SelectedIndex = this.CurrentStep;
                btnFinish.Enabled = false;
                btnPrev.Enabled = true;
                btnNext.Enabled = true;
                if (this.CurrentStep == this.lstMain.Items.Count - 1)
                {
                    btnFinish.Enabled = true;
                    btnNext.Enabled = false;
                }
                // FileStepOffset is 1 when the file step sits at index 1, which moves every later
                // page down by one. With the file step, password is at index 2; without it,
                // password is at index 1.
                if (this.lstMain.Items[1].ToString() == Localizer.GetLocalizedString("MnuFile"))
                {
                    this.FileStepOffset = 1;
                }
                else
                {
                    this.FileStepOffset = 0;
                }

                if (this.CurrentStep == 0)
                {
                    this.FMain.Controls.Add(this.ucInput);
                    this.btnPrev.Enabled = false;
                }
                else if (this.CurrentStep == 1 && this.FileStepOffset == 1)
                {
                    this.FMain.Controls.Add(this.ucFilesFolders);
                }
                else if (this.CurrentStep == 1 + this.FileStepOffset)
                {
                    this.FMain.Controls.Add(this.ucPassword);
                }
                else if (this.CurrentStep == 2 + this.FileStepOffset)
                {
                    this.FMain.Controls.Add(this.ucDesign);
                }
                else if (this.CurrentStep == 3 + this.FileStepOffset)
                {
                    this.FMain.Controls.Add(this.ucExecuteCommand);
                }
                else if (this.CurrentStep == 4 + this.FileStepOffset)
                {
                    this.FMain.Controls.Add(this.ucUnzipDirectory);
                }
                else if (this.CurrentStep == 5 + this.FileStepOffset)
                {
                    this.FMain.Controls.Add(this.ucShortcuts);
                }
                else if (this.CurrentStep == 6 + this.FileStepOffset)
                {
                    this.FMain.Controls.Add(this.ucLocalization);
                }
                else if (this.lstMain.Items[CurrentStep].ToString() == Localizer.GetLocalizedString("MnuFinishNew"))
                {
                    // No page is added here; SavePackage adds ucFinish itself or steps back.
                    SavePackage();
                }
                else
                {
                    // Steps after the fixed pages are mapped onto the per-item page lists in
                    // groups of three. For example, with StepCount 8 and CurrentStep 10, iTotal is
                    // 3, iPosition is 1 and iType is 0.
                    int iTotal = this.CurrentStep - this.StepCount + 1;
                    int iPosition = iTotal / 3;
                    int iType = iTotal % 3;
                    if (iType == 0)
                    {
                        FMain.Controls.Add(lstDesign[iPosition]);
                    }
                    else if (iType == 1)
                    {
                        FMain.Controls.Add(lstExecuteCommand[iPosition]);
                    }
                    else if (iType == 2)
                    {
                        FMain.Controls.Add(lstShortcuts[iPosition]);

                        // The last-index test is repeated here because a shortcuts page from the
                        // list can be the final entry.
                        if (CurrentStep == lstMain.Items.Count - 1)
                        {
                            btnFinish.Enabled = true;
                            btnNext.Enabled = false;
                        }
                    }
                }
            }
            finally
            {
                // Clearing IsSelecting in finally keeps later list clicks from being ignored if a
                // page lookup throws, for example on an index past the end of a list.
                this.IsSelecting = false;
            }
        }

        /// <summary>
        /// Close
        /// </summary>
        private void frmMain_Exit(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Prev
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            // Going back is also blocked until the current page passes its checks.
            if (validSteps() == false)
            {
                return;
            }

            this.CurrentStep = this.CurrentStep - 1;

            // Clamped so the step never goes below 0.
            if (this.CurrentStep < 0)
            {
                this.CurrentStep = 0;
            }

            this.UpdatePanels();
        }

        /// <summary>
        /// Shows a message and returns false when the current page is incomplete. Step 0 needs an
        /// existing file for the open-project or open-ZIP choice, the password page needs a
        /// non-blank password when asking for one is checked, and the file step needs at least one
        /// row in dgFiles. Every other step passes.
        /// </summary>
        private bool validSteps()
        {
            if (this.CurrentStep == 0)
            {
                if (this.ucInput.rdOpenProject.Checked == true)
                {
                    if (this.ucInput.txtProject.Text.Trim() == string.Empty || System.IO.File.Exists(this.ucInput.txtProject.Text) == false)
                    {
                        ProductInfo.ShowAPIMessage("Project File not Valid.");
                        return false;
                    }
                }
                if (this.ucInput.rdOpenZIP.Checked == true)
                {
                    if (this.ucInput.txtZIPFile.Text.Trim() == string.Empty || System.IO.File.Exists(this.ucInput.txtZIPFile.Text) == false)
                    {
                        ProductInfo.ShowAPIMessage("Zip File not Valid.");
                        return false;
                    }
                }                
            }
            else if (this.CurrentStep == 1 + this.FileStepOffset)
            {
                if (this.ucPassword.chkAskForPassword.Checked == true)
                {
                    if (this.ucPassword.txtPassword.Text.Trim() == string.Empty)
                    {
                        ProductInfo.ShowAPIMessage("Password is Required.");
                        return false;
                    }
                }
            }
            else if (this.CurrentStep == 1 && this.FileStepOffset == 1)
            {
                // Both conditions must hold: with FileStepOffset 0, step 1 is the password page
                // and is handled by the branch above.
                if (this.ucFilesFolders.dgFiles.Rows.Count == 0)
                {
                    ProductInfo.ShowAPIMessage("Files or Folders are Required.");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Next
        /// </summary>
        private void btnContinue_Click(object sender, EventArgs e)
        {
            if (validSteps() == false)
            {
                return;
            }

            // Leaving the Input page with "open project" opens that project as File > Open does.
            if (this.CurrentStep == 0 && this.ucInput.rdOpenProject.Checked == true)
            {
                OpenProject(this.ucInput.txtProject.Text);
                return;
            }

            this.CurrentStep = this.CurrentStep + 1;

            // Leaving step 0 decides whether the file step exists. It is inserted at index 1 for
            // the open-project or new-ZIP choice and removed for any other choice, and StepCount
            // is adjusted to match. For example, choosing new ZIP on a list of 8 gives 9 entries
            // and moves Password to index 2.
            if (this.CurrentStep == 1)
            {
                if (this.lstMain.Items[1].ToString() != Localizer.GetLocalizedString("MnuFile"))
                {
                    if (this.ucInput.rdOpenProject.Checked == true || this.ucInput.rdCreateNewZIP.Checked == true)
                    {
                        lstMain.Items.Insert(1, Localizer.GetLocalizedString("MnuFile"));
                        StepCount += 1;
                    }
                }
                else
                {
                    if (this.ucInput.rdCreateNewZIP.Checked == false && this.ucInput.rdOpenProject.Checked == false)
                    {
                        lstMain.Items.RemoveAt(1);
                        StepCount -= 1;
                    }
                }
            }

            // Stops Next on the last index from running past the end of the list.
            if (this.CurrentStep >= this.lstMain.Items.Count)
            {
                this.CurrentStep -= 1;
            }

            this.UpdatePanels();
        }

        /// <summary>
        /// Menu Changed
        /// </summary>
        private void lstMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores selection changes made by code.
            if (this.IsSelecting == true)
            {
                return;
            }

            // On a failed check the selection is put back to CurrentStep, with IsSelecting raised
            // so this handler does not run again for that change.
            if (validSteps() == false)
            {
                this.IsSelecting = true;
                this.lstMain.SelectedIndex = this.CurrentStep;
                this.IsSelecting = false;
                return;
            }

            // A click can jump any number of steps; only the page being left is checked.
            this.CurrentStep = lstMain.SelectedIndex;
            this.UpdatePanels();
        }

        /// <summary>
        /// The package is built when the user reaches the finish step, not when Finish is pressed.
        /// If the save dialog is cancelled or the build fails, the wizard steps back one.
        /// </summary>
        private void SavePackage()
        {

            SaveFileDialog sfd = new SaveFileDialog();
            // The package is saved as an .exe.
            sfd.Filter = "Program|*.exe";
            
            if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
               OutputFilepath = sfd.FileName;

               // The finish page is added directly here because UpdatePanels reaches this method
               // without adding a page of its own. A failed build steps back as a cancel does.
               if (PackageBuilder.BuildPackage(sfd.FileName))
               {
                  this.FMain.Controls.Add(this.ucFinish);
                  return;
               }
            }

            // On cancel or failure, moving back one step and calling UpdatePanels shows that
            // step's page, so the finish entry is not left selected with no page shown.
            this.CurrentStep = this.CurrentStep - 1;
            this.UpdatePanels();
        }

        /// <summary>
        /// Finish
        /// </summary>
        private void btnFinish_Click(object sender, EventArgs e)
        {
            // IsFinishing is set from the start of a test run until the wizard is reset, so a
            // second click in that time does nothing.
            if (this.IsFinishing == true)
            {
                return;
            }

            this.IsFinishing = false;
            // A test run starts the built file at OutputFilepath if it still exists.
            if (this.ucFinish.chkTestOutput.Checked == true)
            {
                this.IsFinishing = true;
                if (File.Exists(OutputFilepath))
                {
                    Process.Start(OutputFilepath);
                }
                else
                {
                    ProductInfo.ShowAPIMessage("Output File not Found.");
                }
            }

            // Create-new resets the wizard through frmMain_Load and keeps the application open;
            // otherwise the application exits, even after a test run.
            if (this.ucFinish.chkCreateNew.Checked == true)
            {
                this.IsFinishing = false;
                frmMain_Load(null, null);
                return;
            }

            Application.Exit();
        }
    }
}
