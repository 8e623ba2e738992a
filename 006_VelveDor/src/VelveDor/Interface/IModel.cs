using System.Collections.Generic;
using BrireTo.SDK.LorvaDex.Utilities;

namespace BrireTo.SDK.VelveDor.Interface
{
    /// <summary>
    /// A meter as the mobile app lists it and as its pages show it (the meter's view model).
    /// </summary>
    public interface IModel
    {
        /// <summary>The name the app shows for the meter.</summary>
        string DeviceNickname { get; set; }

        /// <summary>The dosimeter family of the meter, for the pages that differ by it.</summary>
        MeterModel DeviceModel { get; }

        /// <summary>The log the meter is recording.</summary>
        LogType RecordingLogType { get; }

        /// <summary>Whether the meter's kiosk (its configurations) shows on its page.</summary>
        bool IsKioskVisible { get; set; }

        /// <summary>The rows of the meter's info page: each title with its value.</summary>
        IList<KeyValuePair<string, string>> InfoPageTitles { get; }
    }

    /// <summary>The dosimeter families the pages tell apart.</summary>
    public enum MeterModel
    {
        Unknown,
        Mx21,
        Mx25
    }
}
