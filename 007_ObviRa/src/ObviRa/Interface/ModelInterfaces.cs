using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Legacy;

namespace BrireTo.SDK.ObviRa.Interface
{
    public interface ISpartanMeterModel : IMeterModel { }
    public interface ISupportInfoPanelUpdate { }
    public interface ISlmMeterModel : IMeterModel
    {
        float BatteryVoltage { get; set; }
        float ExternalVoltage { get; set; }
        float LPeak { get; set; }
        float SPL { get; set; }
        float Temperature { get; set; }
        bool IsPasswordRequired { get; set; }
        int EventNumber { get; set; }
        ulong EventTime { get; set; }
        float EventLevel { get; set; }
        ulong MeterTime { get; set; }
        LockMode LockMode { get; set; }
        InstrumentMode Mode { get; set; }
        uint FreeMemory { get; set; }
        uint TotalMemory { get; set; }
        uint TimeRemaining { get; set; }
        string MeterSerialNumber { get; set; }
        string DateTimeCode { get; set; }
        string PcbSerialNumber { get; set; }
        string FirmwareVersionNumber { get; set; }
    }
    public interface IHvmMeterModel : IMeterModel { }
    public interface IHvm100MeterModel : IHvmMeterModel { }
    public interface IHvm200MeterModel : IHvmMeterModel { }
    public interface I831AMeterModel : ISlmMeterModel { }
    public interface I831CMeterModel : ISlmMeterModel { }
    public interface IMeterHasSD2Flash { }
    public interface IMx21MeterModel : IMeterModel { }
    public interface IM730MeterModel : ISpartanMeterModel { }
    public interface ILxTMeterModel : ISlmMeterModel { }
    public interface INewMeterModel : IMeterModel { }
}
