using System;
using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.ObviRa.Base;
using Newtonsoft.Json.Linq;

namespace BrireTo.SDK.ObviRa.Interface
{
    public interface ISpartanMeterModel : IMeterModel
    {
        string SerialNumber { get; }
        string Name { get; }
        JArray FileList { get; }
        MeterConnectionManager ConnectionManager { get; }
        MeterModelBase.UIModes UIMode { get; set; }
        IObservable<(string tag, RunState runState)> LevelDone { get; }
        int MajorVer { get; }
        int MinorVer { get; }
        int BuildVer { get; }
        int StepVer { get; }
        int BleFwAccessDate { get; set; }
    }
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
    public interface I831CMeterModel : ISlmMeterModel { Task<JsonResponse> UploadFirmwareAsync(string filePath); }
    public interface IMeterHasSD2Flash { }
    public interface IMx21MeterModel : IMeterModel
    {
        MeterConnectionManager ConnectionManager { get; }
        MetercatType MxType { get; }
        bool IsRunning { get; }
        event EventHandler MeterPortClosed;
        event EventHandler<int> MissingPacket;
        Task ReadSettingsAsync();
        Task GetMagReadFilterSettingsAsync();
        Task GetEddyReadFilterSettingsAsync();
        Task GetEddyWidthFilterSettingsAsync();
        Task QueryDeviceIdAsync();
        Task GetMeterTypeAndRadioAsync();
        Task GetMeterConfigAsync();
        Task GetMxCaseMaterialAsync();
    }

    /// <summary>The kinds of Mx meter: the Mx21 and its magnetic (Mx05) and eddy current (Mx12) relatives.</summary>
    public enum MetercatType
    {
        Mx21,
        MxMagneticMx05,
        MxEddyMx12,
    }
    public interface IM730MeterModel : ISpartanMeterModel { }
    public interface ILxTMeterModel : ISlmMeterModel { }
    public interface INewMeterModel : IMeterModel { }
}
