/*
 * Saves the extractor builder's settings to an XML file and loads them back, reading and writing
 * the controls reached through frmMain.Instance. Save walks the password, design, unzip-directory,
 * command, shortcut, file-list, input and localization controls in a fixed order and writes one
 * element per setting under a Project root. Load reads the same element names and refills those
 * controls, creating new command, shortcut and per-language controls as it goes. Language entry 0
 * uses the main design, command and shortcut controls, while entry i above 0 pairs with item i-1
 * of lstDesign, lstExecuteCommand and lstShortcuts. Booleans are stored as bool.ToString text and
 * read back by exact comparison with bool.TrueString.
 */
using System;
using System.Xml;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace ZIPSelfExtractorMaker
{
    /// <summary>
    /// Holds only static methods and no fields; the only state they touch is the controls reached
    /// through the frmMain.Instance singleton.
    /// </summary>
    class Project
    {
        /// <summary>
        /// Builds the whole document in memory and writes the file in a single call at the end, so
        /// an exception thrown while reading a control leaves any existing file at filepath
        /// untouched. The three string parameters are written verbatim into EncryptionPassword,
        /// Password and ZipDates, so they must already be in their stored form. Besides producing
        /// the file, Save edits text boxes in place by dropping a trailing backslash. When it
        /// completes it returns true; failures reach the caller as exceptions.
        /// </summary>
        public static bool Save(string filepath, string encpwdnewenc, string pwdencrypted, string zipdates )
        {
            XmlDocument doc = new XmlDocument();
            // Nothing is written before this root element, so Load can reach it as doc.FirstChild.
            XmlNode root = doc.CreateElement("Project");
            doc.AppendChild(root);

            XmlNode node = doc.CreateElement("Encrypted");
            // Checkbox states are stored as bool.ToString text, "True" or "False", which Load
            // compares case-sensitively against bool.TrueString.
            node.InnerText = frmMain.Instance.ucPassword.chkEncrypt.Checked.ToString();
            root.AppendChild(node);

            node = doc.CreateElement("EncryptionAlgorithm");
            // Stored as the combo box index rather than its text, so the meaning of a saved number
            // depends on the order of the algorithm list. An empty selection saves -1. Load runs
            // the value through int.Parse and assigns it back to SelectedIndex.
            node.InnerText = frmMain.Instance.ucPassword.cmbEncryptionAlgorithm.SelectedIndex.ToString();
            root.AppendChild(node);

            node = doc.CreateElement("EncryptionPassword");
            // Written exactly as the caller passes it; Save neither encrypts nor checks this
            // value.
            node.InnerText = encpwdnewenc;
            root.AppendChild(node);

            node = doc.CreateElement("AskForPassword");
            node.InnerText = frmMain.Instance.ucPassword.chkAskForPassword.Checked.ToString();
            root.AppendChild(node);

            node = doc.CreateElement("Password");
            // The caller supplies the password already encrypted. Load reverses it with
            // EncryptHelper.DecryptString, and an empty element loads as an empty password box.
            node.InnerText = pwdencrypted;
            root.AppendChild(node);

            node = doc.CreateElement("RunWithAdminRights");
            node.InnerText = frmMain.Instance.ucPassword.chkRunAdmin.Checked.ToString();
            root.AppendChild(node);

            node = doc.CreateElement("ShowExtractorGUI");
            node.InnerText = frmMain.Instance.ucDesign.chkShowExtractorGUI.Checked.ToString();
            root.AppendChild(node);

            node = doc.CreateElement("ShowProgressForm");
            node.InnerText = frmMain.Instance.ucDesign.chkShowProgressWindow.Checked.ToString();
            root.AppendChild(node);

            node = doc.CreateElement("ShowOperationCompletedMessage");
            node.InnerText = frmMain.Instance.ucDesign.chkShowOperationCompletedMessage.Checked.ToString();
            root.AppendChild(node);

            node = doc.CreateElement("ZipDates");
            // Stored as the caller's string with no parsing or formatting here.
            node.InnerText = zipdates;
            root.AppendChild(node);


            // Drops exactly one trailing backslash and writes the result back into the text box,
            // so saving also changes what the user sees. For example, C:\Out\ becomes C:\Out, and
            // C:\Out\\ loses only its last backslash.
            if (frmMain.Instance.ucUnzipDirectory.txtUnzipDirectory.Text.EndsWith("\\"))
                frmMain.Instance.ucUnzipDirectory.txtUnzipDirectory.Text = frmMain.Instance.ucUnzipDirectory.txtUnzipDirectory.Text.Substring(0, frmMain.Instance.ucUnzipDirectory.txtUnzipDirectory.Text.Length-1);
            node = doc.CreateElement("UnzipDirectory");
            node.InnerText = frmMain.Instance.ucUnzipDirectory.txtUnzipDirectory.Text;
            root.AppendChild(node);

            node = doc.CreateElement("BrowseDirectory");
            node.InnerText = frmMain.Instance.ucUnzipDirectory.chkBrowseDirectory.Checked.ToString();
            root.AppendChild(node);

            node = doc.CreateElement("DeleteUnzipDirectory");
            node.InnerText = frmMain.Instance.ucUnzipDirectory.chkDeleteUnzipDirectory.Checked.ToString();
            root.AppendChild(node);

            node = doc.CreateElement("UnzipAutomatically");
            node.InnerText = frmMain.Instance.ucUnzipDirectory.chkUnzipAutomatically.Checked.ToString();
            root.AppendChild(node);

            // Only rows with a non-blank file name are saved; a row whose name is empty or only
            // spaces is dropped and never reaches Load. Saved rows keep their panel order, which
            // is the order Load re-adds them in.
            XmlNode node2 = doc.CreateElement("CommandsBefore");
            for(int i = 0; i < frmMain.Instance.ucExecuteCommand.fplCommandsBefore.Controls.Count; i++){
                // Every control in this panel is expected to be a ucCommand; the as-cast yields
                // null for any other type.
                ucCommand uccmd = frmMain.Instance.ucExecuteCommand.fplCommandsBefore.Controls[i] as ucCommand;
                if (uccmd.txtFilename.Text.Trim() != String.Empty)
                {
                    node = doc.CreateElement("Command");

                    XmlAttribute attr = doc.CreateAttribute("Filename");
                    // Attribute values are assigned as raw text; the XML writer escapes them.
                    attr.Value = uccmd.txtFilename.Text;
                    // The order of the attributes has no effect, because Load looks each one up by
                    // name.
                    node.Attributes.Append(attr);

                    attr = doc.CreateAttribute("Arguments");
                    attr.Value = uccmd.txtArguments.Text;
                    node.Attributes.Append(attr);

                    attr = doc.CreateAttribute("HideWindow");
                    attr.Value = uccmd.chkHideWindow.Checked.ToString();
                    node.Attributes.Append(attr);

                    attr = doc.CreateAttribute("WaitForExit");
                    attr.Value = uccmd.chkWaitForExit.Checked.ToString();
                    node.Attributes.Append(attr);

                    node2.AppendChild(node);
                }
            }
            root.AppendChild(node2);

            // Applies the same row filter and attribute set as CommandsBefore, taken from the
            // after-extraction panel.
            XmlNode node3 = doc.CreateElement("CommandsAfter");
            for (int i = 0; i < frmMain.Instance.ucExecuteCommand.fplCommandsAfter.Controls.Count; i++)
            {
                ucCommand uccmd = frmMain.Instance.ucExecuteCommand.fplCommandsAfter.Controls[i] as ucCommand;
                if (uccmd.txtFilename.Text.Trim() != String.Empty)
                {
                    node = doc.CreateElement("Command");

                    XmlAttribute attr = doc.CreateAttribute("Filename");
                    attr.Value = uccmd.txtFilename.Text;
                    node.Attributes.Append(attr);

                    attr = doc.CreateAttribute("Arguments");
                    attr.Value = uccmd.txtArguments.Text;
                    node.Attributes.Append(attr);

                    attr = doc.CreateAttribute("HideWindow");
                    attr.Value = uccmd.chkHideWindow.Checked.ToString();
                    node.Attributes.Append(attr);

                    attr = doc.CreateAttribute("WaitForExit");
                    attr.Value = uccmd.chkWaitForExit.Checked.ToString();
                    node.Attributes.Append(attr);

                    node3.AppendChild(node);
                }
            }
            root.AppendChild(node3);


            // Shortcut rows are read from the shortcut control's fplCommandsBefore panel, the same
            // panel Load refills.
            XmlNode node5 = doc.CreateElement("Shortcuts");
            for (int i = 0; i < frmMain.Instance.ucShortcuts.fplCommandsBefore.Controls.Count; i++)
            {
                ucShortcut uccmd = frmMain.Instance.ucShortcuts.fplCommandsBefore.Controls[i] as ucShortcut;
                // A row is kept if it is a file shortcut with a non-blank target path, or a URL
                // shortcut with a non-empty URL. The URL test does not trim, so a URL of one space
                // passes, while a file shortcut whose target is all spaces is skipped. A row with
                // neither radio button checked is not saved.
                if ((uccmd.rdFileShortcut.Checked && uccmd.txtTargetPath.Text.Trim() != String.Empty) || (uccmd.rdURLShortcut.Checked && uccmd.txtURL.Text != "")) { 
                    node = doc.CreateElement("Shortcut");

                    XmlAttribute attr = doc.CreateAttribute("FileShortcut");
                    // Records which kind of shortcut was selected; Load restores only
                    // rdFileShortcut from this value.
                    attr.Value = uccmd.rdFileShortcut.Checked.ToString();
                    node.Attributes.Append(attr);

                    // Every text attribute is written for both shortcut kinds, including those the
                    // chosen kind does not use.
                    attr = doc.CreateAttribute("TargetPath");
                    attr.Value = uccmd.txtTargetPath.Text;
                    node.Attributes.Append(attr);

                    // Trims the working directory's trailing backslash inside the text box itself,
                    // in the same way as the unzip directory.
                    if (uccmd.txtWorkingDir.Text.EndsWith("\\"))
                        uccmd.txtWorkingDir.Text = uccmd.txtWorkingDir.Text.Substring(0, uccmd.txtWorkingDir.Text.Length-1);

                    attr = doc.CreateAttribute("WorkingDirectory");
                    attr.Value = uccmd.txtWorkingDir.Text;
                    node.Attributes.Append(attr);

                    attr = doc.CreateAttribute("Arguments");
                    attr.Value = uccmd.txtArguments.Text;
                    node.Attributes.Append(attr);

                    attr = doc.CreateAttribute("Filename");
                    attr.Value = uccmd.txtFilename.Text;
                    node.Attributes.Append(attr);

                    attr = doc.CreateAttribute("Description");
                    attr.Value = uccmd.txtDescription.Text;
                    node.Attributes.Append(attr);

                    attr = doc.CreateAttribute("IconLocation");
                    attr.Value = uccmd.txtIconLocation.Text;
                    node.Attributes.Append(attr);

                    attr = doc.CreateAttribute("URL");
                    attr.Value = uccmd.txtURL.Text;
                    node.Attributes.Append(attr);

                    attr = doc.CreateAttribute("HotKey");
                    attr.Value = uccmd.txtHotKey.Text;
                    node.Attributes.Append(attr);

                    node5.AppendChild(node);
                }
            }
            root.AppendChild(node5);
            


            // Each grid row's colFullFilePath cell becomes one FileFolder element, so every row
            // must have a value in that cell. The path is not checked for existence here; Load
            // checks it.
            XmlNode node4 = doc.CreateElement("FilesFolders");
            for (int i = 0; i < frmMain.Instance.ucFilesFolders.dgFiles.Rows.Count; i++) {
                XmlNode subn = doc.CreateElement("FileFolder");
                subn.InnerText = frmMain.Instance.ucFilesFolders.dgFiles.Rows[i].Cells["colFullFilePath"].Value.ToString();
                node4.AppendChild(subn);
            }
            root.AppendChild(node4);


            // True when the input page is set to open an existing ZIP. ExistingZip always holds
            // the combo box text, whichever mode is chosen.
            node = doc.CreateElement("UseExistingZip");
            node.InnerText = frmMain.Instance.ucInput.rdOpenZIP.Checked.ToString();
            root.AppendChild(node);

            node = doc.CreateElement("ExistingZip");
            node.InnerText = frmMain.Instance.ucInput.cmbZIPFile.Text;
            root.AppendChild(node);

            node = doc.CreateElement("WindowTitle");
            node.InnerText = frmMain.Instance.ucDesign.txtWindowTitle.Text;
            root.AppendChild(node);

            node = doc.CreateElement("MessageBefore");
            node.InnerText = frmMain.Instance.ucDesign.txtMessageBefore.Text;
            root.AppendChild(node);

            node = doc.CreateElement("MessageAfter");
            node.InnerText = frmMain.Instance.ucDesign.txtMessageAfter.Text;
            root.AppendChild(node);

            node = doc.CreateElement("AboutText");
            node.InnerText = frmMain.Instance.ucDesign.txtAbout.Text;
            root.AppendChild(node);

            node = doc.CreateElement("BrandingText");
            node.InnerText = frmMain.Instance.ucDesign.txtBrandingText.Text;
            root.AppendChild(node);

            node = doc.CreateElement("UnzipButtonText");
            node.InnerText = frmMain.Instance.ucDesign.txtUnzipButton.Text;
            root.AppendChild(node);

            node = doc.CreateElement("PromptType");
            // Collapses the radio buttons to a code: OK gives 0, Yes/No gives 1, OK/Cancel gives
            // 2. If none is checked, the code falls back to 0, the same as OK. Load maps 0, 1 and
            // 2 back and leaves the buttons unchanged for any other value.
            node.InnerText = frmMain.Instance.ucDesign.rdOK.Checked ? "0" : (frmMain.Instance.ucDesign.rdYesNo.Checked ? "1" : (frmMain.Instance.ucDesign.rdOKCancel.Checked ? "2" : "0"));
            root.AppendChild(node);

            node = doc.CreateElement("HeaderImage");
            // Only the picture box Tag, a path, is saved, not the image itself. A null Tag becomes
            // an empty string, which Load treats as no image.
            node.InnerText = frmMain.Instance.ucDesign.picImage.Tag != null ? frmMain.Instance.ucDesign.picImage.Tag.ToString() : "";
            root.AppendChild(node);

            node = doc.CreateElement("Icon");
            node.InnerText = frmMain.Instance.ucDesign.picIcon.Tag != null ? frmMain.Instance.ucDesign.picIcon.Tag.ToString() : "";
            root.AppendChild(node);

            node = doc.CreateElement("AutoSelectLanguage");
            node.InnerText = frmMain.Instance.ucLocalization.chkAutoSelectLang.Checked.ToString();
            root.AppendChild(node);

            // node4 is reused for the Languages element; the FilesFolders element it held is
            // already attached to root, so that element is unaffected.
            node4 = doc.CreateElement("Languages");
            for (int i = 0; i < frmMain.Instance.ucLocalization.lstLang.Items.Count; i++)
            {
                XmlNode n = doc.CreateElement("Language");

                XmlAttribute attr = doc.CreateAttribute("Description");
                // The list item's ToString text becomes the description. Load adds these strings
                // back in file order, so the list position is the language index.
                attr.Value = frmMain.Instance.ucLocalization.lstLang.Items[i].ToString();
                n.Attributes.Append(attr);

                node4.AppendChild(n);

                //1 et plus
                if (i != 0)
                {
                    // Language 0 is described by the main controls saved above, so only later
                    // entries get their own child elements. Entry i reads item i-1; with three
                    // languages, entries 1 and 2 read list items 0 and 1. lstDesign,
                    // lstExecuteCommand and lstShortcuts must each hold at least Items.Count-1
                    // entries, or the indexer throws.
                    ucDesign UCD = frmMain.Instance.lstDesign[i - 1];

                    node = doc.CreateElement("WindowTitle");
                    node.InnerText = UCD.txtWindowTitle.Text;
                    n.AppendChild(node);

                    node = doc.CreateElement("MessageBefore");
                    node.InnerText = UCD.txtMessageBefore.Text;
                    n.AppendChild(node);

                    node = doc.CreateElement("MessageAfter");
                    node.InnerText = UCD.txtMessageAfter.Text;
                    n.AppendChild(node);

                    node = doc.CreateElement("AboutText");
                    node.InnerText = UCD.txtAbout.Text;
                    n.AppendChild(node);

                    node = doc.CreateElement("BrandingText");
                    node.InnerText = UCD.txtBrandingText.Text;
                    n.AppendChild(node);

                    node = doc.CreateElement("UnzipButtonText");
                    node.InnerText = UCD.txtUnzipButton.Text;
                    n.AppendChild(node);

                    node = doc.CreateElement("HeaderImage");
                    node.InnerText = UCD.picImage.Tag != null ? UCD.picImage.Tag.ToString() : "";
                    n.AppendChild(node);

                    node = doc.CreateElement("Icon");
                    node.InnerText = UCD.picIcon.Tag != null ? UCD.picIcon.Tag.ToString() : "";
                    n.AppendChild(node);

                    node = doc.CreateElement("PromptType");
                    // Uses the same code mapping as the main PromptType, including the fallback to
                    // 0.
                    node.InnerText = UCD.rdOK.Checked ? "0" : (UCD.rdYesNo.Checked ? "1" : (UCD.rdOKCancel.Checked ? "2" : "0"));
                    n.AppendChild(node);

                    XmlNode node6 = doc.CreateElement("CommandsBefore");
                    // lstExecuteCommand is indexed the same way as lstDesign, so the two lists
                    // must stay paired by position.
                    ucExecuteCommand execCmd = frmMain.Instance.lstExecuteCommand[i - 1];
                    for (int j = 0; j < execCmd.fplCommandsBefore.Controls.Count; j++)
                    {
                        ucCommand uccmd = execCmd.fplCommandsBefore.Controls[j] as ucCommand;
                        if (uccmd.txtFilename.Text.Trim() != String.Empty)
                        {
                            node = doc.CreateElement("Command");

                            XmlAttribute attr0 = doc.CreateAttribute("Filename");
                            attr0.Value = uccmd.txtFilename.Text;
                            node.Attributes.Append(attr0);

                            attr0 = doc.CreateAttribute("Arguments");
                            attr0.Value = uccmd.txtArguments.Text;
                            node.Attributes.Append(attr0);

                            attr0 = doc.CreateAttribute("HideWindow");
                            attr0.Value = uccmd.chkHideWindow.Checked.ToString();
                            node.Attributes.Append(attr0);

                            attr0 = doc.CreateAttribute("WaitForExit");
                            attr0.Value = uccmd.chkWaitForExit.Checked.ToString();
                            node.Attributes.Append(attr0);

                            node6.AppendChild(node);
                        }
                    }
                    n.AppendChild(node6);

                    XmlNode node7 = doc.CreateElement("CommandsAfter");
                    for (int j = 0; j < execCmd.fplCommandsAfter.Controls.Count; j++)
                    {
                        ucCommand uccmd = execCmd.fplCommandsAfter.Controls[j] as ucCommand;
                        if (uccmd.txtFilename.Text.Trim() != String.Empty)
                        {
                            // node6 is reused for the current Command element; the CommandsBefore
                            // element it held is already appended to n, so reusing the variable
                            // does not disturb it.
                            node6 = doc.CreateElement("Command");

                            XmlAttribute attr0 = doc.CreateAttribute("Filename");
                            attr0.Value = uccmd.txtFilename.Text;
                            node6.Attributes.Append(attr0);

                            attr0 = doc.CreateAttribute("Arguments");
                            attr0.Value = uccmd.txtArguments.Text;
                            node6.Attributes.Append(attr0);

                            attr0 = doc.CreateAttribute("HideWindow");
                            attr0.Value = uccmd.chkHideWindow.Checked.ToString();
                            node6.Attributes.Append(attr0);

                            attr0 = doc.CreateAttribute("WaitForExit");
                            attr0.Value = uccmd.chkWaitForExit.Checked.ToString();
                            node6.Attributes.Append(attr0);

                            node7.AppendChild(node6);
                        }
                    }
                    n.AppendChild(node7);
                    
                    XmlNode node8 = doc.CreateElement("Shortcuts");
                    // Per-language shortcuts are read from the language's own entry in lstShortcuts.
                    ucShortcuts shortcutsLang = frmMain.Instance.lstShortcuts[i - 1];
                    for (int j = 0; j < shortcutsLang.fplCommandsBefore.Controls.Count; j++)
                    {
                        ucShortcut uccmd = shortcutsLang.fplCommandsBefore.Controls[j] as ucShortcut;
                        // Keeps rows by the same rule as the main shortcuts, but writes only
                        // FileShortcut, TargetPath, Description, IconLocation, URL and HotKey for
                        // each language. Load reads back those same six attributes.
                        if ((uccmd.rdFileShortcut.Checked && uccmd.txtTargetPath.Text.Trim() != String.Empty) || (uccmd.rdURLShortcut.Checked && uccmd.txtURL.Text != ""))
                        {
                            node6 = doc.CreateElement("Shortcut");

                            XmlAttribute attr0 = doc.CreateAttribute("FileShortcut");
                            attr0.Value = uccmd.rdFileShortcut.Checked.ToString();
                            node6.Attributes.Append(attr0);

                            attr0 = doc.CreateAttribute("TargetPath");
                            attr0.Value = uccmd.txtTargetPath.Text;
                            node6.Attributes.Append(attr0);

                            attr0 = doc.CreateAttribute("Description");
                            attr0.Value = uccmd.txtDescription.Text;
                            node6.Attributes.Append(attr0);

                            attr0 = doc.CreateAttribute("IconLocation");
                            attr0.Value = uccmd.txtIconLocation.Text;
                            node6.Attributes.Append(attr0);

                            attr0 = doc.CreateAttribute("URL");
                            attr0.Value = uccmd.txtURL.Text;
                            node6.Attributes.Append(attr0);

                            attr0 = doc.CreateAttribute("HotKey");
                            attr0.Value = uccmd.txtHotKey.Text;
                            node6.Attributes.Append(attr0);

                            node8.AppendChild(node6);
                        }
                    }
                    n.AppendChild(node8);
                }
            }
            // Languages is appended last, after every per-language child has been built.
            root.AppendChild(node4);
            // Writes UTF-8, the encoding Load's XmlDocument assumes when no XML declaration names
            // one.
            File.WriteAllText(filepath, doc.OuterXml, Encoding.UTF8);
            return true;
        }

        /// <summary>
        /// Reads a file written by Save and pushes each value into the matching control of
        /// frmMain.Instance. Every element and attribute it looks up must be present:
        /// SelectSingleNode and the attribute indexer return null for a missing name, and the
        /// following .InnerText or .Value then throws. Controls set before an exception keep their
        /// new values. Load returns false only in interactive mode when the file list names missing
        /// paths, after showing the error dialog; otherwise it returns true.
        /// </summary>
        public static bool Load(string filepath)
        {
            XmlDocument doc = new XmlDocument();
            // XmlDocument.Load throws XmlException for malformed XML and I/O exceptions for an
            // unreadable path; neither is caught here.
            doc.Load(filepath);
            // FirstChild is taken as the Project root, which holds for Save's output because Save
            // writes nothing before the root. Each ./Name query therefore finds a direct child of
            // the root.
            XmlNode node = doc.FirstChild.SelectSingleNode("./Encrypted");
            // Only the exact text "True" checks the box; "true", "1" or anything else unchecks it.
            frmMain.Instance.ucPassword.chkEncrypt.Checked = node.InnerText == bool.TrueString;

            node = doc.FirstChild.SelectSingleNode("./EncryptionAlgorithm");
            // int.Parse throws on non-numeric text, and the combo box rejects an index outside the
            // range from -1 to its item count minus one.
            frmMain.Instance.ucPassword.cmbEncryptionAlgorithm.SelectedIndex = int.Parse(node.InnerText);

            node = doc.FirstChild.SelectSingleNode("./AskForPassword");
            frmMain.Instance.ucPassword.chkAskForPassword.Checked = node.InnerText == bool.TrueString;

            node = doc.FirstChild.SelectSingleNode("./Password");
            // Clears the password box first, so an empty Password element leaves the box empty
            // instead of keeping a previous project's value.
            frmMain.Instance.ucPassword.txtPassword.Text = "";
            if (node.InnerText != String.Empty)
            {
                string strKeyCS = "PROJECT-PASSWORD-KEY-PLACEHOLDER";
                // Decrypts with the fixed key string in strKeyCS; the stored text decrypts
                // correctly only if it was encrypted with the same key.
                frmMain.Instance.ucPassword.txtPassword.Text = EncryptHelper.DecryptString(node.InnerText, strKeyCS);
            }

            node = doc.FirstChild.SelectSingleNode("./RunWithAdminRights");
            frmMain.Instance.ucPassword.chkRunAdmin.Checked = node.InnerText == bool.TrueString;

            node = doc.FirstChild.SelectSingleNode("./ShowExtractorGUI");
            frmMain.Instance.ucDesign.chkShowExtractorGUI.Checked = node.InnerText == bool.TrueString;

            node = doc.FirstChild.SelectSingleNode("./ShowProgressForm");
            frmMain.Instance.ucDesign.chkShowProgressWindow.Checked = node.InnerText == bool.TrueString;

            node = doc.FirstChild.SelectSingleNode("./ShowOperationCompletedMessage");
            frmMain.Instance.ucDesign.chkShowOperationCompletedMessage.Checked = node.InnerText == bool.TrueString;

            node = doc.FirstChild.SelectSingleNode("./UnzipDirectory");
            // Loaded as stored; a file written by Save already has the trailing backslash removed.
            frmMain.Instance.ucUnzipDirectory.txtUnzipDirectory.Text = node.InnerText;

            node = doc.FirstChild.SelectSingleNode("./UnzipAutomatically");
            frmMain.Instance.ucUnzipDirectory.chkUnzipAutomatically.Checked = node.InnerText == bool.TrueString;

            node = doc.FirstChild.SelectSingleNode("./DeleteUnzipDirectory");
            frmMain.Instance.ucUnzipDirectory.chkDeleteUnzipDirectory.Checked = node.InnerText == bool.TrueString;

            node = doc.FirstChild.SelectSingleNode("./BrowseDirectory");
            frmMain.Instance.ucUnzipDirectory.chkBrowseDirectory.Checked = node.InnerText == bool.TrueString;


            // Clears the panel before refilling, so loading replaces the current rows instead of
            // adding to them.
            frmMain.Instance.ucExecuteCommand.fplCommandsBefore.Controls.Clear();
            node = doc.FirstChild.SelectSingleNode("./CommandsBefore");
            XmlNodeList cmd = node.SelectNodes("./Command");
            // An empty saved list still calls the add-before handler once, directly with a null
            // sender and null arguments, in place of adding loaded rows.
            if (cmd.Count == 0)
            {
                frmMain.Instance.ucExecuteCommand.btnAddBefore_Click(null, null);
            }
            for (int i = 0; i < cmd.Count; i++)
            {
                // Each saved Command becomes a new ucCommand appended in file order, so the rows
                // appear in the order they were saved.
                ucCommand uccmd = new ucCommand();
                uccmd.txtFilename.Text = cmd[i].Attributes["Filename"].Value;
                uccmd.txtArguments.Text = cmd[i].Attributes["Arguments"].Value;
                uccmd.chkHideWindow.Checked = cmd[i].Attributes["HideWindow"].Value == bool.TrueString;
                uccmd.chkWaitForExit.Checked = cmd[i].Attributes["WaitForExit"].Value == bool.TrueString;
                frmMain.Instance.ucExecuteCommand.fplCommandsBefore.Controls.Add(uccmd);
            }



            // After-extraction commands go through the same clear, empty-list and rebuild steps as
            // the before list.
            frmMain.Instance.ucExecuteCommand.fplCommandsAfter.Controls.Clear();
            node = doc.FirstChild.SelectSingleNode("./CommandsAfter");
            cmd = node.SelectNodes("./Command");
            if (cmd.Count == 0)
            {
                frmMain.Instance.ucExecuteCommand.btnAddAfter_Click(null, null);
            }
            for (int i = 0; i < cmd.Count; i++)
            {
                ucCommand uccmd = new ucCommand();
                uccmd.txtFilename.Text = cmd[i].Attributes["Filename"].Value;
                uccmd.txtArguments.Text = cmd[i].Attributes["Arguments"].Value;
                uccmd.chkHideWindow.Checked = cmd[i].Attributes["HideWindow"].Value == bool.TrueString;
                uccmd.chkWaitForExit.Checked = cmd[i].Attributes["WaitForExit"].Value == bool.TrueString;
                frmMain.Instance.ucExecuteCommand.fplCommandsAfter.Controls.Add(uccmd);
            }




            // Shortcut rows are rebuilt in the same way. All nine attributes read below must exist
            // on every Shortcut element, which holds for the main shortcuts Save writes.
            frmMain.Instance.ucShortcuts.fplCommandsBefore.Controls.Clear();
            node = doc.FirstChild.SelectSingleNode("./Shortcuts");
            cmd = node.SelectNodes("./Shortcut");
            if (cmd.Count == 0)
            {
                frmMain.Instance.ucShortcuts.btnAddBefore_Click(null, null);
            }
            for (int i = 0; i < cmd.Count; i++)
            {
                ucShortcut uccmd = new ucShortcut();
                uccmd.rdFileShortcut.Checked = cmd[i].Attributes["FileShortcut"].Value == bool.TrueString;
                uccmd.txtDescription.Text = cmd[i].Attributes["Description"].Value;
                uccmd.txtHotKey.Text = cmd[i].Attributes["HotKey"].Value;
                uccmd.txtWorkingDir.Text = cmd[i].Attributes["WorkingDirectory"].Value;
                uccmd.txtArguments.Text = cmd[i].Attributes["Arguments"].Value;
                uccmd.txtIconLocation.Text = cmd[i].Attributes["IconLocation"].Value;
                uccmd.txtTargetPath.Text = cmd[i].Attributes["TargetPath"].Value;
                uccmd.txtFilename.Text = cmd[i].Attributes["Filename"].Value;
                uccmd.txtURL.Text = cmd[i].Attributes["URL"].Value;
                frmMain.Instance.ucShortcuts.fplCommandsBefore.Controls.Add(uccmd);
            }
            

            // Each saved path is checked again on the current machine. An existing file goes
            // through AddFile, an existing folder through AddFolder, and anything else adds one
            // translated line to a newline-separated message. For example, with a.txt present and
            // old\dir absent, a.txt is added and the message gets one line for old\dir.
            node = doc.FirstChild.SelectSingleNode("./FilesFolders");
            XmlNodeList nodelist = node.SelectNodes("./FileFolder");
            string lst_not_exist = "";
            for(int i=0; i< nodelist.Count; i++){
                //check if it exists, otherwise add it to the error list
                if (File.Exists(nodelist[i].InnerText))
                    frmMain.Instance.ucFilesFolders.AddFile(nodelist[i].InnerText);
                else if (Directory.Exists(nodelist[i].InnerText))
                    frmMain.Instance.ucFilesFolders.AddFolder(nodelist[i].InnerText);
                else
                    lst_not_exist += TranslateHelper.Translate("File or Folder does not exist ! ") + nodelist[i].InnerText + Environment.NewLine;
            }
            // In interactive use, any missing path shows the error dialog and ends loading here
            // with false, so the ZIP, design, icon and language settings below are not applied.
            // When Module.IsCommandLine is set, missing paths are skipped without a message and
            // loading continues.
            if (!Module.IsCommandLine && lst_not_exist != String.Empty)
            {
                frmError ferr = new frmError(TranslateHelper.Translate("Error"), lst_not_exist);
                ferr.ShowDialog();
                return false;
            }

            node = doc.FirstChild.SelectSingleNode("./UseExistingZip");
            frmMain.Instance.ucInput.rdOpenZIP.Checked = node.InnerText == bool.TrueString;

            node = doc.FirstChild.SelectSingleNode("./ExistingZip");
            // Loaded as plain text, whether or not existing-ZIP mode is selected.
            frmMain.Instance.ucInput.cmbZIPFile.Text = node.InnerText;

            node = doc.FirstChild.SelectSingleNode("./WindowTitle");
            frmMain.Instance.ucDesign.txtWindowTitle.Text = node.InnerText;

            node = doc.FirstChild.SelectSingleNode("./MessageBefore");
            frmMain.Instance.ucDesign.txtMessageBefore.Text = node.InnerText;

            node = doc.FirstChild.SelectSingleNode("./MessageAfter");
            frmMain.Instance.ucDesign.txtMessageAfter.Text = node.InnerText;

            node = doc.FirstChild.SelectSingleNode("./AboutText");
            frmMain.Instance.ucDesign.txtAbout.Text = node.InnerText;

            node = doc.FirstChild.SelectSingleNode("./BrandingText");
            frmMain.Instance.ucDesign.txtBrandingText.Text = node.InnerText;

            node = doc.FirstChild.SelectSingleNode("./UnzipButtonText");
            frmMain.Instance.ucDesign.txtUnzipButton.Text = node.InnerText;

            // A value other than 0, 1 or 2 leaves the radio buttons as they were.
            node = doc.FirstChild.SelectSingleNode("./PromptType");
            if (node.InnerText == "0")
                frmMain.Instance.ucDesign.rdOK.Checked = true;
            else if (node.InnerText == "1")
                frmMain.Instance.ucDesign.rdYesNo.Checked = true;
            else if (node.InnerText == "2")
                frmMain.Instance.ucDesign.rdOKCancel.Checked = true;

            node = doc.FirstChild.SelectSingleNode("./AutoSelectLanguage");
            frmMain.Instance.ucLocalization.chkAutoSelectLang.Checked = node.InnerText == bool.TrueString;

            // Tag receives the path even when it is empty, so a later Save writes the same value
            // back. Image.FromFile throws if the file is missing or is not a readable image.
            node = doc.FirstChild.SelectSingleNode("./HeaderImage");
            frmMain.Instance.ucDesign.picImage.Tag = node.InnerText;
            if (node.InnerText != String.Empty)
                frmMain.Instance.ucDesign.picImage.Image = Image.FromFile(node.InnerText);
            else
                frmMain.Instance.ucDesign.picImage.Image = null;

            node = doc.FirstChild.SelectSingleNode("./Icon");
            frmMain.Instance.ucDesign.picIcon.Tag = node.InnerText;
            // With an empty path only the Tag is cleared; the picture box image is not changed
            // here.
            if (node.InnerText != String.Empty)
            {
                // The using block disposes the Icon after ToBitmap has made a separate Bitmap, and
                // the picture box keeps that Bitmap.
                using (System.Drawing.Icon icon = new System.Drawing.Icon(node.InnerText))
                    frmMain.Instance.ucDesign.picIcon.Image =  icon.ToBitmap();
            }


            // "//Language" matches Language elements anywhere in the document, in document order.
            // For a file written by Save, that is the order of the saved language list.
            nodelist = doc.FirstChild.SelectNodes("//Language");
            // Clears the language list and the three per-language control lists together, so their
            // positions line up with the file again.
            frmMain.Instance.ucLocalization.lstLang.Items.Clear();
            frmMain.Instance.lstDesign.Clear();
            frmMain.Instance.lstExecuteCommand.Clear();
            frmMain.Instance.lstShortcuts.Clear();
            for (int i = 0; i < nodelist.Count; i++)
            {
                // Every Language element must carry a Description attribute.
                string name = nodelist[i].Attributes["Description"].Value;
                frmMain.Instance.ucLocalization.lstLang.Items.Add(name);
                // Entry 0 only adds its name, because its design, commands and shortcuts were
                // loaded into the main controls above. Each later entry builds new controls and
                // appends them, so entry i lands at index i-1 of each list.
                if (i != 0)
                {
                    ucDesign UCD = new ucDesign();
                    XmlNode n = nodelist[i];

                    node = n.SelectSingleNode("./WindowTitle");
                    UCD.txtWindowTitle.Text = node.InnerText;

                    node = n.SelectSingleNode("./MessageBefore");
                    UCD.txtMessageBefore.Text = node.InnerText;

                    node = n.SelectSingleNode("./MessageAfter");
                    UCD.txtMessageAfter.Text = node.InnerText;

                    node = n.SelectSingleNode("./AboutText");
                    UCD.txtAbout.Text = node.InnerText;

                    node = n.SelectSingleNode("./BrandingText");
                    UCD.txtBrandingText.Text = node.InnerText;

                    node = n.SelectSingleNode("./UnzipButtonText");
                    UCD.txtUnzipButton.Text = node.InnerText;

                    node = n.SelectSingleNode("./PromptType");
                    if (node.InnerText == "0")
                        UCD.rdOK.Checked = true;
                    else if (node.InnerText == "1")
                        UCD.rdYesNo.Checked = true;
                    else if (node.InnerText == "2")
                        UCD.rdOKCancel.Checked = true;

                    node = n.SelectSingleNode("./HeaderImage");
                    UCD.picImage.Tag = node.InnerText;
                    if (node.InnerText == String.Empty)
                        UCD.picImage.Image = null;
                    else
                        UCD.picImage.Image = Image.FromFile(node.InnerText);

                    node = n.SelectSingleNode("./Icon");
                    UCD.picIcon.Tag = node.InnerText;
                    // An empty path leaves the new control without an icon image.
                    if (node.InnerText == String.Empty)
                    {
                        UCD.picIcon.Image = null;
                    }
                    else
                    {
                        using (System.Drawing.Icon icon = new System.Drawing.Icon(node.InnerText))
                            UCD.picIcon.Image = icon.ToBitmap();
                    }

                    //commands before
                    ucExecuteCommand execCmdLang = new ucExecuteCommand();
                    // Clears both panels of the new control before filling them, so only rows from
                    // the file remain, or whatever the add handlers produce for an empty list.
                    execCmdLang.fplCommandsAfter.Controls.Clear();
                    execCmdLang.fplCommandsBefore.Controls.Clear();

                    XmlNode xn = n.SelectSingleNode("./CommandsBefore");
                    XmlNodeList nl = xn.SelectNodes("./Command");
                    if (nl.Count == 0)
                    {
                        execCmdLang.btnAddBefore_Click(null, null);
                    }
                    for (int j = 0; j < nl.Count; j++)
                    {
                        ucCommand uccmd = new ucCommand();
                        node = nl[j];
                        uccmd.txtFilename.Text = node.Attributes["Filename"].Value;
                        uccmd.txtArguments.Text = node.Attributes["Arguments"].Value;
                        // GetNamedItem finds the same attribute as the indexer used just above; a
                        // missing attribute throws at .Value either way.
                        uccmd.chkHideWindow.Checked = node.Attributes.GetNamedItem("HideWindow").Value == bool.TrueString;
                        uccmd.chkWaitForExit.Checked = node.Attributes.GetNamedItem("WaitForExit").Value == bool.TrueString;
                        execCmdLang.fplCommandsBefore.Controls.Add(uccmd);
                    }

                    xn = n.SelectSingleNode("./CommandsAfter");
                    XmlNodeList nl2 = xn.SelectNodes("./Command");
                    if (nl2.Count == 0)
                    {
                        execCmdLang.btnAddAfter_Click(null, null);
                    }
                    for (int j = 0; j < nl2.Count; j++)
                    {
                        ucCommand uccmd = new ucCommand();
                        node = nl2[j];
                        uccmd.txtFilename.Text = node.Attributes["Filename"].Value;
                        uccmd.txtArguments.Text = node.Attributes["Arguments"].Value;
                        uccmd.chkHideWindow.Checked = node.Attributes.GetNamedItem("HideWindow").Value == bool.TrueString;
                        uccmd.chkWaitForExit.Checked = node.Attributes.GetNamedItem("WaitForExit").Value == bool.TrueString;
                        execCmdLang.fplCommandsAfter.Controls.Add(uccmd);
                    }

                    // Fills the per-language shortcut panel from the six attributes Save writes
                    // for a language; the other text boxes of each new ucShortcut keep whatever
                    // the control starts with.
                    ucShortcuts shortcutsLang = new ucShortcuts();
                    shortcutsLang.fplCommandsBefore.Controls.Clear();
                    xn = n.SelectSingleNode("./Shortcuts");
                    nl = xn.SelectNodes("./Shortcut");
                    if (nl.Count == 0)
                        shortcutsLang.btnAddBefore_Click(null, null);
                    for (int j = 0; j < nl.Count; j++)
                    {
                        ucShortcut uccmd = new ucShortcut();
                        uccmd.rdFileShortcut.Checked = nl[j].Attributes["FileShortcut"].Value == bool.TrueString;
                        uccmd.txtDescription.Text = nl[j].Attributes["Description"].Value;
                        uccmd.txtHotKey.Text = nl[j].Attributes["HotKey"].Value;
                        uccmd.txtIconLocation.Text = nl[j].Attributes["IconLocation"].Value;
                        uccmd.txtTargetPath.Text = nl[j].Attributes["TargetPath"].Value;
                        uccmd.txtURL.Text = nl[j].Attributes["URL"].Value;
                        shortcutsLang.fplCommandsBefore.Controls.Add(uccmd);
                    }



                    // The three Add calls run together for each entry, which keeps lstDesign,
                    // lstExecuteCommand and lstShortcuts the same length and aligned with lstLang
                    // minus its first item.
                    frmMain.Instance.lstDesign.Add(UCD);
                    frmMain.Instance.lstExecuteCommand.Add(execCmdLang);
                    frmMain.Instance.lstShortcuts.Add(shortcutsLang);
                }
            }


            return true;
        }

        /// <summary>
        /// Escapes the five XML special characters, &amp;, &lt;, &gt;, " and ', into entities
        /// through SecurityElement.Escape; a null input returns null.
        /// </summary>
        public static string XmlEncode(string str)
        {
            return System.Security.SecurityElement.Escape(str);
        }
    }
}
