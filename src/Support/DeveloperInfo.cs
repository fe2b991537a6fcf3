namespace Support
{
    /// <summary>
    /// The developer's addresses that the Help menu opens.
    /// </summary>
    internal static class DeveloperInfo
    {
        public const string URLYouTube = "https://videos.zipselfextractor.example/channel";
        /// <summary>
        /// A share address: frmMain appends the encoded product link.
        /// </summary>
        public const string URLFaceBook = "https://social.zipselfextractor.example/share?u=";
        public const string URLTweeter = "https://news.zipselfextractor.example/";
        public const string URLMyWebsite = "https://www.zipselfextractor.example/";
    }
}
