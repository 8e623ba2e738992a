using System;
using Newtonsoft.Json.Linq;
using BrireTo.SDK.LorvaDex.Legacy;

namespace BrireTo.SDK.LorvaDex.Core.Queries
{
    /// <summary>
    /// Reads a meter's identity from its status reply ({"MetaData":{SN, TYPE, PRODNAME, FWREV, FWTYPE, CERTHASH ...}}).
    /// </summary>
    public static class DeviceParser
    {
        static JToken Meta(JToken status) => status?["MetaData"];

        public static string ParseSerialNumber(JToken status) => (string)Meta(status)?["SN"] ?? string.Empty;

        public static bool ParseSerialNumber(JToken status, out string serialNumber)
        {
            serialNumber = ParseSerialNumber(status);
            return serialNumber.Length > 0;
        }

        /// <summary>
        /// The meter type named by TYPE; Unknown when it names none
        /// </summary>
        public static MeterType ParseMeterType(JToken status) =>
            Enum.TryParse((string)Meta(status)?["TYPE"], true, out MeterType type) ? type : MeterType.Unknown;

        public static string ParseShortProdName(JToken status) => (string)Meta(status)?["PRODNAME"] ?? string.Empty;

        public static string ParseAndromedaCertHash(JToken status) => (string)Meta(status)?["CERTHASH"] ?? string.Empty;

        /// <summary>
        /// The firmware revision's parts ("1.2.0.2810")
        /// </summary>
        public static string[] ParseFirmwareRevision(JObject status) => ((string)Meta(status)?["FWREV"] ?? "0.0.0.0").Split('.');

        public static int GetFWType(JObject status) => (int?)Meta(status)?["FWTYPE"] ?? 0;
    }
}
