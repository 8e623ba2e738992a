/*
 * Contract that reports the current device orientation as a DeviceOrientations value.
 */
namespace DrariTec.Utilities
{
    public interface IDeviceOrientation
    {
        DeviceOrientations GetOrientation();
    }
}
