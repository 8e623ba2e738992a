using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Logging;
using BrireTo.SDK.ObviRa.Interface;
using Newtonsoft.Json.Linq;
using ReactiveUI;

namespace BrireTo.SDK.ObviRa.Models
{
    public partial class M831AMeterModel
    {
        Dictionary<string, string> _meterParams = new Dictionary<string, string>();
        string _prefMeterSN;
        string _prefModel;
        int _prefBaud;
        bool _prefPopup;
        bool _prefIsOld86x;
        ushort _prefPort;
        bool _prefUseModem;
        int _prefTxStrategy;
        string _currentFileName;

        /// <summary>The program's test tables; the host hands them in.</summary>
        protected IAppTablesRepository _repo;

        public M831AMeterModel()
        {
            _disposables = new CompositeDisposable();
            Is831 = Is831A = true;
        }

        /// <summary>A model for the 831A on the connection, with the meter's identity and status read.</summary>
        public static async Task<I831AMeterModel> CreateModelFromModelReader(IConnection connection)
        {
            var model = await new M831AMeterModel().ComposeAMeterModel(connection, new CompositeDisposable()).ConfigureAwait(false);
            await model.Initialization.ConfigureAwait(false);
            return model;
        }

        /// <summary>The meter's parameters as it reports them in its status.</summary>
        public Dictionary<string, string> MeterParams { get => _meterParams; set => this.RaiseAndSetIfChanged(ref _meterParams, value); }
        public string PrefMeterSN { get => _prefMeterSN; set => this.RaiseAndSetIfChanged(ref _prefMeterSN, value); }
        public string PrefModel { get => _prefModel; set => this.RaiseAndSetIfChanged(ref _prefModel, value); }
        public int PrefBaud { get => _prefBaud; set => this.RaiseAndSetIfChanged(ref _prefBaud, value); }
        public bool PrefPopup { get => _prefPopup; set => this.RaiseAndSetIfChanged(ref _prefPopup, value); }
        public bool PrefIsOld86x { get => _prefIsOld86x; set => this.RaiseAndSetIfChanged(ref _prefIsOld86x, value); }
        public ushort PrefPort { get => _prefPort; set => this.RaiseAndSetIfChanged(ref _prefPort, value); }
        public bool PrefUseModem { get => _prefUseModem; set => this.RaiseAndSetIfChanged(ref _prefUseModem, value); }
        public int PrefTxStrategy { get => _prefTxStrategy; set => this.RaiseAndSetIfChanged(ref _prefTxStrategy, value); }

        /// <summary>The last file the meter stored.</summary>
        public string CurrentFileName { get => _currentFileName; set => this.RaiseAndSetIfChanged(ref _currentFileName, value); }

        void SetupConnectionData(IConnection connection)
        {
            Connection = connection;
            _initialization = InitializeMeterPropertiesAsync();
        }

        /// <summary>The preferences start from the connection's own values.</summary>
        void BindAppData()
        {
            PrefMeterSN = Connection.SerialNumber;
            PrefModel = Connection.MeterType.ToString();
            PrefBaud = Connection.Baud;
            PrefPort = Connection.Port;
            PrefTxStrategy = Connection.TxStrategy;
        }

        /// <summary>Sends one parameter's value to the meter.</summary>
        Task BindMeterToLDAsync(KeyValuePair<string, string> pair) =>
            CallSdkAsync("setParam", new Dictionary<string, object> { ["name"] = pair.Key, ["value"] = pair.Value });

        /// <summary>Takes the meter's parameters from its status once it has been read (none when it could not be).</summary>
        async Task BindOtherParamsAsync()
        {
            await (_initialization ?? Task.CompletedTask).ContinueWith(_ => { }).ConfigureAwait(false);
            MeterParams = StatusJson?.Properties().Where(p => p.Value.Type != JTokenType.Object && p.Value.Type != JTokenType.Array)
                .ToDictionary(p => p.Name, p => p.Value.ToString()) ?? new Dictionary<string, string>();
        }

        /// <summary>Reads the name of the last file the meter stored.</summary>
        async Task GetLastData()
        {
            var files = await GetDataFileList().ConfigureAwait(false);
            CurrentFileName = (string)files?.LastOrDefault()?["NAME"];
        }

        void OnTablesValueChanged() => LDPut($"{PrefModel} {PrefMeterSN}: {MeterParams.Count} parameters, port {PrefPort}, baud {PrefBaud}, file {CurrentFileName}");

        static void LDPut(string text) => Log.WriteLine(text);
    }
}
