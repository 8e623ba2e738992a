using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;

namespace BrireTo.SDK.LorvaDex.Extensions
{
    public static class DictionaryExtensions
    {
        /// <summary>
        /// The entries as json, in UTF-8 bytes
        /// </summary>
        public static byte[] ToBytes(this Dictionary<string, string> values)
        {
            return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(values));
        }
    }
}
