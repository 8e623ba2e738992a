using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace BrireTo.SDK.LorvaDex.Core
{
    public static class ModelExtensions
    {
        public static bool HasProperty(this JObject json, string name) => json?.Property(name) != null;

        /// <summary>The value as trimmed text; empty for null.</summary>
        public static string TryTrim(this object value) => value?.ToString().Trim() ?? string.Empty;

        /// <summary>Whether any of the flags is set.</summary>
        public static bool HasAnyFlag2(this Indicator value, params Indicator[] flags) => flags.Any(flag => (value & flag) != 0);
    }
}
