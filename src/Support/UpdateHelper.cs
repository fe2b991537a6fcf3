using System;
using System.Diagnostics;
using System.Net;
using System.Windows.Forms;
using ZIPSelfExtractorMaker.Properties;

namespace Support
{
    /// <summary>
    /// Asks the update server (Settings.UpdateServerUrl) for the newest version of the program,
    /// which it answers as plain text, and compares it with this assembly's version.
    /// </summary>
    internal static class UpdateHelper
    {
        /// <summary>
        /// A silent check speaks only of a newer version; otherwise the user is told the answer
        /// either way, also when the server cannot be reached.
        /// </summary>
        public static void CheckVersion(bool silent)
        {
            Version newest;
            try
            {
                using (WebClient client = new WebClient())
                {
                    newest = new Version(client.DownloadString(Settings.Default.UpdateServerUrl).Trim());
                }
            }
            catch (Exception)
            {
                if (!silent)
                {
                    ProductInfo.ShowWarning("The update server could not be reached. Please try again later.");
                }
                return;
            }

            if (newest > typeof(UpdateHelper).Assembly.GetName().Version)
            {
                if (MessageBox.Show("Version " + newest + " is available. Open the download page?", ProductInfo.AppName, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    Process.Start(ProductInfo.WebSite);
                }
            }
            else if (!silent)
            {
                ProductInfo.ShowMessage("You have the newest version.");
            }
        }

        /// <summary>
        /// Checks silently when the last check (Settings.LastVersionCheck) is seven days old or
        /// more.
        /// </summary>
        public static void InitializeCheckVersionWeek()
        {
            if (DateTime.Now - Settings.Default.LastVersionCheck < TimeSpan.FromDays(7))
            {
                return;
            }
            Settings.Default.LastVersionCheck = DateTime.Now;
            Settings.Default.Save();
            CheckVersion(true);
        }
    }
}
