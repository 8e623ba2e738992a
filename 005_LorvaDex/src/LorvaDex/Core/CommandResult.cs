using Newtonsoft.Json.Linq;

namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// In the default value, success is false and every reference field is null.
    /// </summary>
    public struct CommandResult
    {
        public bool success;
        public JObject jo;
        public byte[] data;
        public LDError error;
        public string errMsg;  // holds connect fail or other problem message
    }
}
