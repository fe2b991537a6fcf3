using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Windows Forms state (frmMain.Instance, Settings, the registry) is shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZIPSelfExtractorMaker.Tests
{
    /// <summary>
    /// Runs code that may open modal dialogs (message boxes, ShowDialog) and closes each dialog
    /// that opens, recording its caption and message; a dialog that <c>answer</c> answers is not
    /// recorded.
    /// </summary>
    internal static class Dialogs
    {
        public static List<string> Run(Action action, Func<Form, bool> answer = null)
        {
            List<string> seen = new List<string>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form form in new List<Form>(OpenForms()))
                {
                    if (!form.Modal || form.Tag as string == "seen") continue;
                    form.Tag = "seen";
                    if (answer != null && answer(form)) continue;
                    seen.Add(form.Text + "|" + MessageText(form));
                    form.DialogResult = DialogResult.OK;
                    form.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return seen;
        }

        /// <summary>
        /// Answers a Mono file or folder dialog with the given path, as a user typing or picking
        /// it, and presses its Open, Save or OK button.
        /// </summary>
        public static Func<Form, bool> PickFile(string path)
        {
            // Mono's dialog starts in the desktop folder and refuses to save while it is missing.
            System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            return f =>
            {
                FieldInfo owner = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance);
                if (owner == null) return false;
                // Mono's file dialog makes thumbnails of the images in its folder on a thread that
                // waits on this one; Open deadlocks unless that thread has finished.
                for (int i = 0; i < 20; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                FolderBrowserDialog folder = owner.GetValue(f) as FolderBrowserDialog;
                if (folder != null) folder.SelectedPath = path;
                Control name = null;
                foreach (Control c in f.Controls)
                    if (c.GetType() == typeof(ComboBox) && (name == null || c.Location.Y < name.Location.Y)) name = c;
                if (name != null) name.Text = path;
                // Pressed after this tick, so that a message box the dialog opens is answered too.
                foreach (Control c in f.Controls)
                    if (c is Button && (c.Text == "Open" || c.Text == "Save" || c.Text == "OK")) f.BeginInvoke((Action)((Button)c).PerformClick);
                return true;
            };
        }

        public static IEnumerable<Form> OpenForms()
        {
            foreach (Form form in Application.OpenForms) yield return form;
        }

        public static frmMain ShowMain()
        {
            // The weekly update check stays quiet: it is not for the tests to reach a server.
            ZIPSelfExtractorMaker.Properties.Settings.Default.LastVersionCheck = DateTime.Now;
            frmMain form = new frmMain();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// The text of a message box: Mono keeps it in a private field of its message box form.
        /// </summary>
        private static string MessageText(Form form)
        {
            FieldInfo field = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return field == null ? "" : field.GetValue(form) as string;
        }
    }
}
