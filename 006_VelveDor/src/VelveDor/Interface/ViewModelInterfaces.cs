namespace BrireTo.SDK.VelveDor.Interface
{
    public interface IMeterViewModel
    {
        bool IsSelected { get; set; }
        BrireTo.SDK.LorvaDex.Interface.IMeterModel MeterModel { get; set; }
        string HeaderText { get; }
    }
    public interface ITabViewModel { }
    public interface IDeviceContainer { }
    public interface IShowMessage { }
    public interface IOwnMeterCollection { }
    public interface IHasFiles
    {
        int Id { get; }
        int ParentId { get; }
        string FolderPath { get; }
        IFileManagerViewModel FileMgr { get; }
    }
    public interface IFileManagerViewModel
    {
        event System.EventHandler FileCountChanged;
        event System.EventHandler<int> DownloadsComplete;
        IHasFiles Target { get; }
        int LastId();
        System.Threading.Tasks.Task<int> DownloadMeterFiles(System.Func<System.Uri, bool> filter);
    }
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
    public interface IAutomatedDownloadManager : System.IDisposable
    {
        BrireTo.SDK.LorvaDex.Interface.IPersistenceManager Options { get; set; }
        System.Collections.Generic.IReadOnlyDictionary<int, BrireTo.SDK.VelveDor.Utilities.DownloadHistoryEntry> DownloadHistory { get; }
        void StartMonitoring(IHasFiles connection);
        void StopMonitoring(IHasFiles connection);
        void AddToDownloadListForAutoDelete(int id, bool add);
        void UpdateStoredHistoryForMeter(int oldId, int newId);
        bool IsDownloadEnabled { get; set; }
    }
    public interface INewMeterViewModel { }
    public interface ILegacyCompliant { }
    public interface ITabInfoPanel { }
    public interface ISupportMultiSelect { }
    public interface ISupportBrowser { }
    public interface IKeyGenOptionUpdate { }
    public interface IUpdateManagerFactory { }
    public interface ISettingsFileIO
    {
        string FileResult { get; }
        bool IsPushEnabled { get; set; }
        System.Threading.Tasks.Task Load(string filePathName);
    }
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
