/*
 * Holds the shared, bindable state of one tab entry (header, icons, info panel, multi-select,
 * download and file fields) and derives several values through ReactiveUI pipelines. The
 * constructor builds HeaderTextTooltip and IsMultiSelectCheckVisible, then SetupProperties derives
 * ParentId, Depth and AutoDownloadHeader from Parent and AutoDownload. ObserveParent waits for
 * Initialization and then follows whichever Parent is current, setting IsSelected and the two menu
 * visibility flags from that parent's streams. SetupViewCommunicationTask publishes a
 * TaskCompletionSource task as ViewCommunicating, and SetViewCommunicating completes it later.
 * CloseRequested keeps its handlers in a delegate that is read and written under lock(this).
 */
using System;
using System.Collections.ObjectModel;
using System.IO.Compression;
using System.Linq;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using BrireTo.SDK.LorvaDex.MVVM;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Legacy;
using ReactiveUI;
using BrireTo.SDK.VelveDor.ViewModels;
using Newtonsoft.Json.Linq;
using NodaTime;
using NodaTime.Extensions;
using BrireTo.SDK.LorvaDex.Helper;
using BrireTo.SDK.LDDialogServiceStd.Core;
using BrireTo.SDK.VelveDor.Interface;

namespace BrireTo.SDK.VelveDor.Base
{
  public abstract class TabViewModelBase : ReactiveObservableBase, ITabViewModel, IAsyncInitialization, ITabInfoPanel, IHasFiles, ISupportMultiSelect, ISupportBrowser, IShowMessage, IDisposable, ILegacyCompliant
  {
    private readonly Task                     _initialization;
    protected    bool                     _isOnline;
    protected    bool                     _isActive;
    protected    bool                     _isSelected;
    private      TabType                  _tabType;
    private      string                   _headerText;
    private      bool                     _metersMenuItemVisibility;
    private      bool                     _projectsMenuItemVisibility;
    private      int                      _id;
    private      DownloadEvent            _autoDownload;
    private      ObservableAsPropertyHelper<string> _autoDownloadHeader;
    private      ObservableAsPropertyHelper<string> _folderPath;
    private      ObservableAsPropertyHelper<int>    _parentId;
    private      ObservableAsPropertyHelper<int>    _depth;
    private      bool                     _isParentExpanded;
    private      ImageId                  _meterIcon;
    private      ImageId                  _connectionIcon;
    private      ImageId                  _securityIcon;
    private      ImageId                  _modeIcon;
    private      ImageId                  _infoIcon;
    private      bool                     _infoIconVisible;
    private      ImageId                  _contextMenuIcon;
    private      ImageId                  _contextMenuIconTall;
    private      bool                     _isInfoPanelVisible;
    private      bool                     _isUpdatePanelVisible;
    private      bool                     _contextPanelVisible;
    private      int                      _tabId;
    private      bool                     _continuousStatus;
    private      string                   _meterCellBackground;
    private      bool                     _inhibitOpeningMeter;
    private      int                      _hasAdminAccounts;
    private      bool                     _fileOpInProgress;
    protected    string                   _nickname;
    private      bool                     _isHeaderTextEditable;
    private      bool                     _isDownloading;
    private      DateTime                 _lastDownloadedTimeStamp;
    private readonly ObservableAsPropertyHelper<string> _headerTextTooltip;
    private      string                   _toolTipText;
    private      string                   _infoPanelColor;
    private      string                   _infoTag1;
    private      string                   _infoTag2;
    private      string                   _infoTag3;
    private      string                   _infoTag4;
    private      int                      _infoPanelInterval;
    private      bool                     _isMultiSelectChecked;
    private readonly ObservableAsPropertyHelper<bool> _isMultiSelectCheckVisible;
    private      VisibleState             _isMultiSelectCheckVisibility;
    private      ImageId                  _multiSelectWarningIcon;
    private      VisibleState             _isMultiSelectWarningVisibility;
    private      string                   _multiSelectWarningTooltip;
    private      IDeviceContainer         _container;
    private      DevicePanelViewModel     _devPanelVM;
    /// <summary>
    /// Last menu index pushed by the parent's MenuIndexService in ObserveParent; 0 shows the meters
    /// item, 1 the projects item, and any other value shows neither.
    /// </summary>
    private      int                      _menuIndex;
    private      bool                     _isNewMeter;
    private      IFileManagerViewModel    _fileMgr;
    private      object                   _browser;
    private      object                   _popupBrowser;
    private      string                   _localizedUrl;
    private      Task                     _viewCommunicating;
    private readonly bool                 _isMac;
    private readonly bool                 _isWindows;
    private readonly bool                 _isNuvoePresent;
    private      bool                     _showDebug;    
    private      CompositeDisposable      _disposables;
    /// <summary>
    /// Running total kept by TrackActivation: every emission of the (IsActive, ParentId) pair adds
    /// 1 when the tab is active with ParentId 0 and subtracts 1 otherwise.
    /// </summary>
    private      int                      _activatedCount;

    /// <summary>
    /// Replaced by a new source each time SetViewCommunicating completes the pending hand-off.
    /// </summary>
    protected CancellationTokenSource _cancelViewCommunicatingToken;
    /// <summary>
    /// Completion source behind the ViewCommunicating task; it is set to null once its result has
    /// been delivered.
    /// </summary>
    protected TaskCompletionSource<bool> _viewCommunicatingTcs;
    /// <summary>
    /// Backing delegate for CloseRequested; the add and remove accessors and OnCloseRequested touch
    /// it only inside lock(this).
    /// </summary>
    private           EventHandler      _closeRequested;
    public abstract string InfoBlock1 { get; }
    public abstract string InfoBlock2 { get; }
    public abstract string InfoBlock3 { get; }
    public abstract string InfoBlock4 { get; }
    public abstract Task SetMultiSelectCheckVisibilityAsync();
    public abstract Task<bool> ShowMultiSelectCheckForEventAsync(MultiSelectEvent eventType);
    
    public virtual Task Initialization => _initialization;

    protected TabViewModelBase()
    {
      _isMac          = AppState.IsMac;
      _isWindows      = AppState.IsWindows;
      _isNuvoePresent = AppState.IsNuvoePresent;

      // HeaderTextTooltip joins the header and the nickname. For example, "Pump A" with nickname
      // "North" gives "Pump A  ( North )", and a null or empty nickname gives just "Pump A".
      // Values reach the property through the main-thread scheduler, so it keeps its default until
      // the first value is delivered there.
      this.WhenAnyValue( x => x.HeaderText )
          .CombineLatest( this.WhenAnyValue( x => x.Nickname ), ( header, nick ) => (Header:header, Nick:nick) )
          .SubscribeOn( RxApp.TaskpoolScheduler )
          .ObserveOn( RxApp.MainThreadScheduler )
          .Select( x => string.IsNullOrEmpty( x.Nick ) ? x.Header : $"{x.Header}  ( {x.Nick} )" )
          .ToProperty( this, x => x.HeaderTextTooltip, out _headerTextTooltip );

      // True only when MultiSelectCheckVisibility is exactly VisibleState.Visible; every other
      // state maps to false.
      _isMultiSelectCheckVisible = this.WhenAnyValue( x => x.MultiSelectCheckVisibility )
                                       .Select( x => x == VisibleState.Visible )
                                       .ToProperty( this, x => x.IsMultiSelectCheckVisible );

      // Runs while Parent is still null, so ParentId and Depth stay 0 until a non-null parent is
      // assigned.
      SetupProperties();
    }

    /// <summary>
    /// Chains to the parameterless constructor, so the reactive pipelines exist before the
    /// container is stored.
    /// </summary>
    protected TabViewModelBase( IDeviceContainer container ) : this()
    {
      _container = container;
    }
    
    public virtual bool IsOnline { get => _isOnline; set => RaiseAndSetIfChanged( ref _isOnline, value ); }

    public bool IsActive { get => _isActive; set => RaiseAndSetIfChanged( ref _isActive, value ); }
    
    public bool IsSelected { get => _isSelected; set => RaiseAndSetIfChanged( ref _isSelected, value ); }
    
    public TabType TabType { get => _tabType; set => RaiseAndSetIfChanged( ref _tabType, value ); }
    
    public string HeaderText { get => _headerText; set => RaiseAndSetIfChanged( ref _headerText, value ); }
    
    /// <summary>
    /// Both menu flags have no setter and are computed from _menuIndex, so ObserveParent raises
    /// their change notifications by hand when the index changes.
    /// </summary>
    public bool MetersMenuItemVisibility => _menuIndex == 0;
    
    public bool ProjectsMenuItemVisibility => _menuIndex == 1;
    
    public int Id { get => _id; set => RaiseAndSetIfChanged( ref _id, value ); }
    
    public DownloadEvent AutoDownload { get => _autoDownload; set => RaiseAndSetIfChanged( ref _autoDownload, value ); }

    public string AutoDownloadHeader => _autoDownloadHeader.Value;

    public virtual string FolderPath => _folderPath.Value;

    public int ParentId => _parentId.Value;

    public virtual int Depth => _depth.Value;

    public bool IsParentExpanded { get => _isParentExpanded; set => RaiseAndSetIfChanged( ref _isParentExpanded, value ); }
    
    public ImageId MeterIcon { get => _meterIcon; set => RaiseAndSetIfChanged( ref _meterIcon, value ); }
    
    public ImageId ConnectionIcon { get => _connectionIcon; set => RaiseAndSetIfChanged( ref _connectionIcon, value ); }
    
    public ImageId SecurityIcon { get => _securityIcon; set => RaiseAndSetIfChanged( ref _securityIcon, value ); }
    
    public ImageId ModeIcon { get => _modeIcon; set => RaiseAndSetIfChanged( ref _modeIcon, value ); }
    
    public ImageId InfoIcon { get => _infoIcon; set => RaiseAndSetIfChanged( ref _infoIcon, value ); }
    
    public bool InfoIconVisible { get => _infoIconVisible; set => RaiseAndSetIfChanged( ref _infoIconVisible, value ); }
    
    public ImageId ContextMenuIcon { get => _contextMenuIcon; set => RaiseAndSetIfChanged( ref _contextMenuIcon, value ); }
    
    public ImageId ContextMenuIconTall { get => _contextMenuIconTall; set => RaiseAndSetIfChanged( ref _contextMenuIconTall, value ); }
    
    public bool IsInfoPanelVisible { get => _isInfoPanelVisible; set => RaiseAndSetIfChanged( ref _isInfoPanelVisible, value ); }
    
    public bool IsUpdatePanelVisible { get => _isUpdatePanelVisible; set => RaiseAndSetIfChanged( ref _isUpdatePanelVisible, value ); }
    
    public bool ContextPanelVisible { get => _contextPanelVisible; set => RaiseAndSetIfChanged( ref _contextPanelVisible, value ); }
    
    public int TabId { get => _tabId; set => RaiseAndSetIfChanged( ref _tabId, value ); }
    
    public bool ContinuousStatus { get => _continuousStatus; set => RaiseAndSetIfChanged( ref _continuousStatus, value ); }
    
    public string MeterCellBackground { get => _meterCellBackground; set => RaiseAndSetIfChanged( ref _meterCellBackground, value ); }
    
    public bool InhibitOpeningMeter { get => _inhibitOpeningMeter; set => RaiseAndSetIfChanged( ref _inhibitOpeningMeter, value ); }
    
    public int HasNoAdminAccounts { get => _hasAdminAccounts; set => RaiseAndSetIfChanged( ref _hasAdminAccounts, value ); }
    
    public bool FileOpInProgress { get => _fileOpInProgress; set => RaiseAndSetIfChanged( ref _fileOpInProgress, value ); }
    
    public string Nickname { get => _nickname; set => RaiseAndSetIfChanged( ref _nickname, value ); }
    
    public bool IsHeaderTextEditable { get => _isHeaderTextEditable; set => RaiseAndSetIfChanged( ref _isHeaderTextEditable, value ); }
    
    public bool IsDownloading { get => _isDownloading; set => RaiseAndSetIfChanged( ref _isDownloading, value ); }
    
    public DateTime LastDownloadTimeStamp { get => _lastDownloadedTimeStamp; set => RaiseAndSetIfChanged( ref _lastDownloadedTimeStamp, value ); }
    
    public string HeaderTextTooltip => _headerTextTooltip.Value;
    
    public string ToolTipText { get => _toolTipText; set => RaiseAndSetIfChanged( ref _toolTipText, value ); }

    public virtual string InfoPanelColor
    {
      get => _infoPanelColor;
      set => RaiseAndSetIfChanged( ref _infoPanelColor, value );
    }

    public virtual string InfoTag1
    {
      get => _infoTag1;
      set => RaiseAndSetIfChanged( ref _infoTag1, value );
    }

    public virtual string InfoTag2
    {
      get => _infoTag2;
      set => RaiseAndSetIfChanged( ref _infoTag2, value );
    }

    public virtual string InfoTag3
    {
      get => _infoTag3;
      set => RaiseAndSetIfChanged( ref _infoTag3, value );
    }

    public virtual string InfoTag4
    {
      get => _infoTag4;
      set => RaiseAndSetIfChanged( ref _infoTag4, value );
    }

    public virtual int InfoPanelInterval
    {
      get => _infoPanelInterval;
      set => RaiseAndSetIfChanged( ref _infoPanelInterval, value );
    }


    public virtual bool IsMultiSelectChecked
    {
      get => _isMultiSelectChecked;
      set => RaiseAndSetIfChanged( ref _isMultiSelectChecked, value );
    }

    public virtual bool IsMultiSelectCheckVisible => _isMultiSelectCheckVisible.Value ;

    public virtual VisibleState MultiSelectCheckVisibility
    {
      get => _isMultiSelectCheckVisibility;
      set => RaiseAndSetIfChanged( ref _isMultiSelectCheckVisibility, value );
    }

    
    public virtual ImageId MultiSelectWarningIcon
    {
      get => _multiSelectWarningIcon;
      set => RaiseAndSetIfChanged( ref _multiSelectWarningIcon, value );
    }

    public virtual VisibleState MultiSelectWarningVisibility
    {
      get => _isMultiSelectWarningVisibility;
      set => RaiseAndSetIfChanged( ref _isMultiSelectWarningVisibility, value );
    }

    public virtual string MultiSelectWarningTooltip
    {
      get => _multiSelectWarningTooltip;
      set => RaiseAndSetIfChanged( ref _multiSelectWarningTooltip, value );
    }
    
    public IDeviceContainer Container { get => _container; set => this.RaiseAndSetIfChanged( ref _container, value ); }
    
    public DevicePanelViewModel DevPanelVM { get => _devPanelVM; set => this.RaiseAndSetIfChanged( ref _devPanelVM, value ); }
    
    public int MeterEntryHeight { get; private set; }

    /// <summary>
    /// Shares _localizedUrl with LocalizedURL, so Header and LocalizedURL always return the same
    /// string.
    /// </summary>
    public string Header { get => _localizedUrl; set => RaiseAndSetIfChanged( ref _localizedUrl, value ); }
    
    public bool IsNewMeter { get => _isNewMeter; set => RaiseAndSetIfChanged( ref _isNewMeter, value ); }

    public IFileManagerViewModel FileMgr { get => _fileMgr; set => RaiseAndSetIfChanged( ref _fileMgr, value ); }

    public object Browser { get => _browser; set => this.RaiseAndSetIfChanged( ref _browser, value ); }

    public object PopupBrowser { get => _popupBrowser; set => this.RaiseAndSetIfChanged( ref _popupBrowser, value ); }

    public string LocalizedURL { get => _localizedUrl; set => this.RaiseAndSetIfChanged( ref _localizedUrl, value ); }

    public Task ViewCommunicating { get => _viewCommunicating; set => this.RaiseAndSetIfChanged( ref _viewCommunicating, value ); }

    public virtual bool IsUpdateView => false;

    public virtual bool IsWaitingView => false;

    public virtual bool IsResultView => false;

    public bool ShowDebug { get => _showDebug; set => RaiseAndSetIfChanged( ref _showDebug, value ); }

    public event EventHandler CloseRequested
    {
      // Each add and remove takes the same lock that OnCloseRequested uses when it reads the
      // delegate.
      add { lock ( this ) _closeRequested += value; }
      remove { lock ( this ) _closeRequested -= value; }
    }

    /// <summary>
    /// Copies the delegate under the lock and invokes the copy outside it, so handlers run without
    /// holding the lock and an unsubscribe during the call does not change the list being invoked.
    /// </summary>
    public void OnCloseRequested()
    {
      EventHandler closeRequested;
      lock ( this )
        closeRequested = _closeRequested;
      closeRequested?.Invoke( this, new EventArgs() );
    }

    private ICommand _closeCommand;

    public ICommand CloseCommand => _closeCommand;

    public ICollectionViewModel Parent { get => _parent; set => RaiseAndSetIfChanged( ref _parent, value ); }

    ICollectionViewModel _parent;
    
    public void SetViewCommunicating()
    {
      // Returns early only when nothing is pending, meaning there is no task or it has left the
      // WaitingForActivation and Running states, and no completion source is held. A task from an
      // uncompleted TaskCompletionSource reports WaitingForActivation, so a freshly published
      // hand-off passes this check.
      if( ( _viewCommunicating == null || _viewCommunicating.Status != TaskStatus.WaitingForActivation && _viewCommunicating.Status != TaskStatus.Running ) && _viewCommunicatingTcs == null )
        return;

      // A fresh cancellation source is created, then the pending task completes with true, which
      // releases anything awaiting ViewCommunicating; the source is cleared so the same one is not
      // completed twice.
      _cancelViewCommunicatingToken = new CancellationTokenSource();
      _viewCommunicatingTcs.SetResult( true );
      _viewCommunicatingTcs = null;
    }

    /// <summary>
    /// The previous hand-off is finished before the new one is made; reversing the order would
    /// complete the new task at once. The new task is published through ViewCommunicating, so
    /// bindings see the change.
    /// </summary>
    public virtual void SetupViewCommunicationTask()
    {
      SetViewCommunicating();
      _viewCommunicatingTcs = new TaskCompletionSource<bool>();
      ViewCommunicating     = _viewCommunicatingTcs.Task;
    }

    public void ToggleAutoDownload()
    {
      // Automatic switches to ManualOnly; any other value, ManualOnly included, switches to
      // Automatic.
      AutoDownload = _autoDownload == DownloadEvent.Automatic ? DownloadEvent.ManualOnly : DownloadEvent.Automatic;
    }

    public virtual bool IsDisposed
    {
      get => _isDisposed;
      set => RaiseAndSetIfChanged( ref _isDisposed, value );
    }

    private          bool _isDisposed;

    protected override void Dispose( bool disposing )
    {
      base.Dispose( disposing );
    }

    /// <summary>
    /// Waits for Initialization when it is not null, and only then subscribes, so parent-driven
    /// updates cannot arrive before initialization has finished. Both subscriptions are added to d
    /// and end when d is disposed.
    /// </summary>
    private async void ObserveParent( CompositeDisposable d )
    {
      var initTask = Initialization;
      if( initTask != null )
        await initTask;
      // Switch drops the previous parent's selection stream whenever Parent changes, so only the
      // current parent can set IsSelected. The flag is true exactly when the selected item is this
      // instance.
      this.WhenAnyValue( x => x.Parent )
          .Where( x => x != null )
          .Select( x => x.SelectedItemObservable )
          .Switch()
          .Subscribe( selected => IsSelected = selected == this ).DisposeWith( d );

      // Follows the current parent's MenuIndexService.MenuIndex, stores it in _menuIndex and
      // notifies both computed menu flags.
      this.WhenAnyValue( x => x.Parent )
          .Where( x => x != null )
          .Select( x => x.MenuIndexService.WhenAnyValue( y => y.MenuIndex ) )
          .Switch()
          .Subscribe( menuIndex =>
                      {
                        _menuIndex = menuIndex;
                        this.RaisePropertyChanged( nameof( MetersMenuItemVisibility ) );
                        this.RaisePropertyChanged( nameof( ProjectsMenuItemVisibility ) );
                      } ).DisposeWith( d );
    }

    private void SetupProperties()
    {
      // Because null parents are filtered out, clearing Parent leaves ParentId and Depth at the
      // last parent's values. The parent's Id and Depth are read once when Parent changes, so
      // later changes on the same parent are not seen here.
      _parentId = this.WhenAnyValue( x => x.Parent )
                      .Where( x => x != null )
                      .Select( x => x.Id )
                      .Select( x => x )
                      .ToProperty( this, x => x.ParentId );
      
      _depth  = this.WhenAnyValue( x => x.Parent )
                    .Where( x => x != null )
                    .Select( x => x.Depth )
                    .Select( x => x )
                    .ToProperty( this, x => x.Depth );

      // Picks the resource key "AutoDownloadOn" for Automatic and "AutoDownloadOff" for every
      // other mode, then resolves it through LocalCache.GetLocalizedString.
      this.WhenAnyValue(x => x.AutoDownload)
          .Select( x => x == DownloadEvent.Automatic ? "AutoDownloadOn" : "AutoDownloadOff" )
          .Select( x => LocalCache.GetLocalizedString(x))
          .ToProperty( this, x => x.AutoDownloadHeader, out var autoHeader, "AutoDownloadOff" );
      // The raw key "AutoDownloadOff" is passed as the initial value, so it is what the property
      // holds until the pipeline first emits.
      _autoDownloadHeader = autoHeader;
    }

    private void TrackActivation()
    {
      // Each emission adds or subtracts 1. Starting from (false, 0) the count is -1; setting
      // IsActive to true gives 0, and a second active emission gives 1. The count therefore
      // follows the number of emissions, not the number of distinct states.
      this.WhenAnyValue(x => x.IsActive, x => x.ParentId, (i, pid) => (IsActive: i, ParentId: pid))
          .ObserveOn(RxApp.TaskpoolScheduler)
          .Scan(0, (i, isAct) => i + (isAct.IsActive && isAct.ParentId == 0 ? 1 : -1))
          .Subscribe(count => _activatedCount = count);
    }

    /// <summary>
    /// Alias for HeaderText, so reads and writes go through HeaderText and raise its change
    /// notification.
    /// </summary>
    public string Name { get => HeaderText; set => HeaderText = value; }

    private      MeterType                _type;
    public MeterType Type { get => _type; set => RaiseAndSetIfChanged( ref _type, value ); }

    private      bool                     _visible = true;
    public bool Visible { get => _visible; set => RaiseAndSetIfChanged( ref _visible, value ); }

    /// <summary>
    /// Last path segment of FolderPath; for example, "C:\data\site1" gives "site1", and a path that
    /// ends in a separator gives an empty string.
    /// </summary>
    public string FolderName => System.IO.Path.GetFileName( FolderPath );

    private      int                      _fileId;
    public int FileId { get => _fileId; set => RaiseAndSetIfChanged( ref _fileId, value ); }

    private      bool                     _fileNameIsMatch;
    public bool FileNameIsMatch { get => _fileNameIsMatch; set => RaiseAndSetIfChanged( ref _fileNameIsMatch, value ); }

    private      bool?                    _fileIdIsMatch;
    public bool? FileIdIsMatch { get => _fileIdIsMatch; set => RaiseAndSetIfChanged( ref _fileIdIsMatch, value ); }

    /// <summary>
    /// Returns null here; derived tabs that have child entries override it to return their
    /// collection.
    /// </summary>
    public virtual ObservableCollection<ITabViewModel> MeterChildren => null;

    /// <summary>
    /// IHasFiles sees Id as MeterId and FileMgr as FileManager.
    /// </summary>
    int IHasFiles.MeterId => Id;

    IFileManagerViewModel IHasFiles.FileManager => FileMgr;
  }
}
