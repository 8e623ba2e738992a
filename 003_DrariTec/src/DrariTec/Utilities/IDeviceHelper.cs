/*
 * Contract for a helper that supplies device-specific padding as a Xamarin.Forms Thickness.
 */
namespace DrariTec.Utilities
{
    public interface IDeviceHelper
	{
        Xamarin.Forms.Thickness GetPaddingNeeded();
	}
}
