using System;
using System.Threading;

namespace BrireTo.SDK.BraviRa.Interface
{
    /// <summary>
    /// Names, ids and settings the connections share.
    /// </summary>
    public interface IConstants
    {
        // JSON names of the device-info reply (GET /ldfb/api/deviceInfo)
        const string ST_RESULT = "result";
        const string ST_DATA = "data";
        const string ST_DEVICEINFO = "deviceInfo";
        const string ST_DEVICE = "device";
        const string ST_METERS = "meters";
        const string ST_HASH = "hash";
        const string ST_LEGACYINFO = "legacyInfo";
        const string ST_VEND_ID = "vendorId";
        const string ST_DEV_ID = "deviceId";

        // Vendors a device-info reply can list
        const int HOST = 0;
        const int REST = 1;

        /// <summary>Hashes the program can check files with (HashAlg mask).</summary>
        const int HASHES = LorvaDex.Utilities.HashAlg.SHA1 | LorvaDex.Utilities.HashAlg.SHA256;

        // USB vendor and device ids of the legacy meters
        const int FTDI_VID = 0x0403;
        const int PMCT01 = 0x6001;
        const int PMCT02 = 0x6015;
        const int NEWARK_VID = 0x2A19;
        const int MPS_LH = 0x1A86;
        const int MP285 = 0x7523;

        /// <summary>The local REST service (host:port).</summary>
        static string RESTENDPOINT { get; set; } = "127.0.0.1:8081";

        /// <summary>How long a query may wait for its reply.</summary>
        static TimeSpan _Timeout { get; set; } = TimeSpan.FromSeconds(30);

        /// <summary>Cancels the device-info query under way (one at a time).</summary>
        static CancellationTokenSource _DevInfoCancelTokenSource { get; set; }

        /// <summary>The JSON name a vendor's entry has in the device info.</summary>
        static string GetInfoVendorJsonName(int vendor) => vendor == HOST ? "host" : "rest";
    }
}
