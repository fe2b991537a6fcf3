using System;

namespace Support
{
    internal static class PackageBuilder
    {
        public static bool BuildPackage(string path) { throw new NotImplementedException("issue 5"); }
    }
}
