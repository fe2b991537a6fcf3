using System.Resources;
using System.Threading;

namespace Support
{
    /// <summary>
    /// Looks texts up by key in the current UI culture; a key with no text is its own text.
    /// </summary>
    internal static class Localizer
    {
        private static readonly ResourceManager strings = new ResourceManager("Support.LocalizedStrings", typeof(Localizer).Assembly);

        public static string GetLocalizedString(string key)
        {
            string text = strings.GetString(key, Thread.CurrentThread.CurrentUICulture);
            return text ?? key;
        }
    }
}
