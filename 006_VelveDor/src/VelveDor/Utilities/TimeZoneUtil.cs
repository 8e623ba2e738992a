/*
 * Turns a meter's time zone id into a NodaTime zone from the TZDB provider. The id is looked up as
 * a system zone and converted to an IANA id. A table of legacy US names is consulted when the
 * converted id is Phoenix or a fixed-offset Etc/UTC zone. Anything left unresolved becomes UTC.
 */
using NodaTime;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace BrireTo.SDK.VelveDor.Utilities
{
    public static class TimeZoneUtil
    {
        static IDictionary<string, string> _windowsToAltIanaMap;
        public static IDictionary<string, string> WindowsToAltIanaMap
        {
            get => _windowsToAltIanaMap;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _windowsToAltIanaMap = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TimeZoneUtil()
        {
            // Legacy US/ names mapped to canonical IANA ids; the values also serve as the
            // candidate zones for fixed-offset matches.
            WindowsToAltIanaMap = new Dictionary<string, string>
            {
                { "US/Arizona",             "America/Phoenix" },
                { "US/Aleutian",            "America/Adak" },
                { "US/Alaska",              "America/Anchorage" },
                { "US/Central",             "America/Chicago" },
                { "US/Eastern",             "America/New_York" },
                { "US/Hawaii",              "Pacific/Honolulu" },
                { "US/East-Indiana",        "America/Indiana/Indianapolis" },
                { "US/Indiana-Starke",      "America/Indiana/Knox" },
                { "US/Michigan",            "America/Detroit" },
                { "US/Mountain",            "America/Denver" },
                { "US/Pacific",             "America/Los_Angeles" },
                { "US/Samoa",               "Pacific/Pago_Pago" },
            };
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTimeZone FromMeter(string meterTimeZone)
        {
            // Throws TimeZoneNotFoundException when the id is not a known system zone.
            var tzInfo = TimeZoneInfo.FindSystemTimeZoneById(meterTimeZone);
            var ianaZoneId = TimeZoneInfo.TryConvertWindowsIdToIanaId(tzInfo.Id, tzInfo.StandardName, out var ianaId) ? ianaId : ResolveUnknown(tzInfo) ?? "UTC";

            // Fix up of Arizona
            if (ianaZoneId == "America/Phoenix")
            {
                // Phoenix is returned without the offset check; the meter's own id replaces it
                // only when that id is one of the table's keys.
                ianaZoneId = _windowsToAltIanaMap.TryGetValue(meterTimeZone, out var altId) ? altId : ianaZoneId;
                return DateTimeZoneProviders.Tzdb[ianaZoneId];
            }

            // Example: an Etc/GMT+7 result has a maximum offset of -7 h, which matches Phoenix and
            // Los_Angeles (whose daylight maximum is -7 h); a meter id of "US/Pacific" then gives
            // America/Los_Angeles, and any other id gives UTC. A named zone lists only itself, so
            // it passes unchanged.
            var implicitIanaZones = GetBaseZones(DateTimeZoneProviders.Tzdb[ianaZoneId]);
            if(!implicitIanaZones.Any(x => x == ianaZoneId))
                 ianaZoneId = _windowsToAltIanaMap.TryGetValue(meterTimeZone, out var id) && implicitIanaZones.Any(x => x == id) ? id : "UTC";

            return DateTimeZoneProviders.Tzdb[ianaZoneId];
        }



        // Checks standard and display names against aliased windows zones
        [MethodImpl(MethodImplOptions.NoInlining)]
        static string ResolveUnknown(TimeZoneInfo tzInfo)
        {
            // Round-trips the zone id through its Windows equivalent to get a canonical IANA id;
            // returns null when a conversion fails.
            if (TimeZoneInfo.TryConvertIanaIdToWindowsId(tzInfo.Id, out var windowsId) && TimeZoneInfo.FindSystemTimeZoneById(windowsId) is TimeZoneInfo tz)
                return TimeZoneInfo.TryConvertWindowsIdToIanaId(tz.Id, tz.StandardName, out var ianaId) ? ianaId : null;

            return null;
        }

        // Used to resolve timezones that have Etc and UTC links
        [MethodImpl(MethodImplOptions.NoInlining)]
        static List<string> GetBaseZones(DateTimeZone tz)
        {
            if (tz.Id.Contains("Etc") || tz.Id == "UTC")
                return _windowsToAltIanaMap.Where(x => DateTimeZoneProviders.Tzdb[x.Value].MaxOffset == tz.MaxOffset).Select(x => x.Value).ToList();

            return new List<string> { tz.Id };
        }
    }
}
