using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Utilities;
using Newtonsoft.Json.Linq;
using ReactiveUI;

namespace BrireTo.SDK.ObviRa.Base
{
    /// <summary>
    /// The Spartan dosimeter's text protocol: each command goes to the meter's "spartan" interface and the
    /// meter's text replies come back through the messenger (the connection is the token) to <c>ProcessMessage</c>.
    /// </summary>
    public abstract partial class SpartanMeterModelBase
    {
        const string LDPConnectUSB = "CON";
        const string LDPGetDriveLetter = "DRV";
        const string LDPDataFileListDetailsAll = "DFL";
        const string LDPExitMac = "EXM";
        readonly SerialDisposable _liveData = new SerialDisposable();

        protected SpartanMeterModelBase(IConnection connection)
        {
            Connection = connection;
            IsSpartan = true;
            FileListCache = new List<SpartanFileListItem>();
            MessengerInstance.Register<MessagePayload>(this, connection, ProcessMessage);
            this.WhenActivated(d =>
            {
                OnActivationChanged(true);
                Disposable.Create(() => OnActivationChanged(false)).DisposeWith(d);
            });
            _initialization = InitializeSpartanAsync();
        }

        public RunState RunState { get => MeterRunState; set => MeterRunState = value; }
        public string ItemId { get; private set; }
        protected string fileDirectory { get; set; } = "Data";

        /// <summary>Connects to the dosimeter, reads its status and its file list.</summary>
        async Task InitializeSpartanAsync()
        {
            await InitializeMeterPropertiesAsync().ConfigureAwait(false);
            await SendSpartanCommandAsync(LDPConnectUSB).ConfigureAwait(false);
            await GetFileList(_suspended, false).ConfigureAwait(false);
        }

        /// <summary>Sends a text command; each text line of the reply goes to the messenger for this connection.</summary>
        protected async Task<IList<string>> SendSpartanCommandAsync(string command)
        {
            var reply = await _connection.RequestAsync("spartan", new JObject { ["cmd"] = command }, RequestPriority.Normal).ConfigureAwait(false);
            var texts = reply?["REPLIES"]?.Values<string>().ToList() ?? new List<string>();
            foreach (var text in texts)
                MessengerInstance.Send(new MessagePayload(text), Connection);
            return texts;
        }

        /// <summary>Asks for the details of all files; the replies fill the file cache, then <see cref="FileList"/>.</summary>
        protected async Task GetFileList(bool suspended, bool refresh)
        {
            if (suspended)
                return;
            if (refresh)
                FileListCache.Clear();
            await SendSpartanCommandAsync(LDPDataFileListDetailsAll).ConfigureAwait(false);
            FileList = new JArray(FileListCache.Select(item => item.Details));
        }

        async Task SendGetDriveLetterRequest()
        {
            var reply = (await SendSpartanCommandAsync(LDPGetDriveLetter).ConfigureAwait(false)).FirstOrDefault();
            var parts = reply?.Split(new[] { UnicodeControlCharacters.SP }, StringSplitOptions.RemoveEmptyEntries);
            if (parts?.Length > 1 && parts[0] == LDPGetDriveLetter)
                DriveLetter = parts[1];
        }

        Task SendExitMacCommand() => SendSpartanCommandAsync(LDPExitMac);

        /// <summary>The file name of a meter path, without its folders and extension.</summary>
        protected static string GetFilePartFromFullPath(string fullPath) =>
            Path.GetFileNameWithoutExtension(fullPath.Replace('\\', '/').Split('/').Last());

        void StartUpdatingLiveData()
        {
            UpdatingLiveData = true;
            _liveData.Disposable = Observable.Interval(TimeSpan.FromSeconds(1))
                .SelectMany(_ => GetMeterStatusInternalAsync(RequestPriority.Unspecified, 1, 0))
                .Subscribe(_ => { }, ex => OnObservableError(ex));
        }

        void StopUpdatingLiveData()
        {
            _liveData.Disposable = null;
            UpdatingLiveData = false;
        }

        MeterConnectionManager _connectionManager;
        public MeterConnectionManager ConnectionManager => _connectionManager ?? (_connectionManager = new MeterConnectionManager(this, () => _connection));

        /// <summary>Each change of the meter's run state, tagged with what changed.</summary>
        public IObservable<(string tag, RunState runState)> LevelDone =>
            this.WhenAnyValue(x => x.MeterRunState).Skip(1).Select(state => (nameof(MeterRunState), state));

        /// <summary>The parts of the firmware version (major.minor.build.step), 0 for a part it lacks.</summary>
        public int MajorVer => VersionPart(0);
        public int MinorVer => VersionPart(1);
        public int BuildVer => VersionPart(2);
        public int StepVer => VersionPart(3);

        int VersionPart(int index) =>
            int.TryParse(FirmwareVersion?.Split('.').ElementAtOrDefault(index), out int part) ? part : 0;

        /// <summary>The day (since 1970) the meter's Bluetooth firmware was last checked.</summary>
        public int BleFwAccessDate { get; set; }

        public event EventHandler MeterPortClosed;
        public event EventHandler<int> MissingPacket;

        internal void OnMeterPortClosed() => MeterPortClosed?.Invoke(this, EventArgs.Empty);
        internal void OnMissingPacket(int sequence) => MissingPacket?.Invoke(this, sequence);
    }
}
