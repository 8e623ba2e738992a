using Newtonsoft.Json.Linq;

namespace BrireTo.SDK.ObviRa.Base
{
    /// <summary>The header of a meter's status reply: its command queue length.</summary>
    public class Mx2HeaderHelper
    {
        Mx2HeaderHelper(JObject header) => Header = header;

        public static Mx2HeaderHelper Create(JObject response) => new Mx2HeaderHelper(response?["header"] as JObject);

        public JObject Header { get; }
        public bool IsValid => Header?["QUEUE"] != null;
        public uint CommandQueueLength => IsValid ? (uint)Header["QUEUE"] : 0;
    }
}
