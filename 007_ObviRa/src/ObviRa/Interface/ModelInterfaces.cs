using BrireTo.SDK.LorvaDex.Interface;

namespace BrireTo.SDK.ObviRa.Interface
{
    public interface ISpartanMeterModel : IMeterModel { }
    public interface ISupportInfoPanelUpdate { }
    public interface ISlmMeterModel : IMeterModel { }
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
