using System;
using System.Windows.Forms;

namespace Support
{
    /// <summary>
    /// The product's names and addresses, and the message boxes that the program shows.
    /// </summary>
    internal static class ProductInfo
    {
        public static string AppName = "ZIP Self-Extractor Maker";
        public static string ZIPMakerTitle;
        public static string globAppTitle;
        public static string WebSite = "https://www.zipselfextractor.example/";
        public static string URLHelp = "https://help.zipselfextractor.example/";
        public static string PurchaseUrl = "https://www.zipselfextractor.example/buy/";
        public static string uzipMakerLink = "https://www.zipselfextractor.example/";
        public static string PurchaseReference;
        public static string TrialNotice = "The full version has no time limit and no reminder.";
        public static string SpecialCode;
        public static string[] Arguments = new string[0];

        /// <summary>
        /// The product prefix that the activation request carries.
        /// </summary>
        public static string prefix = "ZSEM";

        /// <summary>
        /// The licence server's address, from Settings.
        /// </summary>
        public static string serverUrl
        {
            // Settings are read on every access, so a changed LicenseServerUrl takes effect at
            // once.
            get { return ZIPSelfExtractorMaker.Properties.Settings.Default.LicenseServerUrl; }
        }

        /// <summary>
        /// The titles are set before any member is used, so none of them is ever read as null.
        /// </summary>
        static ProductInfo()
        {
            Initialize();
        }

        public static void Initialize()
        {
            string version = typeof(ProductInfo).Assembly.GetName().Version.ToString(3);
            ZIPMakerTitle = AppName + " " + version;
            globAppTitle = ZIPMakerTitle;
            PurchaseReference = AppName + " " + version;
            // Uses the machine's NetBIOS name, which can differ from the ComputerId that
            // ControlState uses.
            SpecialCode = "Computer: " + Environment.MachineName;
        }

        /// <summary>
        /// Shows the same information box as ShowMessage.
        /// </summary>
        public static void ShowAPIMessage(string message)
        {
            ShowMessage(message);
        }

        public static void ShowMessage(string message)
        {
            MessageBox.Show(message, AppName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowWarning(string message)
        {
            MessageBox.Show(message, AppName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
