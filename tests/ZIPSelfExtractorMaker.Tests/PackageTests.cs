using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using Ionic.Zip;
using Support;
using Xunit;

namespace ZIPSelfExtractorMaker.Tests
{
    public class PackageTests : IDisposable
    {
        /// <summary>
        /// Each test gets its own random temp folder, deleted in Dispose.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly frmMain form = new frmMain();
        /// <summary>
        /// The '/' names serve as relative file paths and as the expected entry names in the
        /// archive.
        /// </summary>
        private readonly string[] names = { "a.txt", "b.txt", "c.txt", "folder/d.txt", "folder/sub/e.txt" };

        /// <summary>
        /// A new ZIP of three files and a folder, listed in the Files grid as the user adds them.
        /// </summary>
        public PackageTests()
        {
            Directory.CreateDirectory(Path.Combine(dir, "folder", "sub"));
            foreach (string name in names) File.WriteAllText(Path.Combine(dir, name), "text of " + name);
            form.ucFilesFolders.AddFile(Path.Combine(dir, "a.txt"));
            form.ucFilesFolders.AddFile(Path.Combine(dir, "b.txt"));
            form.ucFilesFolders.AddFile(Path.Combine(dir, "c.txt"));
            // The folder is added with its contents, so d.txt and e.txt land under "folder/".
            form.ucFilesFolders.AddFolder(Path.Combine(dir, "folder"));
            form.ucInput.rdCreateNewZIP.Checked = true;
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private List<string> Build(string exe)
        {
            bool built = false;
            List<string> messages = Dialogs.Run(() => built = PackageBuilder.BuildPackage(exe));
            // BuildPackage returns true exactly when it showed no message.
            Assert.Equal(messages.Count == 0, built);
            return messages;
        }

        private void AssertHoldsFiles(string exe, EncryptionAlgorithm encryption, string password)
        {
            using (ZipFile zip = ZipFile.Read(exe))
            {
                foreach (string name in names)
                {
                    Assert.Equal(encryption, zip[name].Encryption);
                    MemoryStream stream = new MemoryStream();
                    // A null password works for entries that are not encrypted.
                    zip[name].ExtractWithPassword(stream, password);
                    Assert.Equal("text of " + name, System.Text.Encoding.UTF8.GetString(stream.ToArray()));
                }
            }
        }

        [Fact]
        public void NewPackageHoldsTheFilesAtTheRootAndTheFolderUnderItsNameWithTheMessageAsComment()
        {
            string exe = Path.Combine(dir, "out.exe");
            form.ucDesign.txtMessageBefore.Text = "Read me first";
            // "Encrypt" without "ask for a password" stays in the project file only.
            form.ucPassword.chkEncrypt.Checked = true;
            Assert.Empty(Build(exe));
            AssertHoldsFiles(exe, EncryptionAlgorithm.None, null);
            using (ZipFile zip = ZipFile.Read(exe))
            {
                // 7 entries: the five files plus the folder entries "folder/" and "folder/sub/".
                Assert.Equal(7, zip.Count);
                Assert.Equal("Read me first", zip.Comment);
            }
        }

        [Fact]
        public void PackageAsksForThePasswordWithTheDefaultOrTheChosenAlgorithm()
        {
            form.ucPassword.chkAskForPassword.Checked = true;
            form.ucPassword.txtPassword.Text = "secret";
            foreach (bool encrypt in new[] { false, true })
            {
                string exe = Path.Combine(dir, encrypt + ".exe");
                form.ucPassword.chkEncrypt.Checked = encrypt;
                Assert.Empty(Build(exe));
                // Asking for a password without Encrypt gives PkzipWeak; with Encrypt it gives
                // WinZipAes256.
                AssertHoldsFiles(exe, encrypt ? EncryptionAlgorithm.WinZipAes256 : EncryptionAlgorithm.PkzipWeak, "secret");
                using (ZipFile zip = ZipFile.Read(exe))
                {
                    Assert.Throws<BadPasswordException>(() => zip["a.txt"].ExtractWithPassword(new MemoryStream(), "wrong"));
                }
            }
        }

        [Fact]
        public void PackageFromAnExistingZipHoldsItsEntriesEncrypted()
        {
            string source = Path.Combine(dir, "source.zip");
            using (ZipFile zip = new ZipFile())
            {
                // The directory part of each name becomes the path in the archive, so entry names
                // match names.
                foreach (string name in names) zip.AddFile(Path.Combine(dir, name), Path.GetDirectoryName(name));
                zip.Save(source);
            }
            form.ucInput.rdOpenZIP.Checked = true;
            form.ucInput.txtZIPFile.Text = source;
            form.ucPassword.chkAskForPassword.Checked = true;
            form.ucPassword.chkEncrypt.Checked = true;
            form.ucPassword.txtPassword.Text = "secret";
            string exe = Path.Combine(dir, "out.exe");
            Assert.Empty(Build(exe));
            AssertHoldsFiles(exe, EncryptionAlgorithm.WinZipAes256, "secret");
        }

        [Fact]
        public void MissingFileOrUnreadableZipIsReportedWritesNoPackageAndStepsBack()
        {
            string exe = Path.Combine(dir, "out.exe");
            File.Delete(Path.Combine(dir, "b.txt"));
            Assert.Contains("b.txt", Assert.Single(Build(exe)));
            form.ucInput.rdOpenZIP.Checked = true;
            // A text file given as the ZIP cannot be read, and the build reports one message.
            form.ucInput.txtZIPFile.Text = Path.Combine(dir, "a.txt");
            Assert.Single(Build(exe));
            Assert.False(File.Exists(exe));
            // Reached through the wizard, a failed build steps back instead of showing Finish.
            frmMain main = Dialogs.ShowMain();
            main.ucInput.txtZIPFile.Text = form.ucInput.txtZIPFile.Text;
            // Finish is the last step in the list.
            int finish = main.lstMain.Items.Count - 1;
            // Selecting Finish starts the build. The file dialog is answered with exe.
            Assert.Single(Dialogs.Run(() => main.lstMain.SelectedIndex = finish, Dialogs.PickFile(exe)));
            Assert.Equal(finish - 1, main.lstMain.SelectedIndex);
            // The Finish page was never placed on the form.
            Assert.Null(main.ucFinish.Parent);
            main.Dispose();
        }

        [Fact]
        public void FinishWithTestOutputAndCreateNewStartsThePackageAndRestartsTheWizard()
        {
            // Without the extractor window the package unpacks by itself into the unzip folder.
            string exe = Path.Combine(dir, "out.exe");
            form.ucUnzipDirectory.txtUnzipDirectory.Text = Path.Combine(dir, "unzipped");
            form.ucPassword.chkShowExtractorGUI.Checked = false;
            Assert.Empty(Build(exe));
            form.OutputFilepath = exe;
            // Mono loads the extractor's own types before it can load the DotNetZip it carries, so
            // the library is found through MONO_PATH.
            Environment.SetEnvironmentVariable("MONO_PATH", Path.GetDirectoryName(typeof(ZipFile).Assembly.Location));
            ucFinish finish = form.ucFinish;
            finish.chkTestOutput.Checked = true;
            finish.chkCreateNew.Checked = true;
            // btnFinish_Click is not public, so it is invoked by reflection with a null sender and
            // args.
            Assert.Empty(Dialogs.Run(() => typeof(frmMain).GetMethod("btnFinish_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null })));
            // Create new replaces the Finish page with a fresh one.
            Assert.NotSame(finish, form.ucFinish);
            string extracted = Path.Combine(dir, "unzipped", "folder", "sub", "e.txt");
            // Polls for up to 300 × 100 ms = 30 s while the started package extracts itself.
            for (int i = 0; i < 300 && !File.Exists(extracted); i++) Thread.Sleep(100);
            Assert.True(File.Exists(extracted));
        }
    }
}
