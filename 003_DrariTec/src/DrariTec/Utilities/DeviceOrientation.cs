/*
 * Orientation values a device can report; Undefined is the default zero value.
 */
namespace DrariTec.Utilities
{
    public enum DeviceOrientations { Undefined, Landscape, Portrait }
}
