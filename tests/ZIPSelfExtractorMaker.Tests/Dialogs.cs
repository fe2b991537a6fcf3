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
    /// that opens, recording its caption and message.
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
                    seen.Add(form.Text + "|" + MessageText(form));
                    if (answer == null || !answer(form))
                    {
                        form.DialogResult = DialogResult.OK;
                        form.Close();
                    }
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
