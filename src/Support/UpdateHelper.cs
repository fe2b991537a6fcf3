using System;

namespace Support
{
    internal static class UpdateHelper
    {
        public static void CheckVersion(bool silent) { throw new NotImplementedException("issue 7"); }
        public static void InitializeCheckVersionWeek() { }
    }
}
