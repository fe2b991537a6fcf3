using System;
using System.IO;
using System.Windows.Forms;
using Ionic.Zip;

namespace Support
{
    /// <summary>
    /// Writes the self-extracting package from the pages of the frmMain singleton. DotNetZip
    /// builds the extractor; settings it has no place for stay in the project file only.
    /// </summary>
    internal static class PackageBuilder
    {
        /// <summary>
        /// Returns false, after telling the user why, when a listed file or the ZIP cannot be
        /// read or the package cannot be written.
        /// </summary>
        public static bool BuildPackage(string path)
        {
            ZIPSelfExtractorMaker.frmMain main = ZIPSelfExtractorMaker.frmMain.Instance;
            ZIPSelfExtractorMaker.frmProgressMarguee progress = new ZIPSelfExtractorMaker.frmProgressMarguee();
            progress.Show();
            Application.DoEvents();
            try
            {
                using (ZipFile zip = main.ucInput.rdOpenZIP.Checked ? ZipFile.Read(main.ucInput.txtZIPFile.Text) : new ZipFile())
                {
                    if (main.ucInput.rdOpenZIP.Checked == false)
                    {
                        foreach (DataGridViewRow row in main.ucFilesFolders.dgFiles.Rows)
                        {
                            // A folder goes in with all its contents under its own name, a file
                            // at the root.
                            string item = row.Cells[StringResources.GetString(13278)].Value.ToString();
                            zip.AddItem(item, Directory.Exists(item) ? Path.GetFileName(item) : "");
                        }
                    }
                    if (main.ucPassword.chkAskForPassword.Checked == true)
                    {
                        // Set on each entry, because the ZipFile's own settings do not reach
                        // entries read from an existing ZIP. A password alone gives DotNetZip's
                        // default algorithm; "encrypt" chooses another.
                        foreach (ZipEntry entry in zip)
                        {
                            entry.Password = main.ucPassword.txtPassword.Text;
                            if (main.ucPassword.chkEncrypt.Checked == true)
                            {
                                entry.Encryption = (EncryptionAlgorithm)Enum.Parse(typeof(EncryptionAlgorithm), main.ucPassword.cmbEncryptionAlgorithm.SelectedItem.ToString());
                            }
                        }
                    }
                    // The extractor shows the archive comment before it extracts.
                    zip.Comment = main.ucDesign.txtMessageBefore.Text;

                    SelfExtractorSaveOptions options = new SelfExtractorSaveOptions();
                    options.Flavor = SelfExtractorFlavor.WinFormsApplication;
                    options.SfxExeWindowTitle = main.ucDesign.txtWindowTitle.Text;
                    options.IconFile = main.ucDesign.picIcon.Tag != null ? main.ucDesign.picIcon.Tag.ToString() : null;
                    // An empty folder would make the extractor write beside itself and drop the
                    // root entries; null lets it offer its own default.
                    options.DefaultExtractDirectory = main.ucUnzipDirectory.txtUnzipDirectory.Text.Trim() != string.Empty ? main.ucUnzipDirectory.txtUnzipDirectory.Text : null;
                    options.Quiet = main.ucPassword.chkShowExtractorGUI.Checked == false;
                    // Only the first command after extraction has a place in the extractor.
                    ZIPSelfExtractorMaker.ucCommand command = main.ucExecuteCommand.fplCommandsAfter.Controls[0] as ZIPSelfExtractorMaker.ucCommand;
                    if (command.txtFilename.Text.Trim() != string.Empty)
                    {
                        options.PostExtractCommandLine = "\"" + command.txtFilename.Text + "\" " + command.txtArguments.Text;
                    }
                    zip.SaveSelfExtractor(path, options);
                }
                return true;
            }
            catch (Exception ex)
            {
                ProductInfo.ShowWarning(ex.Message);
                return false;
            }
            finally
            {
                progress.Close();
            }
        }
    }
}
