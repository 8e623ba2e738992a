using System;
using BrireTo.SDK.LorvaDex.Utilities;

namespace BrireTo.SDK.VelveDor.Base
{
    /// <summary>What the program runs on and beside.</summary>
    public static class AppState
    {
        public static bool IsMac => PlatformUtilities.IsMac;

        public static bool IsWindows => OperatingSystem.IsWindows();

        /// <summary>Set by the host program when a Nuvoe installation is present beside it.</summary>
        public static bool IsNuvoePresent { get; set; }
    }
}
