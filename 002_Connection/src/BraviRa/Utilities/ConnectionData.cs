/*
 * Defines the string tags that connection-server responses carry, such as added or removed meters,
 * full reports, errors, download progress, ping results and auto-download pause or resume, plus a
 * three-value connection state.
 */
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace BrireTo.SDK.BraviRa.Utilities
{
    public static class ConnectionServerResponses
    {
        public const string METERS_ADDED = "added";
        public const string METERS_REMOVED = "removed";
        public const string FULL_METER_REPORT = "full";
        public const string ENDPOINT_RESOVLED = "resolved";
        public const string DUPLICATE_FOUND = "duplicate_found";
        public const string DISCOVERED = "discovered";
        public const string ERROR = "error";
        public const string DFU_METER_FOUND = "dfu";
        public const string DOWNLOAD_PROGRESS = "progress";
        public const string PING_RESULT = "pingResult";
        public const string METER_IN_BOOT_LOADER = "meterInBootLoader";
        public const string PAUSE_AUTO_DOWLOADS = "pauseAutodownload";
        public const string RESUME_AUTO_DOWLOADS = "resumeAutodownload";
    }

    /// <summary>
    /// Uninitialized is the zero value, so a new field of this type reads Uninitialized until it is
    /// set.
    /// </summary>
    public enum ConnectionState { Uninitialized, Found, Lost }
}
