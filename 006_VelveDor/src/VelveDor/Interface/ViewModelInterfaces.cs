using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.VelveDor.Utilities;

namespace BrireTo.SDK.VelveDor.Interface
{
    public interface IMeterViewModel : ITabViewModel, IDisposable
    {
        CommunicationState CurrentState { get; set; }
        bool isHidden { get; }
        IMeterModel MeterModel { get; set; }
        float? BatteryStrength { set; }
        string HeaderText { get; }
        bool MeterDead { set; }
        bool IsConnectBtnEnabled { set; }
        string MultiSelectFirmwareFile { set; }
        string MultiSelectPreparedFirmwareFile { set; }
        string FirmwareVersion { get; }
        string ViewModelName { get; }
    }
    public interface ITabViewModel : IHasId
    {
        new int Id { get; set; }
        string Name { get; set; }
        ICollectionViewModel Parent { get; set; }
        int ParentId { get; }
        MeterType Type { get; }
        bool IsSelected { get; set; }
        bool IsDisposed { set; }
        bool Visible { set; }
        string FolderName { get; }
        bool FileNameIsMatch { get; }
        int FileId { get; }
        bool? FileIdIsMatch { get; }
        ObservableCollection<ITabViewModel> MeterChildren { get; }
    }
    public interface IDeviceContainer
    {
        bool IsRefreshing { set; }
    }
    public interface IShowMessage { }
    public interface IOwnMeterCollection
    {
        Task<(ITabViewModel Entry, ICollectionViewModel Parent)> GetKnownMeterEntryAndParentFromMasterListAsync(string name);
        Task<IList<(KnownMeterEntry Entry, ICollectionViewModel Parent)>> AllNonInGroupsKnownMetersAsync();
        Task<IList<ProjectEntry>> GetProjectsFromMasterListAsync();
        Task<bool> RemoveEntryAsync(int id, bool keepChildren);
        ProjectEntry CreateEntryFromCollection(ICollectionViewModel collection);
    }
    public interface IHasFiles
    {
        int MeterId { get; }
        int ParentId { get; }
        string FolderPath { get; }
        IFileManagerViewModel FileManager { get; }
    }
    public interface IFileManagerViewModel
    {
        event EventHandler FileCountChanged;
        event EventHandler<int> DownloadsComplete;
        IHasFiles Target { get; }
        int LastId();
        Task<int> DownloadMeterFiles(Func<Uri, bool> filter);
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
    public interface ICollectionViewModel : ITabViewModel
    {
        int Depth { get; }
        string Order { set; }
        IObservable<ITabViewModel> SelectedItemObservable { get; }
        MenuIndexService MenuIndexService { get; }
        Task InitializeChildrenAsync();
        int RemoveMeter(ITabViewModel item);
        Task MovingItemInto(int index, ITabViewModel item, bool select);
    }
    public interface IProjectViewModel : ICollectionViewModel { }
    public interface IAutomatedDownloadManager : IDisposable
    {
        IPersistenceManager Options { get; set; }
        IReadOnlyDictionary<int, DownloadHistoryEntry> DownloadHistory { get; }
        event EventHandler<Newtonsoft.Json.Linq.JObject> DownloadProgress;
        bool IsDownloadEnabled { get; set; }
        void StartMonitoring(IHasFiles connection);
        void StopMonitoring(IHasFiles connection);
        void AddToDownloadListForAutoDelete(int id, bool deleteAfterDownload);
        void UpdateStoredHistoryForMeter(int oldId, int newId);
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
        Task Load(string filePathName);
    }
    public interface ISpartanMeterViewModel : System.ComponentModel.INotifyPropertyChanged
    {
        IModel Device { get; }
        bool IsFileSelectedByBindingContext { get; }
    }
    public interface ISlmMeterViewModel { }
    public interface IHvmMeterViewModel { }
    public interface IHvm100MeterViewModel { }
    public interface IHvm200MeterViewModel { }
    public interface I831AMeterViewModel { }
    public interface I831CMeterViewModel { }
    public interface ILxTMeterViewModel { }
    public interface IMx21MeterViewModel { }
    public interface IDeviceBB : ITabViewModel
    {
        ITabViewModel Clone();
    }
    public interface IDeviceBE : ITabViewModel { }

    /// <summary>Whether the root certificate of a meter's secure connection is installed.</summary>
    public enum SSLCertState
    {
        None = 0,
        Installed
    }

}
