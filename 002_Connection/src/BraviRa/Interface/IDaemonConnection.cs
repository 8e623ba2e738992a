/*
 * Contract for a connection backed by a separate daemon process. It exposes that Process, its
 * resource path and its connection string, and it can restart, close (optionally waiting or
 * forcing), or shut down. It raises events when the daemon dies for good or reports a factory
 * serial, and it must also support async initialization and ReactiveUI activation.
 */
namespace BrireTo.SDK.BraviRa.Interface
{
    using System;
    using System.Diagnostics;
    using System.Threading.Tasks;
    using BrireTo.SDK.LorvaDex.Interface;

    public interface IDaemonConnection : IDisposable, IConnection, IAsyncInitialization, ReactiveUI.IActivatableViewModel
    {
        Process Daemon { get; }
        string ResourcePath { get; set; }
        string ConnectionString { get; set; }
        int UsbDeviceId { get; set; }
        void Restart();

        Task Close(bool waitForClose = false, bool force = false);

        event EventHandler DiedCompletely;
        event EventHandler<string> FactorySerialReceived;

        Task<LorvaDex.Core.JsonResponse> SetHLDMode(bool hidden);
        Task<LorvaDex.Core.JsonResponse> Lookup(string password);
        Task Shutdown();
    }
}
