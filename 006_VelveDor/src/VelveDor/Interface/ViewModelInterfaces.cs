namespace BrireTo.SDK.VelveDor.Interface
{
    public interface IMeterViewModel { }
    public interface ITabViewModel { }
    public interface IDeviceContainer { }
    public interface IShowMessage { }
    public interface IOwnMeterCollection { }
    public interface IHasFiles { }
    public interface IFileManagerViewModel { }
    public interface IFileViewLayout
    {
        double HtmlButtonsPanelHeight { set; }
        bool CSharpVisible { set; }
        bool HvmGraphsVisible { set; }
        bool UseHtmlGraphs { get; }
    }
    public interface IHtmlViewLayout { }
    public interface IFileViewModelBase { }
    public interface ICollectionViewModel { }
    public interface IProjectViewModel { }
    public interface IAutomatedDownloadManager { }
    public interface INewMeterViewModel { }
    public interface ILegacyCompliant { }
    public interface ITabInfoPanel { }
    public interface ISupportMultiSelect { }
    public interface ISupportBrowser { }
    public interface IKeyGenOptionUpdate { }
    public interface IUpdateManagerFactory { }
    public interface ISettingsFileIO { }
    public interface ISpartanMeterViewModel { }
    public interface ISlmMeterViewModel { }
    public interface IHvmMeterViewModel { }
    public interface IHvm100MeterViewModel { }
    public interface IHvm200MeterViewModel { }
    public interface I831AMeterViewModel { }
    public interface I831CMeterViewModel { }
    public interface ILxTMeterViewModel { }
    public interface IMx21MeterViewModel { }
}
