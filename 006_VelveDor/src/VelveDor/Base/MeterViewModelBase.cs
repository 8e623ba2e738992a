using System.Reactive;
using System.Threading.Tasks;
using ReactiveUI;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.BraviRa.Base;
using BrireTo.SDK.BraviRa.Utilities;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.VelveDor.Interface;

namespace BrireTo.SDK.VelveDor.Base
{
    public abstract partial class MeterViewModelBase : TabViewModelBase, IMeterViewModel
    {
        string _block1String;
        string _block2String;
        string _block3String;
        string _block4String;

        public virtual string Block1String { set => RaiseAndSetIfChanged(ref _block1String, value); }
        public virtual string Block2String { set => RaiseAndSetIfChanged(ref _block2String, value); }
        public virtual string Block3String { set => RaiseAndSetIfChanged(ref _block3String, value); }
        public virtual string Block4String { set => RaiseAndSetIfChanged(ref _block4String, value); }

        public override string InfoBlock1 => _block1String;
        public override string InfoBlock2 => _block2String;
        public override string InfoBlock3 => _block3String;
        public override string InfoBlock4 => _block4String;

        public virtual ReactiveCommand<Unit, Unit> UpdateFirmwareCommand => null;
        public virtual ReactiveCommand<Unit, Unit> UpdateOptionsCommand => null;
        public virtual ReactiveCommand<Unit, Unit> UpdateIntEtCommand => null;

        public virtual void OnUpdateProgress(object sender, ProgressEventArgs e) { }

        public override Task SetMultiSelectCheckVisibilityAsync()
        {
            MultiSelectCheckVisibility = IsOnline ? VisibleState.Visible : VisibleState.Collapsed;
            return Task.CompletedTask;
        }

        public override Task<bool> ShowMultiSelectCheckForEventAsync(MultiSelectEvent eventType)
            => Task.FromResult(IsOnline && eventType != MultiSelectEvent.None);

        IMeterModel _meterModel;
        CommunicationState _currentState;
        SelectableState _selectionState;
        SelectableState _downloadState;
        bool _isHidden;
        string _batteryStrength;
        bool _meterDead;
        bool _isConnectBtnEnabled;
        string _multiSelectFirmwareFile;
        string _multiSelectPreparedFirmwareFile;
        bool _hasPairingWarning;
        bool _hasPairingAlert;
        bool _historyAdded;
        bool _updateSecureNeededForTcp;
        bool? _tunnelSecure;
        SSLCertState _rootCAState;
        Security _secure;

        public IMeterModel MeterModel { get => _meterModel; set => RaiseAndSetIfChanged(ref _meterModel, value); }
        public CommunicationState CurrentState { get => _currentState; set => RaiseAndSetIfChanged(ref _currentState, value); }
        public SelectableState SelectionState { get => _selectionState; set => RaiseAndSetIfChanged(ref _selectionState, value); }
        public SelectableState DownloadState { get => _downloadState; set => RaiseAndSetIfChanged(ref _downloadState, value); }
        public bool isHidden { get => _isHidden; set => RaiseAndSetIfChanged(ref _isHidden, value); }
        public string BatteryStrength { set => RaiseAndSetIfChanged(ref _batteryStrength, value); }
        public bool MeterDead { set => RaiseAndSetIfChanged(ref _meterDead, value); }
        public bool IsConnectBtnEnabled { set => RaiseAndSetIfChanged(ref _isConnectBtnEnabled, value); }
        public string MultiSelectFirmwareFile { set => RaiseAndSetIfChanged(ref _multiSelectFirmwareFile, value); }
        public string MultiSelectPreparedFirmwareFile { set => RaiseAndSetIfChanged(ref _multiSelectPreparedFirmwareFile, value); }
        public bool HasPairingWarning { set => RaiseAndSetIfChanged(ref _hasPairingWarning, value); }
        public bool HasPairingAlert { set => RaiseAndSetIfChanged(ref _hasPairingAlert, value); }
        public bool HistoryAdded { get => _historyAdded; set => RaiseAndSetIfChanged(ref _historyAdded, value); }

        /// <summary>Whether the meter goes by a name other than its serial number.</summary>
        public bool NameChanged => Name != MeterModel?.Connection?.SerialNumber;

        public string FirmwareVersion => MeterModel?.FirmwareVersion;
        public string ViewModelName => GetType().Name;

        public ushort Port => MeterModel?.Connection?.Port ?? 0;
        public string Url => MeterModel?.Connection?.BaseUrl;
        public ConnectionBase Connection => MeterModel?.Connection as ConnectionBase;

        public bool UpdateSecureNeededForTcp { get => _updateSecureNeededForTcp; set => RaiseAndSetIfChanged(ref _updateSecureNeededForTcp, value); }
        public bool? TunnelSecure { get => _tunnelSecure; set => RaiseAndSetIfChanged(ref _tunnelSecure, value); }
        public SSLCertState RootCAState { get => _rootCAState; set => RaiseAndSetIfChanged(ref _rootCAState, value); }
        public Security Secure { get => _secure; set => RaiseAndSetIfChanged(ref _secure, value); }

        /// <summary>Whether the meter's certificate lets the connection of the settings through.</summary>
        public bool GetCertState(ConnectionBuilder connection) => RootCAState == SSLCertState.Installed || connection.Security != Security.SslRequired;

        /// <summary>Has the meter's connection use the method (its protocol).</summary>
        public void GetSetMethod(string method)
        {
            if (Connection != null && method != null)
                Connection.Protocol = method;
        }
    }
}
