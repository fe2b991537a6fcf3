using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ZIPSelfExtractorMaker.Tests
{
    /// <summary>
    /// File > Save and File > Open through frmMain's menu handlers and their file dialogs.
    /// </summary>
    public class ProjectTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly string project;

        public ProjectTests()
        {
            Directory.CreateDirectory(Path.Combine(dir, "folder"));
            // The project's own folder holds no images: Mono's file dialog can hang while it
            // draws their thumbnails.
            Directory.CreateDirectory(Path.Combine(dir, "project"));
            project = Path.Combine(dir, "project", "p.zseform");
            File.WriteAllText(Path.Combine(dir, "a.txt"), "a");
            File.WriteAllText(Path.Combine(dir, "b.txt"), "b");
            new Bitmap(4, 4).Save(Path.Combine(dir, "image.png"), ImageFormat.Png);
            using (FileStream stream = File.Create(Path.Combine(dir, "icon.ico"))) SystemIcons.Application.Save(stream);
        }

        public void Dispose()
        {
            // A copy of the list is taken because disposing forms changes the set of open forms.
            foreach (Form form in new List<Form>(Dialogs.OpenForms())) form.Dispose();
            Directory.Delete(dir, true);
        }

        private static void Call(object target, string handler)
        {
            // Handlers may be private; they are called with a null sender and args.
            target.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, new object[] { null, null });
        }

        private static List<string> Menu(frmMain form, string handler, string file)
        {
            // The file dialog the handler opens is answered with file.
            return Dialogs.Run(() => Call(form, handler), Dialogs.PickFile(file));
        }

        private static ucCommand Command(FlowLayoutPanel panel, int row, string file, string arguments)
        {
            ucCommand command = (ucCommand)panel.Controls[row];
            command.txtFilename.Text = file;
            command.txtArguments.Text = arguments;
            return command;
        }

        private static void AddLanguage(frmMain form, string language, string code)
        {
            form.ucLocalization.cmbLanguage.Text = language;
            form.ucLocalization.cmbLangCode.Text = code;
            Call(form.ucLocalization, "btnAdd_Click");
        }

        /// <summary>
        /// Fills every page as a user does, two extra languages included.
        /// </summary>
        private frmMain Filled()
        {
            frmMain form = Dialogs.ShowMain();
            form.ucInput.rdCreateNewZIP.Checked = true;
            form.ucFilesFolders.AddFile(Path.Combine(dir, "a.txt"));
            form.ucFilesFolders.AddFile(Path.Combine(dir, "b.txt"));
            form.ucFilesFolders.AddFolder(Path.Combine(dir, "folder"));
            form.ucPassword.chkEncrypt.Checked = true;
            form.ucPassword.cmbEncryptionAlgorithm.SelectedIndex = 1;
            form.ucPassword.chkAskForPassword.Checked = true;
            form.ucPassword.txtPassword.Text = "pass word";
            form.ucDesign.txtWindowTitle.Text = "Title";
            form.ucDesign.txtMessageBefore.Text = "Before";
            form.ucDesign.txtMessageAfter.Text = "After";
            form.ucDesign.txtAbout.Text = "About us";
            form.ucDesign.txtBrandingText.Text = "Brand";
            form.ucDesign.txtUnzipButton.Text = "Unzip";
            form.ucDesign.rdOKCancel.Checked = true;
            // Tag carries the picked path, so setting it directly stands in for the picker.
            form.ucDesign.picImage.Tag = Path.Combine(dir, "image.png");
            form.ucDesign.picIcon.Tag = Path.Combine(dir, "icon.ico");
            // Each panel starts with one row, so one add gives before-rows 0 and 1 and after-row
            // 0.
            form.ucExecuteCommand.btnAddBefore_Click(null, null);
            Command(form.ucExecuteCommand.fplCommandsBefore, 0, "first.exe", "/a").chkHideWindow.Checked = true;
            Command(form.ucExecuteCommand.fplCommandsBefore, 1, "second.exe", "/b").chkWaitForExit.Checked = true;
            Command(form.ucExecuteCommand.fplCommandsAfter, 0, "after.exe", "/c");
            // The trailing backslash is dropped on reload, as the test below expects "C:\\Out".
            form.ucUnzipDirectory.txtUnzipDirectory.Text = "C:\\Out\\";
            ucShortcut file = (ucShortcut)form.ucShortcuts.fplCommandsBefore.Controls[0];
            file.rdFileShortcut.Checked = true;
            file.txtTargetPath.Text = "app.exe";
            file.txtWorkingDir.Text = "C:\\Work\\";
            file.txtDescription.Text = "App";
            form.ucShortcuts.btnAddBefore_Click(null, null);
            ucShortcut url = (ucShortcut)form.ucShortcuts.fplCommandsBefore.Controls[1];
            url.rdURLShortcut.Checked = true;
            url.txtURL.Text = "https://example.com/";
            // Two languages give index 0 and 1 in lstDesign, lstExecuteCommand and lstShortcuts.
            AddLanguage(form, "Deutsch", "de");
            AddLanguage(form, "Français", "fr");
            for (int i = 0; i < 2; i++)
            {
                form.lstDesign[i].txtWindowTitle.Text = "Title " + i;
                form.lstDesign[i].rdYesNo.Checked = true;
                Command(form.lstExecuteCommand[i].fplCommandsBefore, 0, "lang" + i + ".exe", "");
                ucShortcut shortcut = (ucShortcut)form.lstShortcuts[i].fplCommandsBefore.Controls[0];
                shortcut.rdURLShortcut.Checked = true;
                shortcut.txtURL.Text = "https://example.com/" + i;
            }
            // The German shortcuts get a second row, left as a file shortcut with every field set.
            form.lstShortcuts[0].btnAddBefore_Click(null, null);
            ucShortcut german = (ucShortcut)form.lstShortcuts[0].fplCommandsBefore.Controls[1];
            german.txtTargetPath.Text = "de.exe";
            german.txtWorkingDir.Text = "C:\\De";
            german.txtArguments.Text = "/de";
            german.txtFilename.Text = "Start";
            return form;
        }

        [Fact]
        public void SavedWizardOpensAgainWithEveryPage()
        {
            Menu(Filled(), "tsmSave_Click", project);
            frmMain form = Dialogs.ShowMain();
            Assert.Empty(Menu(form, "tsmOpen_Click", project));

            Assert.True(form.ucInput.rdCreateNewZIP.Checked);
            Assert.Equal(3, form.ucFilesFolders.dgFiles.Rows.Count);
            Assert.True(form.ucPassword.chkEncrypt.Checked);
            Assert.Equal(1, form.ucPassword.cmbEncryptionAlgorithm.SelectedIndex);
            Assert.Equal("pass word", form.ucPassword.txtPassword.Text);
            Assert.Equal("Brand", form.ucDesign.txtBrandingText.Text);
            Assert.True(form.ucDesign.rdOKCancel.Checked);
            Assert.NotNull(form.ucDesign.picIcon.Image);
            Assert.Equal("C:\\Out", form.ucUnzipDirectory.txtUnzipDirectory.Text);
            Assert.Equal("second.exe", ((ucCommand)form.ucExecuteCommand.fplCommandsBefore.Controls[1]).txtFilename.Text);
            Assert.True(((ucCommand)form.ucExecuteCommand.fplCommandsBefore.Controls[1]).chkWaitForExit.Checked);
            Assert.Equal("after.exe", ((ucCommand)form.ucExecuteCommand.fplCommandsAfter.Controls[0]).txtFilename.Text);
            ucShortcut file = (ucShortcut)form.ucShortcuts.fplCommandsBefore.Controls[0];
            Assert.Equal("C:\\Work", file.txtWorkingDir.Text);
            ucShortcut url = (ucShortcut)form.ucShortcuts.fplCommandsBefore.Controls[1];
            Assert.True(url.rdURLShortcut.Checked);
            Assert.Equal("https://example.com/", url.txtURL.Text);

            Assert.Equal(3, form.ucLocalization.lstLang.Items.Count);
            for (int i = 0; i < 2; i++)
            {
                Assert.Equal("Title " + i, form.lstDesign[i].txtWindowTitle.Text);
                Assert.True(form.lstDesign[i].rdYesNo.Checked);
                Assert.Equal("lang" + i + ".exe", ((ucCommand)form.lstExecuteCommand[i].fplCommandsBefore.Controls[0]).txtFilename.Text);
                // Each language keeps its own shortcuts.
                Assert.True(((ucShortcut)form.lstShortcuts[i].fplCommandsBefore.Controls[0]).rdURLShortcut.Checked);
                Assert.Equal("https://example.com/" + i, ((ucShortcut)form.lstShortcuts[i].fplCommandsBefore.Controls[0]).txtURL.Text);
            }
            ucShortcut german = (ucShortcut)form.lstShortcuts[0].fplCommandsBefore.Controls[1];
            Assert.True(german.rdFileShortcut.Checked);
            Assert.Equal(new[] { "de.exe", "C:\\De", "/de", "Start" }, new[] { german.txtTargetPath.Text, german.txtWorkingDir.Text, german.txtArguments.Text, german.txtFilename.Text });
            // The Files step and each language's three steps are in the list again.
            Assert.Equal(9 + 6, form.lstMain.Items.Count);
            // Opening a project selects the Files step.
            Assert.Equal(1, form.lstMain.SelectedIndex);

            // Saved again, the file holds the same shortcut rows.
            string again = Path.Combine(dir, "project", "again.zseform");
            Menu(form, "tsmSave_Click", again);
            // Saving the opened project gives the same shortcut XML, so a load and save
            // round-trips the rows.
            Assert.Equal(Shortcuts(project), Shortcuts(again));
        }

        private static List<string> Shortcuts(string file)
        {
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            document.Load(file);
            List<string> rows = new List<string>();
            foreach (System.Xml.XmlNode row in document.GetElementsByTagName(Support.StringResources.GetString(13068))) rows.Add(row.OuterXml);
            // 5 rows: the two main shortcuts, one URL shortcut per language, and the German file
            // shortcut.
            Assert.Equal(5, rows.Count);
            return rows;
        }

        [Fact]
        public void MissingListedFileIsReportedAndStopsTheLoad()
        {
            Menu(Filled(), "tsmSave_Click", project);
            File.Delete(Path.Combine(dir, "b.txt"));
            frmMain form = Dialogs.ShowMain();
            Func<Form, bool> pick = Dialogs.PickFile(project);
            string error = null;
            // The error dialog's text is captured and the dialog left alone; every other form is
            // answered as a file picker.
            Dialogs.Run(() => Call(form, "tsmOpen_Click"), f =>
            {
                if (!(f is frmError)) return pick(f);
                error = ((frmError)f).txtMsg.Text;
                return false;
            });
            Assert.Contains(Path.Combine(dir, "b.txt"), error);
            // Only the missing file is named, not the ones that exist.
            Assert.DoesNotContain("a.txt", error);
            // The title stays empty, so loading stopped before the Design page was filled.
            Assert.Equal("", form.ucDesign.txtWindowTitle.Text);
        }

        [Fact]
        public void InputPageOpenProjectChoiceOpensTheProjectAndNewEmptiesTheWizard()
        {
            Menu(Filled(), "tsmSave_Click", project);
            frmMain form = Dialogs.ShowMain();
            form.ucInput.rdOpenProject.Checked = true;
            form.ucInput.txtProject.Text = project;
            // Next with "Open project" loads the file and moves on to the Files step.
            Dialogs.Run(() => form.btnNext.PerformClick());
            Assert.Equal("Title", form.ucDesign.txtWindowTitle.Text);
            Assert.Equal(3, form.ucLocalization.lstLang.Items.Count);
            Assert.Equal(Support.Localizer.GetLocalizedString("MnuFile"), form.lstMain.SelectedItem);

            Call(form, "tsmNew_Click");
            Assert.Equal("", form.ucDesign.txtWindowTitle.Text);
            Assert.Equal(0, form.ucFilesFolders.dgFiles.Rows.Count);
            Assert.Single(form.ucLocalization.lstLang.Items);
            Assert.Empty(form.lstDesign);
            // New returns to the eight base steps, with no Files step and no languages.
            Assert.Equal(8, form.lstMain.Items.Count);
        }
    }
}
