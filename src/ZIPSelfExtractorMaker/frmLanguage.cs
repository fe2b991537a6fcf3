using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Threading;
using ZIPSelfExtractorMaker.Properties;

namespace ZIPSelfExtractorMaker
{
    /// <summary>
    /// The UI languages that the Language menu offers, and the choice kept in Settings.
    /// </summary>
    public static class frmLanguage
    {
        public static List<string> LangCodes = new List<string>();
        public static List<string> LangDesc = new List<string>();
        public static List<Image> LangImg = new List<Image>();

        public static void SetLanguages()
        {
            LangCodes.Clear();
            LangDesc.Clear();
            LangImg.Clear();
            AddLanguage("en", "English");
            AddLanguage("de", "Deutsch");
            AddLanguage("el", "Ελληνικά");
            AddLanguage("es", "Español");
            AddLanguage("fr", "Français");
            AddLanguage("hu", "Magyar");
            AddLanguage("it", "Italiano");
            AddLanguage("ja", "日本語");
            AddLanguage("pl", "Polski");
        }

        private static void AddLanguage(string code, string name)
        {
            LangCodes.Add(code);
            LangDesc.Add(name);
            // A blank placeholder flag.
            LangImg.Add(new Bitmap(16, 11));
        }

        /// <summary>
        /// Applies the language kept in Settings, when there is one, to this thread's UI culture.
        /// </summary>
        public static void SetLanguage()
        {
            if (Settings.Default.Language != string.Empty)
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(Settings.Default.Language);
            }
        }
    }
}
