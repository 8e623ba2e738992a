using System.Collections.Generic;
using BrireTo.SDK.VelveDor.Interface;

namespace DrariTec.Services
{
    /// <summary>
    /// The app's lists of meters, kept while it runs.
    /// </summary>
    public static class LocalFileStorage
    {
        /// <summary>The meters the app has.</summary>
        public static List<IModel> Meters { get; } = new List<IModel>();

        /// <summary>The meters in the order the list shows them (as the user sorted them).</summary>
        public static List<IModel> SortedMetersList { get; } = new List<IModel>();

        /// <summary>The meters the user hid.</summary>
        public static List<IModel> HiddenMetersList { get; } = new List<IModel>();

        /// <summary>The HVM200 meters the app has.</summary>
        public static List<IModel> Hvm200List { get; } = new List<IModel>();

        /// <summary>The meter last chosen in the list.</summary>
        public static IModel CurrentDevice { get; set; }
    }
}
