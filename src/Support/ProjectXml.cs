/*
 * Saves the wizard's settings to an XML project file and restores them later, reading from and
 * writing to the controls of frmMain.Instance. SaveProject builds the whole XmlDocument in memory:
 * a root element with one child per setting, then container elements for the before and after
 * commands, shortcuts, files and languages. It writes the file in a single call at the end, so an
 * exception before that point leaves the file on disk untouched. LoadProject reads the file back
 * and assigns each value as soon as it is read, so an exception or the early return for missing
 * files leaves the form partly updated. Element names, attribute names and XPath strings all come
 * from Support.StringResources by number, and flags are stored as bool.ToString text that loading
 * compares with bool.TrueString. Languages after the first are matched by position to
 * frmMain.Instance.lstDesign, lstExecuteCommand and lstShortcuts, at one less than the language's
 * index in lstLang.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

namespace Support
{
    /// <summary>
    /// Static methods only, with no fields; all the state they touch lives on frmMain.Instance and
    /// in the project file.
    /// </summary>
    class ProjectXml
    {
        /// <summary>
        /// Builds the project document from the current form and writes it to fileName.
        /// encryptionKey and encryptedPassword are stored as element text exactly as passed in;
        /// nothing here transforms them. Returns true whenever it reaches the end. Any failure,
        /// such as an unexpected control type or an unwritable path, comes out as an exception
        /// rather than a false result.
        /// </summary>
        public static bool SaveProject(string fileName, string encryptionKey, string encryptedPassword)
        {
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            // The root is the document's only top-level node, and no XML declaration is added.
            // That is why LoadProject can reach it as document.FirstChild.
            System.Xml.XmlNode root = document.CreateElement(Support.StringResources.GetString(12535));
            document.AppendChild(root);
            System.Xml.XmlNode node = document.CreateElement(Support.StringResources.GetString(12550));
            // Checked.ToString() gives "True" or "False". LoadProject checks a box only for the
            // exact text "True", so a hand-edited "true" loads as unchecked.
            node.InnerText = ZIPSelfExtractorMaker.frmMain.Instance.ucPassword.chkEncrypt.Checked.ToString();
            root.AppendChild(node);
            node = document.CreateElement(Support.StringResources.GetString(12569));
            // SelectedIndex is saved as a plain number, which is -1 when nothing is selected.
            // LoadProject assigns the parsed number straight back, so the combo's items must be in
            // the same order when the file is loaded.
            node.InnerText = ZIPSelfExtractorMaker.frmMain.Instance.ucPassword.cmbEncryptionAlgorithm.SelectedIndex.ToString();
            root.AppendChild(node);
            node = document.CreateElement(Support.StringResources.GetString(12608));
            // XmlDocument escapes markup characters in InnerText when it serializes, so any key
            // text round-trips through the file unchanged.
            node.InnerText = encryptionKey;
            root.AppendChild(node);
            node = document.CreateElement(Support.StringResources.GetString(12645));
            node.InnerText = ZIPSelfExtractorMaker.frmMain.Instance.ucPassword.chkAskForPassword.Checked.ToString();
            root.AppendChild(node);
            node = document.CreateElement(Support.StringResources.GetString(12674));
            // LoadProject fills the password box by decrypting an element's text with
            // PasswordEncryptor and a key taken from StringResources, not from this file.
            node.InnerText = encryptedPassword;
            root.AppendChild(node);
            node = document.CreateElement(Support.StringResources.GetString(12691));
            node.InnerText = ZIPSelfExtractorMaker.frmMain.Instance.ucPassword.chkRunAdmin.Checked.ToString();
            root.AppendChild(node);
            node = document.CreateElement(Support.StringResources.GetString(12728));
            node.InnerText = ZIPSelfExtractorMaker.frmMain.Instance.ucPassword.chkShowExtractorGUI.Checked.ToString();
            root.AppendChild(node);
            node = document.CreateElement(Support.StringResources.GetString(12761));
            node.InnerText = ZIPSelfExtractorMaker.frmMain.Instance.ucPassword.chkShowOperationCompletedMessage.Checked.ToString();
            root.AppendChild(node);
            // A trailing StringResources.GetString(1712) is cut from the unzip directory before it
            // is saved. The text box itself is rewritten, so saving also changes what the user
            // sees. Substring removes exactly one character from the end.
            if (ZIPSelfExtractorMaker.frmMain.Instance.ucUnzipDirectory.txtUnzipDirectory.Text.EndsWith(Support.StringResources.GetString(1712)))
            {
                ZIPSelfExtractorMaker.frmMain.Instance.ucUnzipDirectory.txtUnzipDirectory.Text = ZIPSelfExtractorMaker.frmMain.Instance.ucUnzipDirectory.txtUnzipDirectory.Text.Substring(0, ZIPSelfExtractorMaker.frmMain.Instance.ucUnzipDirectory.txtUnzipDirectory.Text.Length - 1);
            }
            // Written after the trim above, so the saved directory never ends with that resource
            // string's final match.
            node = document.CreateElement(Support.StringResources.GetString(12820));
            node.InnerText = ZIPSelfExtractorMaker.frmMain.Instance.ucUnzipDirectory.txtUnzipDirectory.Text;
            root.AppendChild(node);
            node = document.CreateElement(Support.StringResources.GetString(12849));
            node.InnerText = ZIPSelfExtractorMaker.frmMain.Instance.ucUnzipDirectory.chkBrowseDirectory.Checked.ToString();
            root.AppendChild(node);
            node = document.CreateElement(Support.StringResources.GetString(12880));
            node.InnerText = ZIPSelfExtractorMaker.frmMain.Instance.ucUnzipDirectory.chkUnzipAutomatically.Checked.ToString();
            root.AppendChild(node);
            // The container is appended to root even when no command qualifies. An empty list is
            // therefore saved as an empty element rather than left out.
            System.Xml.XmlNode commandsBeforeNode = document.CreateElement(Support.StringResources.GetString(12917));
            for (int i = 0; i < ZIPSelfExtractorMaker.frmMain.Instance.ucExecuteCommand.fplCommandsBefore.Controls.Count; i++)
            {
                // The as cast yields null for any control that is not a ucCommand, and the next
                // line would then throw NullReferenceException. The panel is expected to hold only
                // ucCommand rows.
                ZIPSelfExtractorMaker.ucCommand command = ZIPSelfExtractorMaker.frmMain.Instance.ucExecuteCommand.fplCommandsBefore.Controls[i] as ZIPSelfExtractorMaker.ucCommand;
                // Rows whose file name is empty or only whitespace are skipped, while a kept name
                // is saved untrimmed. Example: " setup.exe " is saved with its spaces, and "   "
                // produces no element.
                if (command.txtFilename.Text.Trim() != string.Empty)
                {
                    node = document.CreateElement(Support.StringResources.GetString(12946));
                    // Each command becomes one element with four attributes: file name, arguments,
                    // hide-window flag and wait-for-exit flag. The flags are stored as "True" or
                    // "False".
                    System.Xml.XmlAttribute attribute = document.CreateAttribute(Support.StringResources.GetString(12961));
                    attribute.Value = command.txtFilename.Text;
                    node.Attributes.Append(attribute);
                    attribute = document.CreateAttribute(Support.StringResources.GetString(12978));
                    attribute.Value = command.txtArguments.Text;
                    node.Attributes.Append(attribute);
                    attribute = document.CreateAttribute(Support.StringResources.GetString(12997));
                    attribute.Value = command.chkHideWindow.Checked.ToString();
                    node.Attributes.Append(attribute);
                    attribute = document.CreateAttribute(Support.StringResources.GetString(13018));
                    attribute.Value = command.chkWaitForExit.Checked.ToString();
                    node.Attributes.Append(attribute);
                    commandsBeforeNode.AppendChild(node);
                }
            }
            root.AppendChild(commandsBeforeNode);
            // Uses the same element and attribute names as the before list; only the container
            // element differs.
            System.Xml.XmlNode commandsAfterNode = document.CreateElement(Support.StringResources.GetString(13041));
            for (int i = 0; i < ZIPSelfExtractorMaker.frmMain.Instance.ucExecuteCommand.fplCommandsAfter.Controls.Count; i++)
            {
                ZIPSelfExtractorMaker.ucCommand command = ZIPSelfExtractorMaker.frmMain.Instance.ucExecuteCommand.fplCommandsAfter.Controls[i] as ZIPSelfExtractorMaker.ucCommand;
                if (command.txtFilename.Text.Trim() != string.Empty)
                {
                    // Command elements in both containers share one name, so only their parent
                    // tells before and after apart.
                    node = document.CreateElement(Support.StringResources.GetString(12946));
                    System.Xml.XmlAttribute attribute = document.CreateAttribute(Support.StringResources.GetString(12961));
                    attribute.Value = command.txtFilename.Text;
                    node.Attributes.Append(attribute);
                    attribute = document.CreateAttribute(Support.StringResources.GetString(12978));
                    attribute.Value = command.txtArguments.Text;
                    node.Attributes.Append(attribute);
                    attribute = document.CreateAttribute(Support.StringResources.GetString(12997));
                    attribute.Value = command.chkHideWindow.Checked.ToString();
                    node.Attributes.Append(attribute);
                    attribute = document.CreateAttribute(Support.StringResources.GetString(13018));
                    attribute.Value = command.chkWaitForExit.Checked.ToString();
                    node.Attributes.Append(attribute);
                    commandsAfterNode.AppendChild(node);
                }
            }
            root.AppendChild(commandsAfterNode);
            // Shortcuts are read only from ucShortcuts.fplCommandsBefore, and the container is
            // appended even when empty.
            System.Xml.XmlNode shortcutsNode = document.CreateElement(Support.StringResources.GetString(3516));
            for (int i = 0; i < ZIPSelfExtractorMaker.frmMain.Instance.ucShortcuts.fplCommandsBefore.Controls.Count; i++)
            {
                ZIPSelfExtractorMaker.ucShortcut shortcut = ZIPSelfExtractorMaker.frmMain.Instance.ucShortcuts.fplCommandsBefore.Controls[i] as ZIPSelfExtractorMaker.ucShortcut;
                // && binds tighter than ||, so a row is kept when it is a file shortcut with a
                // non-blank target, or a URL shortcut with a non-empty URL. Only the target is
                // trimmed: a URL of one space passes the test, while a target of one space does
                // not.
                if (shortcut.rdFileShortcut.Checked && shortcut.txtTargetPath.Text.Trim() != string.Empty || shortcut.rdURLShortcut.Checked && shortcut.txtURL.Text != string.Empty)
                {
                    node = document.CreateElement(Support.StringResources.GetString(13068));
                    System.Xml.XmlAttribute attribute = document.CreateAttribute(Support.StringResources.GetString(13085));
                    // Only the file-shortcut radio state is stored. LoadProject derives the URL
                    // radio as its negation.
                    attribute.Value = shortcut.rdFileShortcut.Checked.ToString();
                    node.Attributes.Append(attribute);
                    attribute = document.CreateAttribute(Support.StringResources.GetString(13110));
                    attribute.Value = shortcut.txtTargetPath.Text;
                    node.Attributes.Append(attribute);
                    // Applies the same one-character trim as the unzip directory to the working
                    // directory. The trimmed value is written back to the row's text box before it
                    // is saved.
                    if (shortcut.txtWorkingDir.Text.EndsWith(Support.StringResources.GetString(1712)))
                    {
                        shortcut.txtWorkingDir.Text = shortcut.txtWorkingDir.Text.Substring(0, shortcut.txtWorkingDir.Text.Length - 1);
                    }
                    attribute = document.CreateAttribute(Support.StringResources.GetString(13131));
                    attribute.Value = shortcut.txtWorkingDir.Text;
                    node.Attributes.Append(attribute);
                    // The arguments and file name attributes reuse the names used for command
                    // elements.
                    attribute = document.CreateAttribute(Support.StringResources.GetString(12978));
                    attribute.Value = shortcut.txtArguments.Text;
                    node.Attributes.Append(attribute);
                    attribute = document.CreateAttribute(Support.StringResources.GetString(12961));
                    attribute.Value = shortcut.txtFilename.Text;
                    node.Attributes.Append(attribute);
                    // The description attribute uses the same name as the language-name attribute
                    // written in the languages section.
                    attribute = document.CreateAttribute(Support.StringResources.GetString(13164));
                    attribute.Value = shortcut.txtDescription.Text;
                    node.Attributes.Append(attribute);
                    attribute = document.CreateAttribute(Support.StringResources.GetString(13187));
                    attribute.Value = shortcut.txtIconLocation.Text;
                    node.Attributes.Append(attribute);
                    // The URL and target path are both saved whichever shortcut kind is selected,
                    // so a row keeps the text of both fields.
                    attribute = document.CreateAttribute(Support.StringResources.GetString(13212));
                    attribute.Value = shortcut.txtURL.Text;
                    node.Attributes.Append(attribute);
                    attribute = document.CreateAttribute(Support.StringResources.GetString(13219));
                    attribute.Value = shortcut.txtHotKey.Text;
                    node.Attributes.Append(attribute);
                    shortcutsNode.AppendChild(node);
                }
            }
            root.AppendChild(shortcutsNode);
            // Each row of dgFiles adds one child whose text is the value of the column named by
            // StringResources.GetString(13278). Value.ToString() throws if that cell's Value is
            // null, so every row must hold a value.
            node = document.CreateElement(Support.StringResources.GetString(13232));
            for (int i = 0; i < ZIPSelfExtractorMaker.frmMain.Instance.ucFilesFolders.dgFiles.Rows.Count; i++)
            {
                System.Xml.XmlNode fileNode = document.CreateElement(Support.StringResources.GetString(13257));
                fileNode.InnerText = ZIPSelfExtractorMaker.frmMain.Instance.ucFilesFolders.dgFiles.Rows[i].Cells[Support.StringResources.GetString(13278)].Value.ToString();
                node.AppendChild(fileNode);
            }
            root.AppendChild(node);
            // Records whether an existing ZIP is opened; LoadProject sets rdCreateNewZIP to the
            // opposite of this value.
            node = document.CreateElement(Support.StringResources.GetString(13309));
            node.InnerText = ZIPSelfExtractorMaker.frmMain.Instance.ucInput.rdOpenZIP.Checked.ToString();
            root.AppendChild(node);
            node = document.CreateElement(Support.StringResources.GetString(13338));
            node.InnerText = ZIPSelfExtractorMaker.frmMain.Instance.ucInput.txtZIPFile.Text;
            root.AppendChild(node);
            // These six text fields describe the main language, the one at index 0 in lstLang. The
            // same element names are reused inside each later language node.
            node = document.CreateElement(Support.StringResources.GetString(13361));
            node.InnerText = ZIPSelfExtractorMaker.frmMain.Instance.ucDesign.txtWindowTitle.Text;
            root.AppendChild(node);
            node = document.CreateElement(Support.StringResources.GetString(13384));
            node.InnerText = ZIPSelfExtractorMaker.frmMain.Instance.ucDesign.txtMessageBefore.Text;
            root.AppendChild(node);
            node = document.CreateElement(Support.StringResources.GetString(13411));
            node.InnerText = ZIPSelfExtractorMaker.frmMain.Instance.ucDesign.txtMessageAfter.Text;
            root.AppendChild(node);
            node = document.CreateElement(Support.StringResources.GetString(13436));
            node.InnerText = ZIPSelfExtractorMaker.frmMain.Instance.ucDesign.txtAbout.Text;
            root.AppendChild(node);
            node = document.CreateElement(Support.StringResources.GetString(13455));
            node.InnerText = ZIPSelfExtractorMaker.frmMain.Instance.ucDesign.txtBrandingText.Text;
            root.AppendChild(node);
            node = document.CreateElement(Support.StringResources.GetString(13480));
            node.InnerText = ZIPSelfExtractorMaker.frmMain.Instance.ucDesign.txtUnzipButton.Text;
            root.AppendChild(node);
            node = document.CreateElement(Support.StringResources.GetString(13511));
            // Picks the button-type text from the first checked radio, in the order OK, Yes/No,
            // OK/Cancel. When none is checked the OK text is written as well. Example: with
            // rdYesNo checked and rdOK not, the result is StringResources.GetString(13535).
            node.InnerText = ZIPSelfExtractorMaker.frmMain.Instance.ucDesign.rdOK.Checked ? Support.StringResources.GetString(11024) : ZIPSelfExtractorMaker.frmMain.Instance.ucDesign.rdYesNo.Checked ? Support.StringResources.GetString(13535) : ZIPSelfExtractorMaker.frmMain.Instance.ucDesign.rdOKCancel.Checked ? Support.StringResources.GetString(13532) : Support.StringResources.GetString(11024);
            root.AppendChild(node);
            node = document.CreateElement(Support.StringResources.GetString(13538));
            // picImage.Tag carries the image path, not the image. A null Tag is saved as an empty
            // string, which LoadProject treats as no image.
            node.InnerText = ZIPSelfExtractorMaker.frmMain.Instance.ucDesign.picImage.Tag != null ? ZIPSelfExtractorMaker.frmMain.Instance.ucDesign.picImage.Tag.ToString() : "";
            root.AppendChild(node);
            node = document.CreateElement(Support.StringResources.GetString(13561));
            node.InnerText = ZIPSelfExtractorMaker.frmMain.Instance.ucDesign.picIcon.Tag != null ? ZIPSelfExtractorMaker.frmMain.Instance.ucDesign.picIcon.Tag.ToString() : "";
            root.AppendChild(node);
            node = document.CreateElement(Support.StringResources.GetString(13570));
            node.InnerText = ZIPSelfExtractorMaker.frmMain.Instance.ucLocalization.chkAutoSelectLang.Checked.ToString();
            root.AppendChild(node);
            // Every entry in lstLang is written, including the first, and each entry's ToString()
            // becomes its name attribute.
            System.Xml.XmlNode languagesNode = document.CreateElement(Support.StringResources.GetString(13607));
            for (int languageIndex = 0; languageIndex < ZIPSelfExtractorMaker.frmMain.Instance.ucLocalization.lstLang.Items.Count; languageIndex++)
            {
                // The name attribute is added, and the node attached, before the index check. The
                // first language's node therefore holds only its name.
                System.Xml.XmlNode languageNode = document.CreateElement(Support.StringResources.GetString(13626));
                System.Xml.XmlAttribute nameAttribute = document.CreateAttribute(Support.StringResources.GetString(13164));
                nameAttribute.Value = ZIPSelfExtractorMaker.frmMain.Instance.ucLocalization.lstLang.Items[languageIndex].ToString();
                languageNode.Attributes.Append(nameAttribute);
                languagesNode.AppendChild(languageNode);
                // Language 0 uses the top-level settings already written, so only later languages
                // get nested settings. Their controls sit at languageIndex - 1. With lstLang
                // holding A, B and C, B reads lstDesign[0] and C reads lstDesign[1]. A list with
                // fewer entries than lstLang minus one makes the indexing throw.
                if (languageIndex != 0)
                {
                    ZIPSelfExtractorMaker.ucDesign design = ZIPSelfExtractorMaker.frmMain.Instance.lstDesign[languageIndex - 1];
                    node = document.CreateElement(Support.StringResources.GetString(13361));
                    node.InnerText = design.txtWindowTitle.Text;
                    languageNode.AppendChild(node);
                    node = document.CreateElement(Support.StringResources.GetString(13384));
                    node.InnerText = design.txtMessageBefore.Text;
                    languageNode.AppendChild(node);
                    node = document.CreateElement(Support.StringResources.GetString(13411));
                    node.InnerText = design.txtMessageAfter.Text;
                    languageNode.AppendChild(node);
                    node = document.CreateElement(Support.StringResources.GetString(13436));
                    node.InnerText = design.txtAbout.Text;
                    languageNode.AppendChild(node);
                    node = document.CreateElement(Support.StringResources.GetString(13455));
                    node.InnerText = design.txtBrandingText.Text;
                    languageNode.AppendChild(node);
                    node = document.CreateElement(Support.StringResources.GetString(13480));
                    node.InnerText = design.txtUnzipButton.Text;
                    languageNode.AppendChild(node);
                    node = document.CreateElement(Support.StringResources.GetString(13538));
                    // A null Tag is saved as an empty string here too, matching how the top-level
                    // picture is saved.
                    node.InnerText = design.picImage.Tag != null ? design.picImage.Tag.ToString() : "";
                    languageNode.AppendChild(node);
                    node = document.CreateElement(Support.StringResources.GetString(13561));
                    node.InnerText = design.picIcon.Tag != null ? design.picIcon.Tag.ToString() : "";
                    languageNode.AppendChild(node);
                    node = document.CreateElement(Support.StringResources.GetString(13511));
                    // Uses the same three-way choice as the top-level button type, with OK as the
                    // fallback when no radio is checked.
                    node.InnerText = design.rdOK.Checked ? Support.StringResources.GetString(11024) : design.rdYesNo.Checked ? Support.StringResources.GetString(13535) : design.rdOKCancel.Checked ? Support.StringResources.GetString(13532) : Support.StringResources.GetString(11024);
                    languageNode.AppendChild(node);
                    System.Xml.XmlNode languageCommandsBeforeNode = document.CreateElement(Support.StringResources.GetString(12917));
                    // The command page for this language comes from lstExecuteCommand at the same
                    // languageIndex - 1 position used for lstDesign.
                    ZIPSelfExtractorMaker.ucExecuteCommand executeCommand = ZIPSelfExtractorMaker.frmMain.Instance.lstExecuteCommand[languageIndex - 1];
                    for (int i = 0; i < executeCommand.fplCommandsBefore.Controls.Count; i++)
                    {
                        ZIPSelfExtractorMaker.ucCommand command = executeCommand.fplCommandsBefore.Controls[i] as ZIPSelfExtractorMaker.ucCommand;
                        if (command.txtFilename.Text.Trim() != string.Empty)
                        {
                            // Same command element layout and blank-name filter as the top-level
                            // lists, nested inside the language node.
                            node = document.CreateElement(Support.StringResources.GetString(12946));
                            System.Xml.XmlAttribute attribute = document.CreateAttribute(Support.StringResources.GetString(12961));
                            attribute.Value = command.txtFilename.Text;
                            node.Attributes.Append(attribute);
                            attribute = document.CreateAttribute(Support.StringResources.GetString(12978));
                            attribute.Value = command.txtArguments.Text;
                            node.Attributes.Append(attribute);
                            attribute = document.CreateAttribute(Support.StringResources.GetString(12997));
                            attribute.Value = command.chkHideWindow.Checked.ToString();
                            node.Attributes.Append(attribute);
                            attribute = document.CreateAttribute(Support.StringResources.GetString(13018));
                            attribute.Value = command.chkWaitForExit.Checked.ToString();
                            node.Attributes.Append(attribute);
                            languageCommandsBeforeNode.AppendChild(node);
                        }
                    }
                    languageNode.AppendChild(languageCommandsBeforeNode);
                    System.Xml.XmlNode languageCommandsAfterNode = document.CreateElement(Support.StringResources.GetString(13041));
                    for (int i = 0; i < executeCommand.fplCommandsAfter.Controls.Count; i++)
                    {
                        ZIPSelfExtractorMaker.ucCommand command = executeCommand.fplCommandsAfter.Controls[i] as ZIPSelfExtractorMaker.ucCommand;
                        if (command.txtFilename.Text.Trim() != string.Empty)
                        {
                            node = document.CreateElement(Support.StringResources.GetString(12946));
                            System.Xml.XmlAttribute attribute = document.CreateAttribute(Support.StringResources.GetString(12961));
                            attribute.Value = command.txtFilename.Text;
                            node.Attributes.Append(attribute);
                            attribute = document.CreateAttribute(Support.StringResources.GetString(12978));
                            attribute.Value = command.txtArguments.Text;
                            node.Attributes.Append(attribute);
                            attribute = document.CreateAttribute(Support.StringResources.GetString(12997));
                            attribute.Value = command.chkHideWindow.Checked.ToString();
                            node.Attributes.Append(attribute);
                            attribute = document.CreateAttribute(Support.StringResources.GetString(13018));
                            attribute.Value = command.chkWaitForExit.Checked.ToString();
                            node.Attributes.Append(attribute);
                            languageCommandsAfterNode.AppendChild(node);
                        }
                    }
                    languageNode.AppendChild(languageCommandsAfterNode);
                    // Shortcut rows here come from the language's own page in lstShortcuts. Each
                    // language node gets the same filter as the top-level shortcut list.
                    System.Xml.XmlNode languageShortcutsNode = document.CreateElement(Support.StringResources.GetString(3516));
                    ZIPSelfExtractorMaker.ucShortcuts languageShortcuts = ZIPSelfExtractorMaker.frmMain.Instance.lstShortcuts[languageIndex - 1];
                    for (int i = 0; i < languageShortcuts.fplCommandsBefore.Controls.Count; i++)
                    {
                        ZIPSelfExtractorMaker.ucShortcut shortcut = languageShortcuts.fplCommandsBefore.Controls[i] as ZIPSelfExtractorMaker.ucShortcut;
                        if (shortcut.rdFileShortcut.Checked && shortcut.txtTargetPath.Text.Trim() != string.Empty || shortcut.rdURLShortcut.Checked && shortcut.txtURL.Text != string.Empty)
                        {
                            node = document.CreateElement(Support.StringResources.GetString(13068));
                            System.Xml.XmlAttribute attribute = document.CreateAttribute(Support.StringResources.GetString(13085));
                            attribute.Value = shortcut.rdFileShortcut.Checked.ToString();
                            node.Attributes.Append(attribute);
                            attribute = document.CreateAttribute(Support.StringResources.GetString(13110));
                            attribute.Value = shortcut.txtTargetPath.Text;
                            node.Attributes.Append(attribute);
                            // Unlike the top-level shortcut list, this working directory is saved
                            // as typed, without the one-character trim.
                            attribute = document.CreateAttribute(Support.StringResources.GetString(13131));
                            attribute.Value = shortcut.txtWorkingDir.Text;
                            node.Attributes.Append(attribute);
                            attribute = document.CreateAttribute(Support.StringResources.GetString(12978));
                            attribute.Value = shortcut.txtArguments.Text;
                            node.Attributes.Append(attribute);
                            attribute = document.CreateAttribute(Support.StringResources.GetString(12961));
                            attribute.Value = shortcut.txtFilename.Text;
                            node.Attributes.Append(attribute);
                            attribute = document.CreateAttribute(Support.StringResources.GetString(13164));
                            attribute.Value = shortcut.txtDescription.Text;
                            node.Attributes.Append(attribute);
                            attribute = document.CreateAttribute(Support.StringResources.GetString(13187));
                            attribute.Value = shortcut.txtIconLocation.Text;
                            node.Attributes.Append(attribute);
                            attribute = document.CreateAttribute(Support.StringResources.GetString(13212));
                            attribute.Value = shortcut.txtURL.Text;
                            node.Attributes.Append(attribute);
                            attribute = document.CreateAttribute(Support.StringResources.GetString(13219));
                            attribute.Value = shortcut.txtHotKey.Text;
                            node.Attributes.Append(attribute);
                            languageShortcutsNode.AppendChild(node);
                        }
                    }
                    languageNode.AppendChild(languageShortcutsNode);
                }
            }
            // The languages container is appended last, after all single settings and top-level
            // lists.
            root.AppendChild(languagesNode);
            // document.OuterXml has no XML declaration, so the text is written in UTF-8, the
            // encoding LoadProject's XmlDocument then assumes. An existing file is overwritten.
            System.IO.File.WriteAllText(fileName, document.OuterXml, Encoding.UTF8);
            return true;
        }

        /// <summary>
        /// Reads a project file into the form. Returns false only when some saved file or folder no
        /// longer exists, after listing them in a dialog. Otherwise it returns true or throws.
        /// XmlDocument.Load throws on a missing or malformed file. Each SelectSingleNode below must
        /// find its element, because a null node makes the next InnerText or SelectNodes call throw
        /// NullReferenceException.
        /// </summary>
        public static bool LoadProject(string fileName)
        {
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            // With XmlResolver set to null, Load does not fetch external DTDs or entities that the
            // file references.
            document.XmlResolver = null;
            document.Load(fileName);
            // FirstChild is the root only when nothing such as a declaration or comment comes
            // before it; files from SaveProject start directly with the root. Every lookup below
            // is an XPath string from StringResources evaluated relative to that node.
            System.Xml.XmlNode node = document.FirstChild.SelectSingleNode(Support.StringResources.GetString(13643));
            ZIPSelfExtractorMaker.frmMain.Instance.ucPassword.chkEncrypt.Checked = node.InnerText == bool.TrueString;
            node = document.FirstChild.SelectSingleNode(Support.StringResources.GetString(13666));
            // int.Parse accepts the saved index, including -1 for no selection. Non-numeric text
            // throws FormatException, and an index past the combo's last item makes the
            // SelectedIndex setter throw.
            ZIPSelfExtractorMaker.frmMain.Instance.ucPassword.cmbEncryptionAlgorithm.SelectedIndex = int.Parse(node.InnerText);
            node = document.FirstChild.SelectSingleNode(Support.StringResources.GetString(13709));
            ZIPSelfExtractorMaker.frmMain.Instance.ucPassword.chkAskForPassword.Checked = node.InnerText == bool.TrueString;
            node = document.FirstChild.SelectSingleNode(Support.StringResources.GetString(13742));
            // The box is cleared first, so an empty saved value does not leave a password from an
            // earlier project in place.
            ZIPSelfExtractorMaker.frmMain.Instance.ucPassword.txtPassword.Text = "";
            if (node.InnerText != string.Empty)
            {
                string passwordKey = Support.StringResources.GetString(4013);
                // The decrypted text goes straight into the password box. An empty element skips
                // decryption and leaves the box empty.
                ZIPSelfExtractorMaker.frmMain.Instance.ucPassword.txtPassword.Text = Support.PasswordEncryptor.Decrypt(node.InnerText, passwordKey);
            }
            node = document.FirstChild.SelectSingleNode(Support.StringResources.GetString(13763));
            ZIPSelfExtractorMaker.frmMain.Instance.ucPassword.chkRunAdmin.Checked = node.InnerText == bool.TrueString;
            node = document.FirstChild.SelectSingleNode(Support.StringResources.GetString(13804));
            ZIPSelfExtractorMaker.frmMain.Instance.ucPassword.chkShowExtractorGUI.Checked = node.InnerText == bool.TrueString;
            node = document.FirstChild.SelectSingleNode(Support.StringResources.GetString(13841));
            ZIPSelfExtractorMaker.frmMain.Instance.ucPassword.chkShowOperationCompletedMessage.Checked = node.InnerText == bool.TrueString;
            node = document.FirstChild.SelectSingleNode(Support.StringResources.GetString(13904));
            // Loaded exactly as stored, with no trim.
            ZIPSelfExtractorMaker.frmMain.Instance.ucUnzipDirectory.txtUnzipDirectory.Text = node.InnerText;
            node = document.FirstChild.SelectSingleNode(Support.StringResources.GetString(13937));
            ZIPSelfExtractorMaker.frmMain.Instance.ucUnzipDirectory.chkUnzipAutomatically.Checked = node.InnerText == bool.TrueString;
            node = document.FirstChild.SelectSingleNode(Support.StringResources.GetString(13978));
            ZIPSelfExtractorMaker.frmMain.Instance.ucUnzipDirectory.chkBrowseDirectory.Checked = node.InnerText == bool.TrueString;
            // Existing rows are removed before the saved ones are added. Controls.Clear removes
            // the controls from the panel without disposing them.
            ZIPSelfExtractorMaker.frmMain.Instance.ucExecuteCommand.fplCommandsBefore.Controls.Clear();
            node = document.FirstChild.SelectSingleNode(Support.StringResources.GetString(14013));
            System.Xml.XmlNodeList nodes = node.SelectNodes(Support.StringResources.GetString(14046));
            // A list with no saved commands calls btnAddBefore_Click directly, with null sender
            // and event arguments, so that handler must not read them. The loop below then runs
            // zero times.
            if (nodes.Count == 0)
            {
                ZIPSelfExtractorMaker.frmMain.Instance.ucExecuteCommand.btnAddBefore_Click(null, null);
            }
            for (int i = 0; i < nodes.Count; i++)
            {
                ZIPSelfExtractorMaker.ucCommand command = new ZIPSelfExtractorMaker.ucCommand();
                // The attribute indexer returns null for a missing attribute, so .Value throws on
                // a command element that lacks any of the four attributes.
                command.txtFilename.Text = nodes[i].Attributes[Support.StringResources.GetString(12961)].Value;
                command.txtArguments.Text = nodes[i].Attributes[Support.StringResources.GetString(12978)].Value;
                command.chkHideWindow.Checked = nodes[i].Attributes[Support.StringResources.GetString(12997)].Value == bool.TrueString;
                command.chkWaitForExit.Checked = nodes[i].Attributes[Support.StringResources.GetString(13018)].Value == bool.TrueString;
                ZIPSelfExtractorMaker.frmMain.Instance.ucExecuteCommand.fplCommandsBefore.Controls.Add(command);
            }
            // Rebuilds the after panel the same way: clear it, call the add handler when the list
            // is empty, then add one ucCommand per saved element.
            ZIPSelfExtractorMaker.frmMain.Instance.ucExecuteCommand.fplCommandsAfter.Controls.Clear();
            node = document.FirstChild.SelectSingleNode(Support.StringResources.GetString(14065));
            nodes = node.SelectNodes(Support.StringResources.GetString(14046));
            if (nodes.Count == 0)
            {
                ZIPSelfExtractorMaker.frmMain.Instance.ucExecuteCommand.btnAddAfter_Click(null, null);
            }
            for (int i = 0; i < nodes.Count; i++)
            {
                ZIPSelfExtractorMaker.ucCommand command = new ZIPSelfExtractorMaker.ucCommand();
                command.txtFilename.Text = nodes[i].Attributes[Support.StringResources.GetString(12961)].Value;
                command.txtArguments.Text = nodes[i].Attributes[Support.StringResources.GetString(12978)].Value;
                command.chkHideWindow.Checked = nodes[i].Attributes[Support.StringResources.GetString(12997)].Value == bool.TrueString;
                command.chkWaitForExit.Checked = nodes[i].Attributes[Support.StringResources.GetString(13018)].Value == bool.TrueString;
                ZIPSelfExtractorMaker.frmMain.Instance.ucExecuteCommand.fplCommandsAfter.Controls.Add(command);
            }
            ZIPSelfExtractorMaker.frmMain.Instance.ucShortcuts.fplCommandsBefore.Controls.Clear();
            node = document.FirstChild.SelectSingleNode(Support.StringResources.GetString(14096));
            // Shortcut elements are read in file order, and each becomes a new ucShortcut appended
            // to the panel in that order.
            nodes = node.SelectNodes(Support.StringResources.GetString(14119));
            if (nodes.Count == 0)
            {
                ZIPSelfExtractorMaker.frmMain.Instance.ucShortcuts.btnAddBefore_Click(null, null);
            }
            for (int i = 0; i < nodes.Count; i++)
            {
                ZIPSelfExtractorMaker.ucShortcut shortcut = new ZIPSelfExtractorMaker.ucShortcut();
                // A false value marks a URL shortcut.
                shortcut.rdFileShortcut.Checked = nodes[i].Attributes[Support.StringResources.GetString(13085)].Value == bool.TrueString;
                // Exactly one of the two radios ends up checked, whatever the saved text is.
                shortcut.rdURLShortcut.Checked = !shortcut.rdFileShortcut.Checked;
                shortcut.txtDescription.Text = nodes[i].Attributes[Support.StringResources.GetString(13164)].Value;
                shortcut.txtHotKey.Text = nodes[i].Attributes[Support.StringResources.GetString(13219)].Value;
                shortcut.txtWorkingDir.Text = nodes[i].Attributes[Support.StringResources.GetString(13131)].Value;
                shortcut.txtArguments.Text = nodes[i].Attributes[Support.StringResources.GetString(12978)].Value;
                shortcut.txtIconLocation.Text = nodes[i].Attributes[Support.StringResources.GetString(13187)].Value;
                shortcut.txtTargetPath.Text = nodes[i].Attributes[Support.StringResources.GetString(13110)].Value;
                shortcut.txtFilename.Text = nodes[i].Attributes[Support.StringResources.GetString(12961)].Value;
                shortcut.txtURL.Text = nodes[i].Attributes[Support.StringResources.GetString(13212)].Value;
                ZIPSelfExtractorMaker.frmMain.Instance.ucShortcuts.fplCommandsBefore.Controls.Add(shortcut);
            }
            // Each saved path is probed on disk. An existing file goes to AddFile, otherwise an
            // existing directory goes to AddFolder, and otherwise the path is listed as missing.
            node = document.FirstChild.SelectSingleNode(Support.StringResources.GetString(14140));
            nodes = node.SelectNodes(Support.StringResources.GetString(14169));
            string missingFiles = "";
            for (int i = 0; i < nodes.Count; i++)
            {
                // File.Exists is false for a directory path, so folders always reach the
                // Directory.Exists branch.
                if (File.Exists(nodes[i].InnerText))
                {
                    ZIPSelfExtractorMaker.frmMain.Instance.ucFilesFolders.AddFile(nodes[i].InnerText);
                }
                else if (Directory.Exists(nodes[i].InnerText))
                {
                    ZIPSelfExtractorMaker.frmMain.Instance.ucFilesFolders.AddFolder(nodes[i].InnerText);
                }
                else
                {
                    // Each missing path adds one line made of the localized prefix, the path and a
                    // newline. Two missing paths give two lines in the error dialog.
                    missingFiles = missingFiles + Support.Localizer.GetLocalizedString(Support.StringResources.GetString(14194)) + nodes[i].InnerText + Environment.NewLine;
                }
            }
            if (missingFiles != string.Empty)
            {
                // The dialog is modal. Returning false skips every setting that follows, namely
                // the ZIP input, design, localization and languages. The password, directory,
                // command, shortcut and found-file changes already made stay applied.
                ZIPSelfExtractorMaker.frmError errorForm = new ZIPSelfExtractorMaker.frmError(Support.Localizer.GetLocalizedString(Support.StringResources.GetString(10980)), missingFiles);
                errorForm.ShowDialog();
                return false;
            }
            node = document.FirstChild.SelectSingleNode(Support.StringResources.GetString(14259));
            // Exactly one of the two input radios is checked: the text "True" selects opening a
            // ZIP, and any other text selects creating a new one.
            ZIPSelfExtractorMaker.frmMain.Instance.ucInput.rdOpenZIP.Checked = node.InnerText == bool.TrueString;
            ZIPSelfExtractorMaker.frmMain.Instance.ucInput.rdCreateNewZIP.Checked = node.InnerText != bool.TrueString;
            node = document.FirstChild.SelectSingleNode(Support.StringResources.GetString(14292));
            ZIPSelfExtractorMaker.frmMain.Instance.ucInput.txtZIPFile.Text = node.InnerText;
            node = document.FirstChild.SelectSingleNode(Support.StringResources.GetString(14319));
            // The main language's text fields are restored into the top-level ucDesign, not into a
            // new page.
            ZIPSelfExtractorMaker.frmMain.Instance.ucDesign.txtWindowTitle.Text = node.InnerText;
            node = document.FirstChild.SelectSingleNode(Support.StringResources.GetString(14346));
            ZIPSelfExtractorMaker.frmMain.Instance.ucDesign.txtMessageBefore.Text = node.InnerText;
            node = document.FirstChild.SelectSingleNode(Support.StringResources.GetString(14377));
            ZIPSelfExtractorMaker.frmMain.Instance.ucDesign.txtMessageAfter.Text = node.InnerText;
            node = document.FirstChild.SelectSingleNode(Support.StringResources.GetString(14406));
            ZIPSelfExtractorMaker.frmMain.Instance.ucDesign.txtAbout.Text = node.InnerText;
            node = document.FirstChild.SelectSingleNode(Support.StringResources.GetString(14429));
            ZIPSelfExtractorMaker.frmMain.Instance.ucDesign.txtBrandingText.Text = node.InnerText;
            node = document.FirstChild.SelectSingleNode(Support.StringResources.GetString(14458));
            ZIPSelfExtractorMaker.frmMain.Instance.ucDesign.txtUnzipButton.Text = node.InnerText;
            node = document.FirstChild.SelectSingleNode(Support.StringResources.GetString(14493));
            // Text matching none of the three values checks no radio, leaving the radios as they
            // were before loading.
            if (node.InnerText == Support.StringResources.GetString(11024))
            {
                ZIPSelfExtractorMaker.frmMain.Instance.ucDesign.rdOK.Checked = true;
            }
            else if (node.InnerText == Support.StringResources.GetString(13535))
            {
                ZIPSelfExtractorMaker.frmMain.Instance.ucDesign.rdYesNo.Checked = true;
            }
            else if (node.InnerText == Support.StringResources.GetString(13532))
            {
                ZIPSelfExtractorMaker.frmMain.Instance.ucDesign.rdOKCancel.Checked = true;
            }
            node = document.FirstChild.SelectSingleNode(Support.StringResources.GetString(14518));
            // Restored before the pictures, so an exception while loading an image leaves this
            // setting already applied.
            ZIPSelfExtractorMaker.frmMain.Instance.ucLocalization.chkAutoSelectLang.Checked = node.InnerText == bool.TrueString;
            node = document.FirstChild.SelectSingleNode(Support.StringResources.GetString(14559));
            // Tag keeps the path, even when it is empty, and SaveProject writes the Tag back. An
            // empty path leaves the current Image as it is. Image.FromFile keeps the file open for
            // as long as the image lives, and throws if the file is missing or is not an image.
            ZIPSelfExtractorMaker.frmMain.Instance.ucDesign.picImage.Tag = node.InnerText;
            if (node.InnerText != string.Empty)
            {
                ZIPSelfExtractorMaker.frmMain.Instance.ucDesign.picImage.Image = System.Drawing.Image.FromFile(node.InnerText);
            }
            node = document.FirstChild.SelectSingleNode(Support.StringResources.GetString(14586));
            ZIPSelfExtractorMaker.frmMain.Instance.ucDesign.picIcon.Tag = node.InnerText;
            if (node.InnerText != string.Empty)
            {
                // The Icon is disposed after ToBitmap, which creates a separate Bitmap, so the
                // picture box does not depend on the icon object.
                using (System.Drawing.Icon icon = new System.Drawing.Icon(node.InnerText))
                    ZIPSelfExtractorMaker.frmMain.Instance.ucDesign.picIcon.Image = icon.ToBitmap();
            }
            // Language nodes are selected under the root. Their order sets the order of lstLang
            // and of the lists appended below.
            System.Xml.XmlNodeList languageNodes = document.FirstChild.SelectNodes(Support.StringResources.GetString(14599));
            // Only lstLang is cleared here; lstDesign, lstExecuteCommand and lstShortcuts are
            // appended to. The languageIndex - 1 mapping that SaveProject relies on therefore
            // holds only if those three lists were empty before loading.
            ZIPSelfExtractorMaker.frmMain.Instance.ucLocalization.lstLang.Items.Clear();
            for (int languageIndex = 0; languageIndex < languageNodes.Count; languageIndex++)
            {
                // The name attribute is required on every language node. A missing one makes
                // .Value throw before the name is added to lstLang.
                string languageName = languageNodes[languageIndex].Attributes[Support.StringResources.GetString(13164)].Value;
                ZIPSelfExtractorMaker.frmMain.Instance.ucLocalization.lstLang.Items.Add(languageName);
                // The first language takes its settings from the top-level elements loaded above
                // and gets no pages of its own.
                if (languageIndex != 0)
                {
                    // A new ucDesign is filled for this language. It joins frmMain only at the end
                    // of this iteration.
                    ZIPSelfExtractorMaker.ucDesign design = new ZIPSelfExtractorMaker.ucDesign();
                    System.Xml.XmlNode languageNode = languageNodes[languageIndex];
                    // The per-language lookups use the same XPath strings as the top-level design,
                    // evaluated relative to the language node.
                    node = languageNode.SelectSingleNode(Support.StringResources.GetString(14319));
                    design.txtWindowTitle.Text = node.InnerText;
                    node = languageNode.SelectSingleNode(Support.StringResources.GetString(14346));
                    design.txtMessageBefore.Text = node.InnerText;
                    node = languageNode.SelectSingleNode(Support.StringResources.GetString(14377));
                    design.txtMessageAfter.Text = node.InnerText;
                    node = languageNode.SelectSingleNode(Support.StringResources.GetString(14406));
                    design.txtAbout.Text = node.InnerText;
                    node = languageNode.SelectSingleNode(Support.StringResources.GetString(14429));
                    design.txtBrandingText.Text = node.InnerText;
                    node = languageNode.SelectSingleNode(Support.StringResources.GetString(14458));
                    design.txtUnzipButton.Text = node.InnerText;
                    node = languageNode.SelectSingleNode(Support.StringResources.GetString(14493));
                    // As with the main design, unmatched text leaves the new control's radios in
                    // their constructed state.
                    if (node.InnerText == Support.StringResources.GetString(11024))
                    {
                        design.rdOK.Checked = true;
                    }
                    else if (node.InnerText == Support.StringResources.GetString(13535))
                    {
                        design.rdYesNo.Checked = true;
                    }
                    else if (node.InnerText == Support.StringResources.GetString(13532))
                    {
                        design.rdOKCancel.Checked = true;
                    }
                    node = languageNode.SelectSingleNode(Support.StringResources.GetString(14559));
                    design.picImage.Tag = node.InnerText;
                    // Unlike the top-level picture, an empty path here sets Image to null
                    // explicitly.
                    if (node.InnerText == string.Empty)
                    {
                        design.picImage.Image = null;
                    }
                    else
                    {
                        // The per-language image file stays open for as long as this Image lives,
                        // as with the main picture.
                        design.picImage.Image = System.Drawing.Image.FromFile(node.InnerText);
                    }
                    node = languageNode.SelectSingleNode(Support.StringResources.GetString(14586));
                    design.picIcon.Tag = node.InnerText;
                    if (node.InnerText == string.Empty)
                    {
                        design.picIcon.Image = null;
                    }
                    else
                    {
                        using (System.Drawing.Icon languageIcon = new System.Drawing.Icon(node.InnerText))
                            design.picIcon.Image = languageIcon.ToBitmap();
                    }
                    // Clear removes any rows the newly constructed control starts with. Only the
                    // saved rows remain, or whatever the add handler adds for an empty list.
                    ZIPSelfExtractorMaker.ucExecuteCommand executeCommand = new ZIPSelfExtractorMaker.ucExecuteCommand();
                    executeCommand.fplCommandsAfter.Controls.Clear();
                    executeCommand.fplCommandsBefore.Controls.Clear();
                    System.Xml.XmlNode beforeNode = languageNode.SelectSingleNode(Support.StringResources.GetString(14013));
                    System.Xml.XmlNodeList beforeNodes = beforeNode.SelectNodes(Support.StringResources.GetString(14046));
                    if (beforeNodes.Count == 0)
                    {
                        // The handler is called on the new page, not on the top-level one, and
                        // with null arguments like the top-level case.
                        executeCommand.btnAddBefore_Click(null, null);
                    }
                    for (int j = 0; j < beforeNodes.Count; j++)
                    {
                        ZIPSelfExtractorMaker.ucCommand command = new ZIPSelfExtractorMaker.ucCommand();
                        node = beforeNodes[j];
                        command.txtFilename.Text = node.Attributes[Support.StringResources.GetString(12961)].Value;
                        command.txtArguments.Text = node.Attributes[Support.StringResources.GetString(12978)].Value;
                        // GetNamedItem and the indexer both return null for a missing attribute,
                        // so either form throws when a flag attribute is absent.
                        command.chkHideWindow.Checked = node.Attributes.GetNamedItem(Support.StringResources.GetString(12997)).Value == bool.TrueString;
                        command.chkWaitForExit.Checked = node.Attributes.GetNamedItem(Support.StringResources.GetString(13018)).Value == bool.TrueString;
                        executeCommand.fplCommandsBefore.Controls.Add(command);
                    }
                    System.Xml.XmlNode afterNode = languageNode.SelectSingleNode(Support.StringResources.GetString(14065));
                    System.Xml.XmlNodeList afterNodes = afterNode.SelectNodes(Support.StringResources.GetString(14046));
                    if (afterNodes.Count == 0)
                    {
                        // An empty after list is handled the same way as the before list, on the
                        // same new page.
                        executeCommand.btnAddAfter_Click(null, null);
                    }
                    for (int j = 0; j < afterNodes.Count; j++)
                    {
                        ZIPSelfExtractorMaker.ucCommand command = new ZIPSelfExtractorMaker.ucCommand();
                        node = afterNodes[j];
                        command.txtFilename.Text = node.Attributes[Support.StringResources.GetString(12961)].Value;
                        command.txtArguments.Text = node.Attributes[Support.StringResources.GetString(12978)].Value;
                        command.chkHideWindow.Checked = node.Attributes.GetNamedItem(Support.StringResources.GetString(12997)).Value == bool.TrueString;
                        command.chkWaitForExit.Checked = node.Attributes.GetNamedItem(Support.StringResources.GetString(13018)).Value == bool.TrueString;
                        executeCommand.fplCommandsAfter.Controls.Add(command);
                    }
                    // A new ucShortcuts page is cleared and filled the same way as the command
                    // page.
                    ZIPSelfExtractorMaker.ucShortcuts shortcuts = new ZIPSelfExtractorMaker.ucShortcuts();
                    shortcuts.fplCommandsBefore.Controls.Clear();
                    // The two lookups are chained. A missing container makes SelectSingleNode
                    // return null, and the SelectNodes call on it then throws.
                    System.Xml.XmlNodeList shortcutNodes = languageNode.SelectSingleNode(Support.StringResources.GetString(14096)).SelectNodes(Support.StringResources.GetString(14119));
                    if (shortcutNodes.Count == 0)
                    {
                        shortcuts.btnAddBefore_Click(null, null);
                    }
                    for (int j = 0; j < shortcutNodes.Count; j++)
                    {
                        ZIPSelfExtractorMaker.ucShortcut shortcut = new ZIPSelfExtractorMaker.ucShortcut();
                        shortcut.rdFileShortcut.Checked = shortcutNodes[j].Attributes[Support.StringResources.GetString(13085)].Value == bool.TrueString;
                        // Exactly one radio ends up checked, as in the top-level shortcut list.
                        shortcut.rdURLShortcut.Checked = !shortcut.rdFileShortcut.Checked;
                        shortcut.txtDescription.Text = shortcutNodes[j].Attributes[Support.StringResources.GetString(13164)].Value;
                        shortcut.txtHotKey.Text = shortcutNodes[j].Attributes[Support.StringResources.GetString(13219)].Value;
                        shortcut.txtWorkingDir.Text = shortcutNodes[j].Attributes[Support.StringResources.GetString(13131)].Value;
                        shortcut.txtArguments.Text = shortcutNodes[j].Attributes[Support.StringResources.GetString(12978)].Value;
                        shortcut.txtIconLocation.Text = shortcutNodes[j].Attributes[Support.StringResources.GetString(13187)].Value;
                        shortcut.txtTargetPath.Text = shortcutNodes[j].Attributes[Support.StringResources.GetString(13110)].Value;
                        shortcut.txtFilename.Text = shortcutNodes[j].Attributes[Support.StringResources.GetString(12961)].Value;
                        shortcut.txtURL.Text = shortcutNodes[j].Attributes[Support.StringResources.GetString(13212)].Value;
                        // Rows are added in file order, matching the order SaveProject wrote them.
                        shortcuts.fplCommandsBefore.Controls.Add(shortcut);
                    }
                    // Added, with the language's wizard steps, only after every part of the
                    // language loaded. An exception above leaves the three lists without this
                    // language, while lstLang already contains its name.
                    ZIPSelfExtractorMaker.frmMain.Instance.lstDesign.Add(design);
                    ZIPSelfExtractorMaker.frmMain.Instance.lstExecuteCommand.Add(executeCommand);
                    ZIPSelfExtractorMaker.frmMain.Instance.lstShortcuts.Add(shortcuts);
                    // Receives the same name that was just added to lstLang for this index.
                    ZIPSelfExtractorMaker.frmMain.Instance.ucLocalization.AddLanguageSteps(languageName);
                }
            }
            // Reached only when every listed file or folder was found and every later lookup
            // succeeded.
            return true;
        }
    }
}
