using System.IO;
using System.Reactive.Disposables;
using System.Threading.Tasks;
using BrireTo.SDK.BraviRa.Services;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.ObviRa.Base;
using BrireTo.SDK.ObviRa.Interface;
using Newtonsoft.Json.Linq;
using ReactiveUI;

namespace BrireTo.SDK.ObviRa.Models
{
    public abstract partial class SlmMeterModelBase
    {
        int _totalFileCacheCountInMeter;

        protected SlmMeterModelBase()
        {
            IsSlm = true;
            ConnectionManagerBase.Instance.DeviceType = DeviceTypes.SLM;
            InitFileManagerHelper();
            this.WhenActivated(d => OnActivated(d));
        }

        public virtual Task<I831AMeterModel> ComposeAMeterModel(IConnection c, CompositeDisposable d) => Task.FromResult(this as I831AMeterModel);

        public Issue Issues { get; set; }
        protected CommandFactory CommandFactory { get; } = new CommandFactory();
        public int TotalFileCacheCountInMeter { get => _totalFileCacheCountInMeter; set => this.RaiseAndSetIfChanged(ref _totalFileCacheCountInMeter, value); }

        void InitFileManagerHelper() => _fmHelper = new FileManagerHelperSlm_v4_1();

        /// <summary>Sends the command and gives its reply under the command's name.</summary>
        protected async Task<JObject> ExecuteAsync<T>(KeyCommand<T> command)
        {
            var reply = await _connection.RequestAsync(command.Name, null, RequestPriority.Normal).ConfigureAwait(false);
            return reply == null ? null : new JObject { [command.Name] = reply };
        }

        /// <summary>Tag bits, the first argument in the lowest bit.</summary>
        static uint ReadBits(params bool[] bits)
        {
            uint tags = 0;
            for (int i = 0; i < bits.Length; i++)
                if (bits[i])
                    tags |= 1u << i;
            return tags;
        }

        /// <summary>Downloads a record file, written behind its .bin header.</summary>
        public override async Task<JObject> StartFileDownload(string filename, string type, int storage, Stream dest)
        {
            using (var data = new MemoryStream())
            {
                var reply = await base.StartFileDownload(filename, type, storage, data).ConfigureAwait(false);
                WriteLdBinHeader(dest, data.Length);
                data.Position = 0;
                data.CopyTo(dest);
                return reply;
            }
        }

        float _batteryVoltage;
        float _externalVoltage;
        float _lPeak;
        float _spl;
        float _temperature;
        bool _isPasswordRequired;
        int _eventNumber;
        ulong _eventTime;
        float _eventLevel;
        ulong _meterTime;
        LockMode _lockMode;
        InstrumentMode _mode;
        uint _freeMemory;
        uint _totalMemory;
        uint _timeRemaining;
        string _meterSerialNumber;
        string _dateTimeCode;
        string _pcbSerialNumber;
        string _firmwareVersionNumber;

        /// <summary>The meter's readings, settings and serial number information, as its view model takes them from the meter's replies.</summary>
        public float BatteryVoltage { get => _batteryVoltage; set => this.RaiseAndSetIfChanged(ref _batteryVoltage, value); }
        public float ExternalVoltage { get => _externalVoltage; set => this.RaiseAndSetIfChanged(ref _externalVoltage, value); }
        public float LPeak { get => _lPeak; set => this.RaiseAndSetIfChanged(ref _lPeak, value); }
        public float SPL { get => _spl; set => this.RaiseAndSetIfChanged(ref _spl, value); }
        public float Temperature { get => _temperature; set => this.RaiseAndSetIfChanged(ref _temperature, value); }
        public bool IsPasswordRequired { get => _isPasswordRequired; set => this.RaiseAndSetIfChanged(ref _isPasswordRequired, value); }
        public int EventNumber { get => _eventNumber; set => this.RaiseAndSetIfChanged(ref _eventNumber, value); }
        public ulong EventTime { get => _eventTime; set => this.RaiseAndSetIfChanged(ref _eventTime, value); }
        public float EventLevel { get => _eventLevel; set => this.RaiseAndSetIfChanged(ref _eventLevel, value); }
        public ulong MeterTime { get => _meterTime; set => this.RaiseAndSetIfChanged(ref _meterTime, value); }
        public LockMode LockMode { get => _lockMode; set => this.RaiseAndSetIfChanged(ref _lockMode, value); }
        public InstrumentMode Mode { get => _mode; set => this.RaiseAndSetIfChanged(ref _mode, value); }
        public uint FreeMemory { get => _freeMemory; set => this.RaiseAndSetIfChanged(ref _freeMemory, value); }
        public uint TotalMemory { get => _totalMemory; set => this.RaiseAndSetIfChanged(ref _totalMemory, value); }
        public uint TimeRemaining { get => _timeRemaining; set => this.RaiseAndSetIfChanged(ref _timeRemaining, value); }
        public string MeterSerialNumber { get => _meterSerialNumber; set => this.RaiseAndSetIfChanged(ref _meterSerialNumber, value); }
        public string DateTimeCode { get => _dateTimeCode; set => this.RaiseAndSetIfChanged(ref _dateTimeCode, value); }
        public string PcbSerialNumber { get => _pcbSerialNumber; set => this.RaiseAndSetIfChanged(ref _pcbSerialNumber, value); }
        public string FirmwareVersionNumber { get => _firmwareVersionNumber; set => this.RaiseAndSetIfChanged(ref _firmwareVersionNumber, value); }
    }
}
