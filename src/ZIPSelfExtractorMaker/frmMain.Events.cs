/*
 * Handles the menu bar and the saving and restoring of window placement for the wizard form. File
 * > New and Open both reset the wizard through frmMain_Load. Open then loads a .zseform project
 * through ProjectXml and advances one step, while Save writes the project with values taken from
 * the password page. The Language menu is built once from frmLanguage's parallel lists; picking an
 * entry stores its code, saves settings and exits, so the new language takes effect on the next
 * start. Window size and position are restored from Settings on load and written back when the
 * form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZIPSelfExtractorMaker.Properties;
using System.Diagnostics;
using System.IO;
using System.Web;
using Support;

namespace ZIPSelfExtractorMaker
{
    /// <summary>
    /// frmMain
    /// </summary>
    public partial class frmMain
    {
        #region Menu

        /// <summary>
        /// File > New
        /// </summary>
        private void tsmNew_Click(object sender, EventArgs e)
        {
            // Passing nulls works because frmMain_Load ignores its arguments; it rebuilds the step
            // list and replaces every page control with a new one.
            frmMain_Load(null, null);
        }

        /// <summary>
        /// File > Open
        /// </summary>
        private void tsmOpen_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            openFileDialog1.Filter = "Form Files|*.zseform";

            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                OpenProject(openFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Opens a project file, for File > Open and for the Input page's "open project" choice.
        /// </summary>
        private void OpenProject(string fileName)
        {
            // Resets first, so no step list or page values from the current session remain when
            // the project is loaded.
            frmMain_Load(null, null);

            ProjectXml.LoadProject(fileName);

            // Moves on from step 0 the same way the Next button does, including the validation and
            // the insertion of the file step at index 1.
            this.btnContinue_Click(null, null);
        }

        /// <summary>
        /// File > Save
        /// </summary>
        private void tsmSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Form Files|*.zseform";

            if (saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string sSalt    = "<ENCRYPTION_SALT>";

                // Joining the salt with a new GUID gives a different key on every save; the key is
                // stored only in encrypted form, and only when the encrypt box is checked.
                string sKey     = sSalt + Guid.NewGuid().ToString();
                // When the matching box is unchecked, SaveProject receives an empty string for
                // that value.
                string sEncrypt = "";
                if (Instance.ucPassword.chkEncrypt.Checked == true)
                {
                    sEncrypt = PasswordEncryptor.Encrypt(sKey, sSalt);
                }

                string sPasswordEncrypted = "";
                if (Instance.ucPassword.chkAskForPassword.Checked == true)
                {
                    // The password is encrypted exactly as typed; the Trim in validSteps is used
                    // only to test whether it is blank.
                    sPasswordEncrypted = PasswordEncryptor.Encrypt(Instance.ucPassword.txtPassword.Text, sSalt);
                }                

                ProjectXml.SaveProject(saveFileDialog.FileName, sEncrypt, sPasswordEncrypted);
            }
        }


        /// <summary>
        /// File > Exit
        /// </summary>
        private void tsmExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Help
        /// </summary>
        private void youtubeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start(DeveloperInfo.URLYouTube);
        }
        private void facebookToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The product link is URL-encoded because it is appended to another address.
            Process.Start(DeveloperInfo.URLFaceBook + HttpUtility.UrlEncode(ProductInfo.uzipMakerLink));
        }

        private void twitterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start(DeveloperInfo.URLTweeter);
        }

        private void websiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start(DeveloperInfo.URLMyWebsite);
        }

        /// <summary>
        /// Help
        /// </summary>
        private void helpWebSiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start(ProductInfo.URLHelp);
        }

        /// <summary>
        /// Help
        /// </summary>
        private void videoTutorialsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start(@"https://videos.zipselfextractor.example/playlist");
        }

        /// <summary>
        /// Help > About
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (frmAbout frm = new frmAbout())
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Reports
        /// </summary>
        private void reportAnIssueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start(@"https://support.zipselfextractor.example/tickets/new/");
        }

        /// <summary>
        /// Check for Updates
        /// </summary>
        private void autoUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpdateHelper.CheckVersion(false);
        }

        #endregion

        #region Language Menu

        /// <summary>
        /// Language Menu Create
        /// </summary>
        private void SetLanguageMenu()
        {
            // LangCodes, LangDesc and LangImg are read at the same index, so all three lists must
            // have the same length and order.
            for (int iLoop = 0; iLoop < frmLanguage.LangCodes.Count; iLoop++)
            {
                ToolStripMenuItem tmp = new ToolStripMenuItem();
                tmp.Text  = frmLanguage.LangDesc[iLoop];
                tmp.Tag   = frmLanguage.LangCodes[iLoop];
                tmp.Image = frmLanguage.LangImg[iLoop];

                // The entry matching the saved language starts checked.
                if (Settings.Default.Language == frmLanguage.LangCodes[iLoop])
                {
                    tmp.Checked = true;
                }
                tmp.Click += new System.EventHandler(this.LanguageClick);

                // Indexes 0 to 24 go into the first submenu and the rest into the second; with 30
                // languages, indexes 25 to 29 land in tsmLanguage3.
                if (iLoop < 25)
                {
                    tsmLanguage2.DropDownItems.Add(tmp);
                }
                else 
                { 
                    tsmLanguage3.DropDownItems.Add(tmp);
                }
            }
        }

        /// <summary>
        /// Language Menu Change Language
        /// </summary>
        private void LanguageClick(object sender, EventArgs e)
        {
            ToolStripMenuItem ddRow = (ToolStripMenuItem)sender;

            // Tag holds the language code set in SetLanguageMenu.
            string sLanguage = ddRow.Tag.ToString();
            ChangeLanguage(sLanguage);

            // Both submenus are walked because the clicked item can sit in either one, and every
            // other item must lose its check.
            for (int iLoop = 0; iLoop < tsmLanguage2.DropDownItems.Count; iLoop++)
            {
                ToolStripMenuItem tmp = (ToolStripMenuItem)tsmLanguage2.DropDownItems[iLoop];
                if (tmp == ddRow)
                {
                    tmp.Checked = true;
                }
                else
                {
                    tmp.Checked = false;
                }
            }            
            for (int iLoop = 0; iLoop < tsmLanguage3.DropDownItems.Count; iLoop++)
            {
                ToolStripMenuItem tmp = (ToolStripMenuItem)tsmLanguage3.DropDownItems[iLoop];
                if (tmp == ddRow)
                {
                    tmp.Checked = true;
                }
                else
                {
                    tmp.Checked = false;
                }
            }
        }

        /// <summary>
        /// Language Menu
        /// </summary>
        private void ChangeLanguage(string Language)
        {
            try
            {
                // The finally block clears IsChangingLanguage even if a step throws.
                IsChangingLanguage = true;
                Settings.Default.Language = Language;
                frmLanguage.SetLanguage();
                // Settings are saved before the restart message and Application.Exit so the choice
                // is still there when the application starts again.
                Settings.Default.Save();
                ProductInfo.ShowAPIMessage("Please Restart Application");
                Application.Exit();
            }
            finally
            {
                IsChangingLanguage = false;
            }
        }

        #endregion

        #region Screen Resize Control

        private void LoadScreenSize()
        {
            if (Settings.Default.Maximized == true)
            {
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                // A value of -1 in a stored setting means nothing was saved; with no saved width
                // the window is centred at its designed size.
                if (Settings.Default.Width == -1)
                {
                    CenterToScreen();
                }
                else
                {
                    Width = Settings.Default.Width;
                    if (Settings.Default.Height != -1)
                    {
                        Height = Settings.Default.Height;
                    }
                    if (Settings.Default.Left != -1)
                    {
                        Left = Settings.Default.Left;
                    }

                    if (Settings.Default.Top != -1)
                    {
                        Top = Settings.Default.Top;
                    }

                    // Restored sizes are raised to at least 300 by 300, and Left and Top are
                    // clamped at 0 so a window saved beyond the top or left edge comes back into
                    // view; for example, Left -20 becomes 0.
                    if (Width < 300)
                    {
                        Width = 300;
                    }
                    if (Height < 300)
                    {
                        Height = 300;
                    }

                    if (Left < 0)
                    {
                        Left = 0;
                    }

                    if (Top < 0)
                    {
                        Top = 0;
                    }
                }
            }
        }

        /// <summary>
        /// The bounds are stored even when the window is maximized; LoadScreenSize then restores
        /// only the maximized state and ignores them.
        /// </summary>
        private void SaveScreenSize()
        {
            Settings.Default.Maximized = WindowState == FormWindowState.Maximized;
            Settings.Default.Left = Left;
            Settings.Default.Top = Top;
            Settings.Default.Width = Width;
            Settings.Default.Height = Height;

            Settings.Default.Save();
        }

        private void frmMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Runs whenever FormClosing is raised, including when the application exits through
            // Application.Exit from the menus or buttons.
            SaveScreenSize();

            Settings.Default.Save();
        }

        #endregion

    }
}
