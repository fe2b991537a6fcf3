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
                foreach (Form form in new List<Form>(EnumerateForms()))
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
        /// Answers a Mono file dialog: types the path into its file name box and presses its
        /// Open or Save button.
        /// </summary>
        public static Func<Form, bool> PickFile(string path)
        {
            return form =>
            {
                ComboBox name = Find<ComboBox>(form, box => box.DropDownStyle == ComboBoxStyle.DropDown);
                Button accept = Find<Button>(form, button => button.Text == "Open" || button.Text == "Save");
                if (name == null || accept == null) return false;
                name.Text = path;
                accept.PerformClick();
                return true;
            };
        }

        private static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            foreach (Control control in parent.Controls)
            {
                T found = control as T;
                if (found != null && match(found)) return found;
                found = Find(control, match);
                if (found != null) return found;
            }
            return null;
        }

        private static IEnumerable<Form> EnumerateForms()
        {
            foreach (Form form in Application.OpenForms) yield return form;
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
