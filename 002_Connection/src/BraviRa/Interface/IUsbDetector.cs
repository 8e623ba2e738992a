/*
 * Adds to IDeviceDetector a way to list devices that are already attached, with a block flag that
 * defaults to false.
 */
namespace BrireTo.SDK.BraviRa.Interface
{
    using System;

    public interface IUsbDetector : IDeviceDetector, IDisposable
    {
        void EnumerateCurrentDevices(bool block = false);
    }
}
