/*
 * Sorts the running system into four cases from its platform and version numbers.
 */
using System;

namespace TELRAVIK.UpdateWizard.Common
{
    /// <summary>
    /// Tells which operating system the program runs on.
    /// </summary>
    public static class OSUtils
    {
        public enum OSList
        {
            Windows_2k,
            Windows_XP,
            Windows_Vista_Or_Later,
            Other
        }

        public static OSList GetCurrentOS()
        {
            OperatingSystem os = Environment.OSVersion;
            if (os.Platform != PlatformID.Win32NT)
                return OSList.Other;
            if (os.Version.Major >= 6)
                return OSList.Windows_Vista_Or_Later;
            // Below major version 6, minor 0 counts as Windows_2k and any other minor, such as 5.1
            // or 5.2, as Windows_XP.
            return os.Version.Minor == 0 ? OSList.Windows_2k : OSList.Windows_XP;
        }
    }
}
