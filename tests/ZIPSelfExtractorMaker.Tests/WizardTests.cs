using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Support;
using Xunit;
using ZIPSelfExtractorMaker.Properties;

namespace ZIPSelfExtractorMaker.Tests
{
    public class WizardTests : IDisposable
    {
        frmMain form;
        /// <summary>
        /// Each test gets its own folder, deleted in Dispose.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "wizard-" + Guid.NewGuid().ToString("N"));
        readonly string zip;

        public WizardTests()
        {
            Directory.CreateDirectory(dir);
            // An empty file is enough to pass the "Zip File not Valid." check; only a missing path
            // fails it.
            zip = Temp("in.zip", "");
            form = Dialogs.ShowMain();
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(dir, true);
        }

        string Temp(string name, string text)
        {
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        static T Get<T>(object o, string name)
        {
            // Reads a field by name, public or private, so tests reach the designer's controls.
            return (T)o.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>
        /// The current page is the first control inside the FMain panel.
        /// </summary>
        Control Page { get { return Get<FlowLayoutPanel>(form, "FMain").Controls[0]; } }

        List<string> Press(object owner, string button, Func<Form, bool> answer = null)
        {
            return Dialogs.Run(() => Get<Button>(owner, button).PerformClick(), answer);
        }

        void Go(int step)
        {
            form.lstMain.SelectedIndex = step;
            // Lets the selection change show its page before the test looks.
            Application.DoEvents();
        }

        [Fact]
        public void NextPrevAndListWalkEveryStepUnderItsLabelAndTheInputChoiceSetsTheFilesStep()
        {
            // Eight labels: seven pages, then Finish.
            string[] keys = { "MnuInput", "MnuPassword", "MnuDesign", "Execute Command", "MnuUnzipDirectory", "MnuShortcuts", "MnuLocalization", "MnuFinishNew" };
            Type[] pages = { typeof(ucInput), typeof(ucPassword), typeof(ucDesign), typeof(ucExecuteCommand), typeof(ucUnzipDirectory), typeof(ucShortcuts), typeof(ucLocalization) };
            Assert.Equal(keys.Length, form.lstMain.Items.Count);
            // A ZIP path that exists lets Next pass the Input page.
            form.ucInput.txtZIPFile.Text = zip;
            for (int i = 0; i < pages.Length; i++)
            {
                Assert.Equal(Localizer.GetLocalizedString(keys[i]), form.lstMain.Items[i]);
                Assert.IsType(pages[i], Page);
                // Next is not pressed on the last page, since the step after it is Finish.
                if (i < pages.Length - 1) form.btnNext.PerformClick();
            }
            Assert.Equal(Localizer.GetLocalizedString(keys[7]), form.lstMain.Items[7]);
            for (int i = pages.Length - 1; i > 0; i--) Press(form, "btnPrev");
            Assert.IsType<ucInput>(Page);
            Go(5);
            Assert.IsType<ucShortcuts>(Page);
            Go(0);

            string file = Localizer.GetLocalizedString("MnuFile");
            form.ucInput.rdCreateNewZIP.Checked = true;
            form.btnNext.PerformClick();
            // "Create new ZIP" inserts the Files step at index 1.
            Assert.Equal(file, form.lstMain.Items[1]);
            Assert.IsType<ucFilesFolders>(Page);
            form.ucFilesFolders.AddFile(zip);
            Press(form, "btnPrev");
            form.btnNext.PerformClick();
            // Going back and forward again leaves one Files step, not two.
            Assert.Equal(file, form.lstMain.Items[1]);
            Assert.Equal(9, form.lstMain.Items.Count);
            Assert.IsType<ucFilesFolders>(Page);
            Press(form, "btnPrev");
            form.ucInput.rdOpenZIP.Checked = true;
            form.btnNext.PerformClick();
            // "Open ZIP" takes the Files step out again.
            Assert.Equal(8, form.lstMain.Items.Count);
            Assert.IsType<ucPassword>(Page);
        }

        [Fact]
        public void ValidationKeepsTheWizardOnItsPageWithItsMessage()
        {
            string caption = ProductInfo.AppName + "|";
            // The project path is still empty here.
            form.ucInput.rdOpenProject.Checked = true;
            Assert.Equal(new[] { caption + "Project File not Valid." }, Dialogs.Run(() => form.btnNext.PerformClick()));
            form.ucInput.txtProject.Text = zip + ".missing";
            Assert.Equal(new[] { caption + "Project File not Valid." }, Dialogs.Run(() => form.btnNext.PerformClick()));
            form.ucInput.rdOpenZIP.Checked = true;
            Assert.Equal(new[] { caption + "Zip File not Valid." }, Dialogs.Run(() => form.btnNext.PerformClick()));
            form.ucInput.txtZIPFile.Text = zip + ".missing";
            Assert.Equal(new[] { caption + "Zip File not Valid." }, Dialogs.Run(() => form.btnNext.PerformClick()));
            Assert.IsType<ucInput>(Page);

            form.ucInput.txtZIPFile.Text = zip;
            form.btnNext.PerformClick();
            form.ucPassword.chkAskForPassword.Checked = true;
            Assert.Equal(new[] { caption + "Password is Required." }, Dialogs.Run(() => form.btnNext.PerformClick()));
            Assert.IsType<ucPassword>(Page);

            form.ucPassword.txtPassword.Text = "secret";
            Press(form, "btnPrev");
            form.ucInput.rdCreateNewZIP.Checked = true;
            form.btnNext.PerformClick();
            Assert.Equal(new[] { caption + "Files or Folders are Required." }, Dialogs.Run(() => form.btnNext.PerformClick()));
            Assert.IsType<ucFilesFolders>(Page);
        }

        [Fact]
        public void FilesFoldersAndListsAreAddedAndTheRecentListsSurviveARestart()
        {
            string[] saved = { Settings.Default.AddFilesRecent, Settings.Default.AddFolderRecent, Settings.Default.ImportListRecent };
            try
            {
                string a = Temp("a.txt", "a"), b = Temp("b.txt", "b"), sub = Path.Combine(dir, "sub");
                Directory.CreateDirectory(sub);
                // The list names a folder, a file and a missing path. The missing path adds no
                // row.
                string list = Temp("list.txt", sub + Environment.NewLine + a + Environment.NewLine + zip + ".missing");
                form.ucInput.rdCreateNewZIP.Checked = true;
                form.btnNext.PerformClick();
                ucFilesFolders files = form.ucFilesFolders;
                // Quoted names in one answer select two files at once.
                Dialogs.Run(() => files.tsdbAddFile.PerformButtonClick(), Dialogs.PickFile("\"" + a + "\" \"" + b + "\""));
                Dialogs.Run(() => files.tsdbAddFolder.PerformButtonClick(), Dialogs.PickFile(sub));
                Dialogs.Run(() => files.tsdbImportList.PerformButtonClick(), Dialogs.PickFile(list));
                List<string> rows = new List<string>();
                foreach (DataGridViewRow row in files.dgFiles.Rows) rows.Add((string)row.Cells[StringResources.GetString(13278)].Value);
                // a and b from Add File, sub from Add Folder, then sub and a from the list.
                Assert.Equal(new[] { a, b, sub, sub, a }, rows);

                form.Close();
                Settings.Default.Reload();
                form = Dialogs.ShowMain();
                form.ucInput.rdCreateNewZIP.Checked = true;
                form.btnNext.PerformClick();
                files = form.ucFilesFolders;
                // The recent lists put the newest entry first, so b comes before a.
                Assert.Equal(new[] { b, a }, new[] { files.tsdbAddFile.DropDownItems[0].Text, files.tsdbAddFile.DropDownItems[1].Text });
                Assert.Equal(sub, files.tsdbAddFolder.DropDownItems[0].Text);
                Assert.Equal(list, files.tsdbImportList.DropDownItems[0].Text);
                files.tsdbAddFile.DropDownItems[1].PerformClick();
                files.tsdbImportList.DropDownItems[0].PerformClick();
                // a from the recent files, then sub and a from the list.
                Assert.Equal(3, files.dgFiles.Rows.Count);
                Assert.Equal(a, files.dgFiles.Rows[0].Cells[0].Value);
                // Using a recent entry moves it to the top.
                Assert.Equal(a, files.tsdbAddFile.DropDownItems[0].Text);
            }
            finally
            {
                Settings.Default.AddFilesRecent = saved[0];
                Settings.Default.AddFolderRecent = saved[1];
                Settings.Default.ImportListRecent = saved[2];
                Settings.Default.Save();
            }
        }

        [Fact]
        public void CommandRowsAreAddedAndDeletedAndAnOsLineIsCopied()
        {
            form.ucInput.txtZIPFile.Text = zip;
            Go(3);
            ucExecuteCommand page = Assert.IsType<ucExecuteCommand>(Page);
            foreach (string panel in new[] { "Before", "After" })
            {
                FlowLayoutPanel rows = Get<FlowLayoutPanel>(page, "fplCommands" + panel);
                Press(page, "btnAdd" + panel);
                Press(page, "btnAdd" + panel);
                ucCommand first = (ucCommand)rows.Controls[0], middle = (ucCommand)rows.Controls[1], last = (ucCommand)rows.Controls[2];
                // Focusing a row highlights it, and btnDel removes the highlighted row, here
                // first.
                last.txtFilename.Focus();
                Application.DoEvents();
                first.txtArguments.Focus();
                Application.DoEvents();
                Assert.Equal(Color.LightYellow, first.BackColor);
                Assert.NotEqual(Color.LightYellow, last.BackColor);
                Press(page, "btnDel" + panel);
                Assert.Equal(new Control[] { middle, last }, rows.Controls.Cast<Control>());
                Press(page, "btnDel" + panel);
                // Deletes stop at one row, so middle stays.
                Press(page, "btnDel" + panel);
                Assert.Equal(new Control[] { middle }, rows.Controls.Cast<Control>());
            }
            ComboBox os = Get<ComboBox>(page, "cbOS");
            os.SelectedIndex = 1;
            Press(page, "btnCopyCommand");
            // The clipboard gets the selected entry up to its "  #" part.
            Assert.Equal(((string)os.SelectedItem).Split(new[] { "  #" }, StringSplitOptions.None)[0], Clipboard.GetText());
        }

        [Fact]
        public void ShortcutRowsAreAddedAndDeletedAsFileOrUrlShortcuts()
        {
            form.ucInput.txtZIPFile.Text = zip;
            Go(5);
            ucShortcuts page = Assert.IsType<ucShortcuts>(Page);
            FlowLayoutPanel rows = page.fplCommandsBefore;
            Assert.Single(rows.Controls);
            Press(page, "btnAddBefore");
            Press(page, "btnAddBefore");
            ucShortcut file = (ucShortcut)rows.Controls[0], url = (ucShortcut)rows.Controls[1];
            // Each added shortcut row starts a new line in the flow panel.
            Assert.True(rows.GetFlowBreak(url));
            file.txtTargetPath.Text = zip;
            url.rdURLShortcut.Checked = true;
            url.txtURL.Text = "http://127.0.0.1/";
            Assert.True(file.rdFileShortcut.Checked && !url.rdFileShortcut.Checked);
            file.txtTargetPath.Focus();
            Application.DoEvents();
            Press(page, "btnDelBefore");
            Press(page, "btnDelBefore");
            // The focused file row and the extra row go; one row stays, as in the command panels.
            Press(page, "btnDelBefore");
            Assert.Equal(new Control[] { url }, rows.Controls.Cast<Control>());
        }

        [Fact]
        public void DesignShowsThePickedImageAndIcon()
        {
            string image = Path.Combine(dir, "logo.png"), icon = Path.Combine(dir, "logo.ico");
            using (Bitmap bitmap = new Bitmap(20, 10)) bitmap.Save(image, ImageFormat.Png);
            using (FileStream stream = File.Create(icon)) SystemIcons.Application.Save(stream);
            form.ucInput.txtZIPFile.Text = zip;
            Go(2);
            ucDesign page = Assert.IsType<ucDesign>(Page);
            Press(page, "btnImage", Dialogs.PickFile(image));
            Press(page, "btnIcon", Dialogs.PickFile(icon));
            Assert.Equal(new Size(20, 10), page.picImage.Image.Size);
            Assert.Equal(image, page.picImage.Tag);
            Assert.NotNull(page.picIcon.Image);
            Assert.Equal(icon, page.picIcon.Tag);
        }

        [Fact]
        public void EachLanguageAddsItsThreeStepsAndRemovingOneRemovesExactlyItsSteps()
        {
            form.ucInput.txtZIPFile.Text = zip;
            Go(6);
            ucLocalization page = form.ucLocalization;
            Assert.Equal(new[] { ProductInfo.AppName + "|You should select Language that you want to remove!" }, Press(page, "btnRemove"));
            page.lstLang.SelectedIndex = 0;
            Assert.Equal(new[] { ProductInfo.AppName + "|Default (Original language) can not be removed!" }, Press(page, "btnRemove"));
            Assert.Equal(new[] { ProductInfo.AppName + "|Please select Language!" }, Press(page, "btnAdd"));
            List<string> seen = new List<string>();
            // "fr" twice: the second add gives the only message.
            foreach (string code in new[] { "de", "fr", "fr" })
            {
                page.cmbLangCode.SelectedIndex = page.cmbLangCode.Items.IndexOf(code);
                seen.AddRange(Press(page, "btnAdd"));
            }
            Assert.Equal(new[] { ProductInfo.AppName + "|Language already exists!" }, seen);
            // 8 base steps + 3 per language × 2 = 14.
            Assert.Equal(14, form.lstMain.Items.Count);
            Action<int, int> steps = (first, language) =>
            {
                // Index 0 of lstLang is the Default language, so language n sits at n + 1.
                string name = (string)page.lstLang.Items[language + 1];
                string[] labels = { "Design", "Execute Command", "Shortcuts" };
                Control[] pages = { form.lstDesign[language], form.lstExecuteCommand[language], form.lstShortcuts[language] };
                for (int i = 0; i < 3; i++)
                {
                    Assert.Equal(name + " / " + labels[i], form.lstMain.Items[first + i]);
                    Go(first + i);
                    Assert.Same(pages[i], Page);
                }
            };
            // The first language's steps follow Localization at 6; the second's follow at 10.
            steps(7, 0);
            steps(10, 1);
            Assert.Equal(Localizer.GetLocalizedString("MnuFinishNew"), form.lstMain.Items[13]);

            Go(6);
            page.lstLang.SelectedIndex = 1;
            Press(page, "btnRemove");
            // Removing one language removes exactly its three steps: 14 − 3 = 11.
            Assert.Equal(11, form.lstMain.Items.Count);
            Assert.Single(form.lstShortcuts);
            steps(7, 0);
            Assert.Equal(Localizer.GetLocalizedString("MnuFinishNew"), form.lstMain.Items[10]);
            Go(6);
            page.cmbLangCode.SelectedIndex = page.cmbLangCode.Items.IndexOf("de");
            Press(page, "btnAdd");
            // A language added again puts its steps after the remaining language's.
            steps(10, 1);
        }
    }
}
