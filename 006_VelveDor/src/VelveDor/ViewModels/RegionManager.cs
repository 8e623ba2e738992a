using System.Collections.Generic;

namespace BrireTo.SDK.VelveDor.ViewModels
{
    /// <summary>The named regions of the host's window that show tabs, and the region of the tab shown last.</summary>
    public static class RegionManager
    {
        public static string RegionName { get; set; }

        public static Dictionary<string, object> Regions { get; } = new Dictionary<string, object>();
    }
}
