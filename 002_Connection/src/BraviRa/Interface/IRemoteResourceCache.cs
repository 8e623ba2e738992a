/*
 * Tracks, per host name, the meter type and version of remote resources, and keeps a local
 * version, a resource root and a resource path. It can fetch resources from a base address,
 * prepare the cache for a given URL, meter type and version, and unpack the legacy bundle either
 * synchronously or through the UnpackingLegacy task.
 */
namespace BrireTo.SDK.BraviRa.Interface
{
    using System.IO;
    using System.Threading.Tasks;

    public interface IRemoteResourceCache
    {
        string LocalVersion { get; set; }
        string ResourceRoot { get; set; }
        string ResourcePath { get; set; }
        Task<string> UnpackingLegacy { get; }

        void SetRemoteVersion(string hostName, BrireTo.SDK.LorvaDex.Legacy.MeterType type);
        void SetRemoteVersion(string hostName, BrireTo.SDK.LorvaDex.Legacy.MeterType type, string version);
        string GetRemoteVersion(string hostName);
        bool TryGetRemoteVersion(string hostName, out BrireTo.SDK.LorvaDex.Legacy.MeterType type, out string version);

        string UnzipLegacy();
        Task<Stream> GetResources(string baseAddr);
        Task<string> PrepResourceCacheIfNeeded(string baseUrl, BrireTo.SDK.LorvaDex.Legacy.MeterType type, string version);
    }
}
