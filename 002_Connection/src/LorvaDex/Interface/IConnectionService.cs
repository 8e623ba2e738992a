using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Utilities;

namespace BrireTo.SDK.LorvaDex.Interface
{
    /// <summary>
    /// The program's source of meters and of the connections to them.
    /// </summary>
    public interface IConnectionService
    {
        event EventHandler<ConnectionAggregationEventArgs> ConnectionChange;
        event EventHandler<KnownMeterEntry> Resolved;
        event EventHandler<KnownMeterEntry> Discovered;
        event EventHandler<DuplicateResolutionEventArgs> DuplicateFound;
        event EventHandler Disconnected;

        bool Pause { set; }
        bool Listening { set; }

        /// <summary>The active connection of each meter.</summary>
        BatchObservableCollection<IConnection> Connections { get; }

        /// <summary>The known meters, by id.</summary>
        ConcurrentDictionary<int, KnownMeterEntry> KnownMeters { get; }

        /// <summary>The ids of the meters selected.</summary>
        ICollection<int> Selected { get; }

        KnownMeterEntry GetKnownMeterEntryById(int id);
        void ChangeKnownMeterName(int id, string newName);
        void RemoveResolved(KnownMeterEntry entry);
        void RemoveSelected(int id);
        void ClearSelectedDevices();
        Task StartServices(int id);

        /// <summary>Waits until the condition holds (looked at every 50 ms); false when it does not within the time.</summary>
        async Task<bool> WaitForAsyncVariable(Func<bool> condition, int timeoutMs)
        {
            var until = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                if (DateTime.Now > until)
                    return false;
                await Task.Delay(50).ConfigureAwait(false);
            }
            return true;
        }

        void DisonnectAll();
        void SerializeKnownMeters();
        void ResetDevice(IHasId device);
        void InsertSelectedDevice(IHasId device);
        Task<bool> ResolveAgainstService(KnownMeterEntry duplicate, KnownMeterEntry original, bool resend, CancellationToken token);
        Task<bool> UpdateDeviceStatus(int id, CommunicationState state);
        IEnumerable<int> RemoveMeter(int id);
        Task BuildKnownMeterModels(IEnumerable<int> ids);
    }
}
