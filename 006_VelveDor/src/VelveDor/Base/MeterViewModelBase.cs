using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using ReactiveUI;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.BraviRa.Base;
using BrireTo.SDK.BraviRa.Utilities;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.VelveDor.Utilities;
using BrireTo.SDK.VelveDor.Interface;

namespace BrireTo.SDK.VelveDor.Base
{
    public abstract partial class MeterViewModelBase : TabViewModelBase, IMeterViewModel, IModel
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

        protected IMeterModel _bindingSource;
        readonly SerialDisposable _modelChanges = new SerialDisposable();
        readonly TaskCompletionSource<IMeterModel> _modelGiven = new TaskCompletionSource<IMeterModel>(TaskCreationOptions.RunContinuationsAsynchronously);
        string _name;
        string _serialNumber;
        string _firmwareVersion;
        string _modelName;
        string _url;
        ushort _port;
        RunState _runState = RunState.None;
        float? _batteryStrength;
        CommunicationState _currentState;
        SelectableState _selectionState;
        SelectableState _downloadState;
        bool _hasPairingWarning;
        bool _hasPairingAlert;
        bool _nameChanged;
        bool _historyAdded;
        bool _meterDead;
        bool _isConnectBtnEnabled;
        bool _isHidden;
        string _multiSelectFirmwareFile;
        string _multiSelectPreparedFirmwareFile;

        /// <summary>
        /// The meter's model. Setting it takes the model's identity and status into the view model, which then follows the model's changes.
        /// </summary>
        public IMeterModel MeterModel
        {
            get => _bindingSource;
            set
            {
                RaiseAndSetIfChanged(ref _bindingSource, value);
                _modelChanges.Disposable = value is INotifyPropertyChanged notifying
                    ? Observable.FromEventPattern<PropertyChangedEventHandler, PropertyChangedEventArgs>(h => notifying.PropertyChanged += h, h => notifying.PropertyChanged -= h)
                                .Subscribe(_ => TakeModelState(value))
                    : null;
                if (value != null)
                {
                    if (value.Connection != null)
                        Id = value.Connection.Id;
                    TakeModelState(value);
                    _modelGiven.TrySetResult(value);
                }
            }
        }

        public IMeterModel Model => _bindingSource;

        public string Name { get => _name; set => RaiseAndSetIfChanged(ref _name, value); }
        public string SerialNumber { get => _serialNumber; set => RaiseAndSetIfChanged(ref _serialNumber, value); }
        public override string FolderPath => System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Meters", SerialNumber ?? Name ?? "");
        public string FirmwareVersion { get => _firmwareVersion; set => RaiseAndSetIfChanged(ref _firmwareVersion, value); }
        public string ModelName { get => _modelName; set => RaiseAndSetIfChanged(ref _modelName, value); }
        public string Url { get => _url; set => RaiseAndSetIfChanged(ref _url, value); }
        public ushort Port { get => _port; set => RaiseAndSetIfChanged(ref _port, value); }

        /// <summary>The meter's run state as it last reported it.</summary>
        public RunState RunState { get => _runState; set => RaiseAndSetIfChanged(ref _runState, value); }

        /// <summary>The meter's battery charge in percent; null when it is not known.</summary>
        public float? BatteryStrength { get => _batteryStrength; set => RaiseAndSetIfChanged(ref _batteryStrength, value); }

        public CommunicationState CurrentState { get => _currentState; set => RaiseAndSetIfChanged(ref _currentState, value); }
        public SelectableState SelectionState { get => _selectionState; set => RaiseAndSetIfChanged(ref _selectionState, value); }
        public SelectableState DownloadState { get => _downloadState; set => RaiseAndSetIfChanged(ref _downloadState, value); }
        public bool HasPairingWarning { get => _hasPairingWarning; set => RaiseAndSetIfChanged(ref _hasPairingWarning, value); }
        public bool HasPairingAlert { get => _hasPairingAlert; set => RaiseAndSetIfChanged(ref _hasPairingAlert, value); }

        /// <summary>Whether the meter has reported a name other than the one shown before.</summary>
        public bool NameChanged { get => _nameChanged; set => RaiseAndSetIfChanged(ref _nameChanged, value); }
        public bool HistoryAdded { get => _historyAdded; set => RaiseAndSetIfChanged(ref _historyAdded, value); }
        public bool MeterDead { get => _meterDead; set => RaiseAndSetIfChanged(ref _meterDead, value); }
        public bool IsConnectBtnEnabled { get => _isConnectBtnEnabled; set => RaiseAndSetIfChanged(ref _isConnectBtnEnabled, value); }
        public bool isHidden { get => _isHidden; set => RaiseAndSetIfChanged(ref _isHidden, value); }
        public string MultiSelectFirmwareFile { get => _multiSelectFirmwareFile; set => RaiseAndSetIfChanged(ref _multiSelectFirmwareFile, value); }
        public string MultiSelectPreparedFirmwareFile { get => _multiSelectPreparedFirmwareFile; set => RaiseAndSetIfChanged(ref _multiSelectPreparedFirmwareFile, value); }

        /// <summary>The option <see cref="ChangeStateModel"/> hands the model: 0 pauses a running meter, any other stops it.</summary>
        public int ChangeStateMeters { get; set; }

        /// <summary>
        /// Runs a stopped or paused meter, or pauses or stops a running one (by <see cref="ChangeStateMeters"/>), and shows the state the meter then reports.
        /// </summary>
        public async Task ChangeStateModel()
        {
            var model = MeterModel;
            await model.ChangeMeterState(ChangeStateMeters, model.MeterRunState);
            TakeModelState(model);
        }

        /// <summary>
        /// Sends the meter the command that brings it to the state (Running: run, Paused: pause, Stopped: stop,
        /// StopStored: store, StopReset: reset), then reads its status; the reply to the command is returned.
        /// </summary>
        public async Task<JsonResponse> SendRunStateAsync(RunState state)
        {
            var model = MeterModel;
            JsonResponse reply;
            switch (state)
            {
                case RunState.Running: reply = await model.RunAsync(); break;
                case RunState.Paused: reply = await model.PauseAsync(); break;
                case RunState.Stopped: reply = await model.StopAsync(); break;
                case RunState.StopStored: reply = await model.StoreAsync(); break;
                case RunState.StopReset: reply = await model.ResetAsync(); break;
                default: return JsonResponse.unknownResponse;
            }
            await model.RefreshStatus(StatusInfo.Fast);
            TakeModelState(model);
            return reply;
        }

        /// <summary>
        /// Completes once the view model has its model, the model has started (the HVM models set the meter's clock then)
        /// and the meter's status has been read through it.
        /// </summary>
        protected async Task StartWithModelAsync()
        {
            var model = await _modelGiven.Task;
            await (model.Initialization ?? Task.CompletedTask);
            if (model.Connection != null && !model.Connection.IsConnected)
                await model.Connection.ConnectAsync();
            await model.RefreshStatus(StatusInfo.Full);
            TakeModelState(model);
        }

        /// <summary>Hands an update of this meter to the device panel, which lists the meters being updated.</summary>
        protected void OnOpenUpdateMeter(UpdateMeter update) => DevPanelVM?.UpdatingMeters?.Add(update);

        /// <summary>Takes the model's identity and status into the view model.</summary>
        void TakeModelState(IMeterModel model)
        {
            if (_name != null && model.Name != _name)
                NameChanged = true;
            Name = Nickname ?? model.Name;
            SerialNumber = model.SerialNumber;
            FirmwareVersion = model.FirmwareVersion;
            ModelName = model.ModelName;
            RunState = model.MeterRunState;
            BatteryStrength = model.BatteryPercent;
            var connection = model.Connection;
            if (connection != null)
            {
                Url = connection.BaseUrl;
                Port = connection.Port;
                IsOnline = connection.IsConnected;
                CurrentState = connection.IsConnected ? CommunicationState.Active : CommunicationState.Inactive;
            }
        }

        bool _updateSecureNeededForTcp;
        bool? _tunnelSecure;
        SSLCertState _rootCAState;
        Security _secure;

        public string ViewModelName => GetType().Name;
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

        LogType _recordingLogType;
        bool _isKioskVisible;

        /// <summary>The meter as the mobile app lists it: this view model.</summary>
        public IModel Device => this;

        /// <summary>The name the app shows for the meter: its name.</summary>
        public string DeviceNickname { get => Name; set => Name = value; }

        /// <summary>The dosimeter family of the meter; the dosimeters' view models say theirs.</summary>
        public virtual Interface.MeterModel DeviceModel => Interface.MeterModel.Unknown;

        public LogType RecordingLogType { get => _recordingLogType; set => RaiseAndSetIfChanged(ref _recordingLogType, value); }
        public bool IsKioskVisible { get => _isKioskVisible; set => RaiseAndSetIfChanged(ref _isKioskVisible, value); }

        /// <summary>The rows of the meter's info page, from what the view model shows of the meter.</summary>
        public IList<KeyValuePair<string, string>> InfoPageTitles => new List<KeyValuePair<string, string>>
        {
            new KeyValuePair<string, string>("Name", Name),
            new KeyValuePair<string, string>("Serial Number", SerialNumber),
            new KeyValuePair<string, string>("Model", ModelName),
            new KeyValuePair<string, string>("Firmware Version", FirmwareVersion),
            new KeyValuePair<string, string>("Address", Url),
            new KeyValuePair<string, string>("Port", Port.ToString()),
            new KeyValuePair<string, string>("Run State", RunState.ToString()),
            new KeyValuePair<string, string>("Battery", BatteryStrength?.ToString()),
            new KeyValuePair<string, string>("Connection", CurrentState.ToString())
        };
    }
}
