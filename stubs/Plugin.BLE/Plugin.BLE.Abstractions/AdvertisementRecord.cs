// Stand-in for Plugin.BLE.Abstractions.AdvertisementRecord and AdvertisementRecordType: one record of a device's advertisement.
namespace Plugin.BLE.Abstractions
{
    public class AdvertisementRecord
    {
        public AdvertisementRecord(AdvertisementRecordType type, byte[] data)
        {
            Type = type;
            Data = data;
        }

        public AdvertisementRecordType Type { get; private set; }

        public byte[] Data { get; private set; }
    }

    public enum AdvertisementRecordType
    {
        UuidsComplete128Bit = 0x07
    }
}
