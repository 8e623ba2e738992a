using System;
using System.IO;
using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Core;

namespace BrireTo.SDK.LorvaDex.Interface
{
    /// <summary>An entry with a numeric id.</summary>
    public interface IHasId
    {
        int Id { get; }
    }

    /// <summary>An object whose asynchronous initialization can be awaited.</summary>
    public interface IAsyncInitialization
    {
        Task Initialization { get; }
    }

    /// <summary>The result of a query made of a meter.</summary>
    public interface IQueryResponse
    {
        bool Success { get; set; }
        LDError Error { get; set; }
        string ErrorMsg { get; set; }
    }

    /// <summary>A file that holds stored entries and tells when it changes.</summary>
    public interface ILDDataStore : IDisposable
    {
        string FullPath { get; }
        event FileSystemEventHandler Changed;
        void Delete();
        void MonitorFile();
        Stream GetWriteStream();
        System.Collections.Concurrent.ConcurrentDictionary<int, KnownMeterEntry> KnownMeters { get; }
        Task<bool> DeleteProject(int id);
        Task SerializeEntriesAsync<T>(System.Collections.Generic.IEnumerable<T> entries);
    }

    /// <summary>Hands out the data stores of the program (no caller asks it for anything yet).</summary>
    public interface ILDDataStoreProvider
    {
    }

    /// <summary>Makes the HTTP clients that talk to meters (no caller asks it for anything yet).</summary>
    public interface IHttpClientFactory
    {
    }
}
