using System.Configuration;

namespace ZIPSelfExtractorMaker.Properties
{
    /// <summary>
    /// The user's settings, kept between runs by Save().
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized makes access from several threads take a lock. All code shares this one
        /// instance through Default.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The recent-path settings start empty.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string AddFilesRecent
        {
            get { return (string)this["AddFilesRecent"]; }
            set { this["AddFilesRecent"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string AddFolderRecent
        {
            get { return (string)this["AddFolderRecent"]; }
            set { this["AddFolderRecent"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ImportListRecent
        {
            get { return (string)this["ImportListRecent"]; }
            set { this["ImportListRecent"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Language
        {
            // The key comes from StringResources rather than a literal, so the getter and the
            // setter must keep using the same call.
            get { return (string)this[Support.StringResources.GetString(13626)]; }
            set { this[Support.StringResources.GetString(13626)] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Price
        {
            get { return (string)this["Price"]; }
            set { this["Price"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool Maximized
        {
            get { return (bool)this["Maximized"]; }
            set { this["Maximized"] = value; }
        }

        /// <summary>
        /// Width, Height, Left and Top stay -1 until a value is saved.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("-1")]
        public int Width
        {
            get { return (int)this["Width"]; }
            set { this["Width"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("-1")]
        public int Height
        {
            get { return (int)this["Height"]; }
            set { this["Height"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("-1")]
        public int Left
        {
            get { return (int)this["Left"]; }
            set { this["Left"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("-1")]
        public int Top
        {
            get { return (int)this["Top"]; }
            set { this["Top"] = value; }
        }

        /// <summary>
        /// The licence server that the registration dialog sends keys to.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("https://licensing.zipselfextractor.example/activate")]
        public string LicenseServerUrl
        {
            // Being user-scoped, this address can differ per user and is saved with the rest by
            // Save().
            get { return (string)this["LicenseServerUrl"]; }
            set { this["LicenseServerUrl"] = value; }
        }

        /// <summary>
        /// The update server that answers with the newest version of the program.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("https://update.zipselfextractor.example/version")]
        public string UpdateServerUrl
        {
            get { return (string)this["UpdateServerUrl"]; }
            set { this["UpdateServerUrl"] = value; }
        }

        /// <summary>
        /// The day of the last weekly update check.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("2000-01-01")]
        public System.DateTime LastVersionCheck
        {
            // The stored text is turned into a DateTime when it is read, so the default text must
            // parse as a date.
            get { return (System.DateTime)this["LastVersionCheck"]; }
            set { this["LastVersionCheck"] = value; }
        }
    }
}
