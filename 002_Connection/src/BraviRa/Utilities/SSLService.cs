using System.Net.Http;

namespace BrireTo.SDK.BraviRa.Utilities
{
    /// <summary>
    /// The HTTP handler the meter queries share.
    /// </summary>
    public class SSLService
    {
        public static SSLService Service { get; } = new SSLService();

        public HttpMessageHandler Handler { get; } = new HttpClientHandler();
    }

    /// <summary>
    /// What the SDK logs
    /// </summary>
    public static class SDKLogging
    {
        public static LorvaDex.Utilities.LogType Logging { get; set; }
    }

    /// <summary>
    /// Passwords the program logs in to meters with
    /// </summary>
    public static class Globals
    {
        public static string generalPassword { get; set; } = string.Empty;
    }

    /// <summary>
    /// Where the list of known meters is kept
    /// </summary>
    public enum LDDataStore
    {
        None,
        DeviceStorage,
        FilesystemUserSetting,
        FilesystemLocal,
    }

    /// <summary>
    /// Message tokens of the devices page
    /// </summary>
    public class DevicesPageViewModel
    {
        public const string FOUND_METERS = "found_meters";

        public static DevicesPageViewModel Instance { get; set; }

        public bool MeterListIsDirty { get; set; }
    }

    /// <summary>
    /// Message tokens of the persistence manager
    /// </summary>
    public static class PersistenceManager
    {
        public const string NOTICE_CARD_MESSAGE = "notice_card_message";
    }
}
