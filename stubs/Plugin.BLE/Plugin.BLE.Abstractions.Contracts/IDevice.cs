// Stand-in for Plugin.BLE.Abstractions.Contracts.IDevice: a found device, with Update and IsAlive as the app calls them.
using System;
using System.Collections.Generic;

namespace Plugin.BLE.Abstractions.Contracts
{
    public interface IDevice
    {
        Guid Id { get; }

        string Name { get; }

        DeviceState State { get; }

        IReadOnlyList<AdvertisementRecord> AdvertisementRecords { get; }

        bool IsAlive { get; }

        void Update();
    }
}
