using System;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    /// <summary>
    /// The platform the program runs on
    /// </summary>
    public static class PlatformUtilities
    {
        public static bool IsMac => OperatingSystem.IsMacOS();

        public static bool IsxDroid => OperatingSystem.IsAndroid();
    }
}
