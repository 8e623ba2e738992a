/*
 * Contract for a boolean Wi-Fi SSID check and opening wireless data settings.
 */
namespace DrariTec.Utilities
{
    public interface ILDCheckConnectivity
    {
        bool CheckLDWifiSSID();
        void OpenWirelessDataSettings();
    }
}
