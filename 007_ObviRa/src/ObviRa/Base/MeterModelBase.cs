using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Extension;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.LorvaDex.MVVM;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.ObviRa.Interface;
using Newtonsoft.Json.Linq;
using ReactiveUI;
using Splat;

namespace BrireTo.SDK.ObviRa.Base
{
    /// <summary>
    /// The base of every meter model: the meter's connection and communication state, its identity and status
    /// as the meter reports them, the commands sent to it and the replies read back, activation and disposal.
    /// </summary>
    public abstract partial class MeterModelBase : ReactiveObservableBase, IMeterModel
    {
        IConnection _conn;
        protected MeterCommunication _connection;
        protected bool _initialized;
        bool _isInitialized;
        string _name;
        string _serialNumber;
        RunState _meterRunState = RunState.None;
        MeterStatusModeType _meterStatusMode;
        Mx2HeaderHelper _meterStatusHeader;
        JObject _statusJson;
        int _fileCount;
        string _modelName;
        string _firmwareVersion;
        float _batteryPercent;

        // Raised by the models themselves, so handlers rather than events.
        public EventHandler<ActivationEventArgs> OnActivated { get; set; }
        public EventHandler OnInitialized { get; set; }
        public EventHandler<CommErrorEventArgs> OnDeviceCommunicationError { get; set; }
        public EventHandler Disposed { get; set; }
        public event EventHandler<ProgressEventArgs> UpdateProgress;
        internal void OnUpdateProgress(ProgressEventArgs e) => UpdateProgress?.Invoke(this, e);
        public event EventHandler<AudioStreamKillCause> AudioStreamEnded;

        public virtual Task Initialization => Task.CompletedTask;
        public virtual bool IsDisposed { get; set; }

        /// <summary>The meter's connection; setting it opens the model's communication over it.</summary>
        public virtual IConnection Connection
        {
            get => _conn;
            set
            {
                _conn = value;
                _connection = value == null ? null : new MeterCommunication(value, () => Name);
                if (value != null)
                    value.MeterModel = this;
                this.RaisePropertyChanged(nameof(Connection));
            }
        }

        public virtual IConnection SavedConnection { get; set; }
        public virtual ConnectionType LastConnectionType { get; set; }
        public string Name { get => _name ?? SerialNumber; set => this.RaiseAndSetIfChanged(ref _name, value); }
        public string SerialNumber { get => _serialNumber ?? Connection?.SerialNumber; set => this.RaiseAndSetIfChanged(ref _serialNumber, value); }
        public int ProductId => Connection?.ProductId ?? 0;
        public bool IsConnected => Connection?.IsConnected ?? false;
        public TimeSpan Timeout => Connection?.Timeout ?? TimeSpan.FromSeconds(30);
        public string AssemblyKey => GetType().Assembly.GetName().Name;
        public bool IsInitialized { get => _isInitialized; set => this.RaiseAndSetIfChanged(ref _isInitialized, value); }
        public CommunicationQueue CommunicationQueue { get; } = new CommunicationQueue();
        public Mx2HeaderHelper MeterStatusHeader { get => _meterStatusHeader; set => this.RaiseAndSetIfChanged(ref _meterStatusHeader, value); }
        public virtual string ModelName { get => _modelName; set => this.RaiseAndSetIfChanged(ref _modelName, value); }
        public virtual RunState MeterRunState { get => _meterRunState; set => this.RaiseAndSetIfChanged(ref _meterRunState, value); }
        public virtual RunState MeterRunStateChange1 { get; set; }
        public virtual RunState MeterRunStateChange2 { get; set; }
        public virtual bool IsActiveMeter { get; set; }
        public virtual bool HasFiles => FileCount > 0;
        public virtual int FileCount { get => _fileCount; set => this.RaiseAndSetIfChanged(ref _fileCount, value); }
        public virtual string FirmwareVersion { get => _firmwareVersion; set => this.RaiseAndSetIfChanged(ref _firmwareVersion, value); }
        public virtual float RSSI { get; set; }
        public virtual float BatteryPercent { get => _batteryPercent; set => this.RaiseAndSetIfChanged(ref _batteryPercent, value); }
        public virtual uint MeterRunFlags { get; set; }
        public virtual uint MeterErrorFlags { get; set; }
        public virtual uint MeterLxTFlags { get; set; }
        public virtual uint MeterStatusFlags { get; set; }
        public virtual bool Is831 { get; set; }
        public virtual bool Is831A { get; set; }
        public virtual bool Is831C { get; set; }
        public virtual bool IsLxT { get; set; }
        public virtual bool IsLxTse { get; set; }
        public virtual bool IsSlm { get; set; }
        public virtual bool IsHvm { get; set; }
        public virtual bool IsHvm100 { get; set; }
        public virtual bool IsHvm200 { get; set; }
        public virtual bool IsIntEt { get; set; }
        public virtual bool IsSpartan { get; set; }
        public virtual bool IsDataReset { get; set; }
        public virtual bool IsDataStored { get; set; }
        public virtual bool IsDataUnsaved { get; set; }
        public virtual bool IsDataWaiting { get; set; }
        public virtual bool SuspendStatus { get; set; }
        public virtual JObject StatusJson { get => _statusJson; set => this.RaiseAndSetIfChanged(ref _statusJson, value); }
        public virtual JObject PanelInfoJson { get; set; }
        public virtual DateTime PcTime => DateTime.Now;
        public virtual string StatusUpdateFunc { get; set; } = "status";
        public virtual string ModelKey => Connection?.ModelKey;
        public virtual bool IsBleConnection => Connection?.ConnectionType == ConnectionType.BLE;
        public virtual bool InterfaceOpen { get; set; }
        public virtual string Preamp { get; set; }
        public virtual bool MeterIsStreamingAudio { get; set; }
        public virtual bool StreamingAudio { get; set; }
        public virtual RefreshSettingsFlags flagRefreshSettings { get; set; }
        public virtual IObservable<ConnectionChangedInfo> ConnectionChanged =>
            this.WhenAnyValue(x => x.Connection).Select(c => new ConnectionChangedInfo());

        #region Communication

        /// <summary>Makes sure the connection is open before the model's polling starts.</summary>
        protected async Task InitiateCommsMonitorAsync()
        {
            if (Connection != null && !Connection.IsConnected)
                await Connection.ConnectAsync().ConfigureAwait(false);
        }

        /// <summary>Reads the meter's identity and status into the model.</summary>
        protected virtual async Task InitializeMeterPropertiesAsync()
        {
            await InitiateCommsMonitorAsync().ConfigureAwait(false);
            if (await GetMeterStatusInternalAsync(RequestPriority.Normal, 3, 0.5).ConfigureAwait(false) == null)
                throw new InvalidOperationException($"{Name} did not answer its status request.");
        }

        /// <summary>Asks the meter for its status, trying again after delaySeconds, up to tries times; null when it never answers.</summary>
        protected async Task<JObject> GetMeterStatusInternalAsync(RequestPriority priority, int tries, double delaySeconds)
        {
            for (int attempt = 1; ; attempt++)
            {
                var status = await _connection.RequestAsync(StatusUpdateFunc, null, priority, attempt < tries).ConfigureAwait(false);
                if (status != null)
                {
                    ApplyStatus(status);
                    return status;
                }
                if (attempt >= tries)
                    return null;
                await Task.Delay(TimeSpan.FromSeconds(delaySeconds)).ConfigureAwait(false);
            }
        }

        /// <summary>Reads the meter's current readings into <see cref="Readings"/>.</summary>
        protected async Task<JObject> UpdateReadingsIterativeAsync(RequestPriority priority, int count)
        {
            var reply = await _connection.RequestAsync("readings", new JObject { ["count"] = count }, priority).ConfigureAwait(false);
            if (reply?["READINGS"] is JObject readings)
                _readings = readings;
            return reply;
        }

        JObject _readings;
        JArray _peripherals;
        string _unitName;
        JObject _settingsUnits;

        /// <summary>The program's data stores; nothing in this project hands them in.</summary>
        protected IDataRepository _datarepo;

        /// <summary>Reads the peripherals attached to the meter, from the index given on.</summary>
        protected async Task UpdateMeterModelPeripheralsAsync(int index = 0) =>
            _peripherals = (await _connection.RequestAsync("peripherals", new JObject { ["index"] = index }, RequestPriority.Normal).ConfigureAwait(false))?["PERIPHERALS"] as JArray;

        /// <summary>Reads the name the user gave the meter.</summary>
        protected async Task UpdateMeterUnitName() =>
            _unitName = (string)(await _connection.RequestAsync("status", null, RequestPriority.Normal).ConfigureAwait(false))?["NAME"];

        /// <summary>Reads the units the meter's settings are given in.</summary>
        protected async Task UpdateSettingsUnits() =>
            _settingsUnits = (await _connection.RequestAsync("settings", null, RequestPriority.Normal).ConfigureAwait(false))?["UNITS"] as JObject;

        /// <summary>Takes a status reply's identity, run state, battery and file count into the model.</summary>
        protected virtual void ApplyStatus(JObject status)
        {
            StatusJson = status;
            if (status["SN"] != null) SerialNumber = (string)status["SN"];
            if (status["NAME"] != null && !string.IsNullOrEmpty((string)status["NAME"])) Name = (string)status["NAME"];
            if (status["TYPE"] != null) ModelName = (string)status["TYPE"];
            if (status["FWVERSION"] != null) FirmwareVersion = (string)status["FWVERSION"];
            if (status["BATTERY"] != null) BatteryPercent = (float)status["BATTERY"];
            if (status["FILES"] != null) FileCount = (int)status["FILES"];
            if (status["RUNSTATE"] != null && Enum.TryParse((string)status["RUNSTATE"], out RunState runState))
                MeterRunState = runState;
        }

        protected void UpdateMeterStatusMode(MeterStatusModeType mode) => _meterStatusMode = mode;

        protected virtual void HandleDeviceError(object sender, CommErrorEventArgs error) =>
            LogHost.Default.Error(error.Exception, $"{error.Name}: communication failed");

        protected void OnObservableError(Exception ex) => LogHost.Default.Error(ex, $"{Name}: command failed");

        #endregion

        #region IMeterModel

        public virtual IObservable<JsonResponse> StartStatusUpdateRx(int interval) => StartStatusUpdateRx(interval, TaskPoolScheduler.Default);

        public virtual IObservable<JsonResponse> StartStatusUpdateRx(int interval, IScheduler scheduler) =>
            Observable.Interval(TimeSpan.FromMilliseconds(interval), scheduler).SelectMany(_ => RefreshStatus(StatusInfo.Fast));

        public virtual Task<JsonResponse> RefreshStatus(StatusInfo type) => RefreshStatus(StatusUpdateFunc, type, CancellationToken.None);
        public virtual Task<JsonResponse> RefreshStatus(StatusInfo type, CancellationToken token) => RefreshStatus(StatusUpdateFunc, type, token);
        public virtual Task<JsonResponse> RefreshStatus(string func) => RefreshStatus(func, StatusInfo.Fast, CancellationToken.None);
        public virtual Task<JsonResponse> RefreshStatus(string func, StatusInfo type) => RefreshStatus(func, type, CancellationToken.None);

        public virtual async Task<JsonResponse> RefreshStatus(string func, StatusInfo type, CancellationToken token)
        {
            var reply = await CallSdkAsync(func, new Dictionary<string, object> { ["info"] = type.ToString() }, token).ConfigureAwait(false);
            if (reply.Success && reply.ResponseAsJson() != null)
                await ParseJson(reply.ResponseAsJson()).ConfigureAwait(false);
            return reply;
        }

        public virtual Task ParseJson(JObject json)
        {
            ApplyStatus(json);
            return Task.CompletedTask;
        }

        public virtual Task ExtractJsonProperty(KeyValuePair<string, JToken> pair) => ParseJson(new JObject { [pair.Key] = pair.Value });
        public virtual Task GetAllProperties() => RefreshStatus(StatusInfo.All);

        public virtual async Task<JObject> GetProperties(PropSetType propSet) =>
            (await CallSdkAsync(StatusUpdateFunc, new Dictionary<string, object> { ["propSet"] = propSet.ToString() }).ConfigureAwait(false)).ResponseAsJson();

        public virtual Task<RunState> GetMeterRunState(uint flags)
        {
            MeterRunFlags = flags;
            return Task.FromResult(MeterRunState);
        }

        public virtual Task OnMeterRunStateChange(RunState runState)
        {
            MeterRunStateChange2 = MeterRunStateChange1;
            MeterRunStateChange1 = MeterRunState;
            MeterRunState = runState;
            return Task.CompletedTask;
        }

        public virtual Task ToggleMeterRunState(int option) => ChangeMeterState(option, MeterRunState);

        /// <summary>Runs a stopped or paused meter and pauses (option 0) or stops a running one.</summary>
        public virtual async Task<JObject> ChangeMeterState(int option, RunState curState)
        {
            var reply = curState == RunState.Running ? (option == 0 ? await PauseAsync() : await StopAsync()) : await RunAsync();
            await GetMeterStatusInternalAsync(RequestPriority.Normal, 1, 0).ConfigureAwait(false);
            return reply.ResponseAsJson();
        }

        public virtual JsonResponse Run() => RunAsync().Result;
        public virtual Task<JsonResponse> RunAsync() => CallSdkAsync("run");
        public virtual JsonResponse Pause() => PauseAsync().Result;
        public virtual Task<JsonResponse> PauseAsync() => CallSdkAsync("pause");
        public virtual JsonResponse Stop() => StopAsync().Result;
        public virtual Task<JsonResponse> StopAsync() => CallSdkAsync("stop");
        public virtual JsonResponse Store() => StoreAsync().Result;
        public virtual Task<JsonResponse> StoreAsync() => CallSdkAsync("store");
        public virtual JsonResponse Store(string fileName) => StoreAsync(fileName).Result;
        public virtual Task<JsonResponse> StoreAsync(string fileName) => CallSdkAsync("store", new Dictionary<string, object> { ["name"] = fileName });
        public virtual JsonResponse Reset() => ResetAsync().Result;
        public virtual Task<JsonResponse> ResetAsync() => CallSdkAsync("reset");
        public virtual JsonResponse Restore() => RestoreAsync().Result;
        public virtual Task<JsonResponse> RestoreAsync() => CallSdkAsync("restore");
        public virtual JsonResponse Format() => FormatAsync().Result;
        public virtual Task<JsonResponse> FormatAsync() => CallSdkAsync("format");
        public virtual JsonResponse Reboot() => RebootAsync().Result;
        public virtual Task<JsonResponse> RebootAsync() => CallSdkAsync("reboot");

        public virtual async Task<JArray> GetDataFileList() => (await CallSdkAsync("files").ConfigureAwait(false)).ResponseAsJson()?["FILES"] as JArray;

        public virtual JsonResponse StartUpload(string filename, string utype, long totalSize, int flags, uint crc) => StartUploadAsync(filename, utype, totalSize, flags, crc).Result;
        public virtual Task<JsonResponse> StartUploadAsync(string filename, string utype, long totalSize, int flags, uint crc) =>
            CallSdkAsync("startUpload", new Dictionary<string, object> { ["name"] = filename, ["type"] = utype, ["size"] = totalSize, ["flags"] = flags, ["crc"] = crc });
        public virtual JsonResponse UploadBinaryData(byte[] date, int length, int sequence, string resend) => UploadBinaryDataAsync(date, length, sequence, resend, CancellationToken.None).Result;
        public virtual Task<JsonResponse> UploadBinaryDataAsync(byte[] data, int length, int sequence, string resend, CancellationToken token) =>
            CallSdkAsync("upload", new Dictionary<string, object> { ["data"] = Convert.ToBase64String(data, 0, length), ["sequence"] = sequence, ["resend"] = resend }, token);
        public virtual JsonResponse EndUpload(string cause) => EndUploadAsync(cause).Result;
        public virtual Task<JsonResponse> EndUploadAsync(string cause) => CallSdkAsync("endUpload", new Dictionary<string, object> { ["cause"] = cause });
        public virtual JsonResponse GetUploadStatus(string utype) => GetUploadStatusAsync(utype).Result;
        public virtual Task<JsonResponse> GetUploadStatusAsync(string utype) => CallSdkAsync("uploadStatus", new Dictionary<string, object> { ["type"] = utype });
        public virtual JsonResponse StartUpdate(string utype) => StartUpdateAsync(utype).Result;
        public virtual Task<JsonResponse> StartUpdateAsync(string utype) => CallSdkAsync("startUpdate", new Dictionary<string, object> { ["type"] = utype });
        public virtual JsonResponse GetUpdateStatus(string utype) => GetUpdateStatusAsync(utype).Result;
        public virtual Task<JsonResponse> GetUpdateStatusAsync(string utype) => CallSdkAsync("updateStatus", new Dictionary<string, object> { ["type"] = utype });
        public virtual JsonResponse FinishUpdate() => FinishUpdateAsync().Result;
        public virtual Task<JsonResponse> FinishUpdateAsync() => CallSdkAsync("finishUpdate");
        public virtual JsonResponse ClearErrorFlags(uint mask) => ClearErrorFlagsAsync(mask).Result;
        public virtual Task<JsonResponse> ClearErrorFlagsAsync(uint mask) => CallSdkAsync("clearErrors", new Dictionary<string, object> { ["mask"] = mask });
        public virtual async Task<string> CheckUpdateStatusFlagsAsync() => (await GetUpdateStatusAsync(null).ConfigureAwait(false)).ResponseAsJson()?.ToString();

        public virtual async Task<JsonResponse> DisconnectAsync()
        {
            await Task.Run(() => Connection?.Disconnect()).ConfigureAwait(false);
            return new JsonResponse { Success = true };
        }

        public virtual Task<JsonResponse> DisconnectAllAsync() => DisconnectAsync();

        /// <summary>Copies a file on the meter into dest through the connection's block transfer.</summary>
        public virtual Task<JObject> StartFileDownload(string filename, string type, int storage, Stream dest) =>
            Connection.GetFileAsync(dest, filename, Enum.TryParse(type, out VerbatimTransferFileType fileType) ? fileType : VerbatimTransferFileType.DataInternal);

        public virtual async Task<JObject> DeleteFile(string filename, string type, int storage) =>
            (await CallSdkAsync("delete", new Dictionary<string, object> { ["name"] = filename, ["type"] = type, ["storage"] = storage }).ConfigureAwait(false)).ResponseAsJson();

        public virtual async Task<JObject> DeleteFiles(List<FileNode> toDelete)
        {
            JObject last = null;
            foreach (var node in toDelete)
                last = await DeleteFile(node.filename ?? node.name, null, 0).ConfigureAwait(false);
            return last;
        }

        public virtual async Task<JObject> DeleteAllFiles() =>
            (await CallSdkAsync("delete", new Dictionary<string, object> { ["all"] = true }).ConfigureAwait(false)).ResponseAsJson();

        public virtual void KillAudioStream(AudioStreamKillCause cause)
        {
            MeterIsStreamingAudio = false;
            StreamingAudio = false;
            AudioStreamEnded?.Invoke(this, cause);
        }

        public virtual Task<(LDError ldStatus, CalHistory2_t histories)> ReadCalHistories() => throw new NotSupportedException($"{GetType().Name} keeps no calibration history.");
        public virtual Task<(LDError, CalCheckHistory_t)> ReadCalCheckHistories() => throw new NotSupportedException($"{GetType().Name} keeps no calibration check history.");
        public virtual string GetBase64String(string command, string postData) => Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes($"{command}{postData}"));
        public virtual IQueryResponse StartZModemDownload(string tempDir, string fileName, int index, uint fileSize) => throw new NotSupportedException($"{GetType().Name} has no serial file transfer.");
        public virtual IQueryResponse GetZModemProgress(uint fileSize, out bool finished, out int bytesDownloaded) => throw new NotSupportedException($"{GetType().Name} has no serial file transfer.");
        public virtual IQueryResponse CancelZModem() => throw new NotSupportedException($"{GetType().Name} has no serial file transfer.");
        public virtual Task EndDownload(int downloadSessionId) => CallSdkAsync("endDownload", new Dictionary<string, object> { ["session"] = downloadSessionId });
        public virtual Task StreamDownload(int fileIndex, uint fileSize, Stream outStream, DownloadStatusUpdate updateProgressBar) => throw new NotSupportedException($"{GetType().Name} has no serial file transfer.");

        public virtual JsonResponse CallSdk(string function) => CallSdkAsync(function).Result;
        public virtual Task<JsonResponse> CallSdkAsync(string function) => CallSdkAsync(function, null, CancellationToken.None);
        public virtual Task<JsonResponse> CallSdkAsync(string function, Dictionary<string, object> args) => CallSdkAsync(function, args, CancellationToken.None);

        /// <summary>Posts the function with its arguments to the meter and returns its reply.</summary>
        public virtual Task<JsonResponse> CallSdkAsync(string function, Dictionary<string, object> args, CancellationToken token)
        {
            token.ThrowIfCancellationRequested();
            return Connection.MakeJsonRequest(function, args == null ? null : JObject.FromObject(args));
        }

        public virtual Task<JsonResponse> SendCommandAsync(string command) => SendCommandAsync(command, null, null, CancellationToken.None);
        public virtual Task<JsonResponse> SendCommandAsync(string command, CancellationToken token) => SendCommandAsync(command, null, null, token);
        public virtual Task<JsonResponse> SendCommandAsync(string command, string key) => SendCommandAsync(command, key, null, CancellationToken.None);
        public virtual Task<JsonResponse> SendCommandAsync(string command, string key, CancellationToken token) => SendCommandAsync(command, key, null, token);
        public virtual Task<JsonResponse> SendCommandAsync(string command, string key, byte[] body) => SendCommandAsync(command, key, body, CancellationToken.None);

        public virtual Task<JsonResponse> SendCommandAsync(string command, string key, byte[] body, CancellationToken token)
        {
            var args = new Dictionary<string, object>();
            if (key != null) args["key"] = key;
            if (body != null) args["body"] = Convert.ToBase64String(body);
            return CallSdkAsync(command, args, token);
        }

        public virtual bool ShouldShowInSetupManager() => IsConnected;

        public virtual IMeterModel Clone(IMeterModel source)
        {
            Connection = source.Connection;
            return this;
        }

        #endregion

        #region IAuthentication

        public string UserName { get; private set; }
        public string Password { get; private set; }

        public void Credentials(string userName, string password)
        {
            UserName = userName;
            Password = password;
        }

        #endregion

        /// <summary>What the program's user is doing with the meter.</summary>
        public enum UIModes
        {
            Normal,
            Settings,
        }

        UIModes _uiMode;
        public UIModes UIMode { get => _uiMode; set => this.RaiseAndSetIfChanged(ref _uiMode, value); }

        /// <summary>Drops the meter's session; the next connect starts its protocol over.</summary>
        public virtual void ResetProtocol() => Connection?.Disconnect();
    }
}
