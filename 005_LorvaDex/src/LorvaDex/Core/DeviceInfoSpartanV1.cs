namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// Defines the device information to send to Spartan instruments.
    /// </summary>
    public struct DeviceInfoSpartanV1_t
    {
        /// <summary>
        /// Same fields and order as DeviceInfoSpartan_t, minus the trailing Manufacturer.
        /// </summary>
        public String16_t SerialNumber;
        public String32_t Model;
        public String16_t HWVersion;
        public String16_t FWVersion;
        public float Sensitivity;
    }
}
