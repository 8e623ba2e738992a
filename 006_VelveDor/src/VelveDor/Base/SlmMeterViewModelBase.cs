using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Resources;
using System.Threading.Tasks;

using GalaSoft.MvvmLight;
using Humanizer;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Helper;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.LDDialogServiceStd.Core;
using BrireTo.SDK.LDDialogServiceStd.Interface;
using BrireTo.SDK.ObviRa.Interface;
using BrireTo.SDK.VelveDor.Interface;
using BrireTo.SDK.VelveDor.Utilities;
using Newtonsoft.Json.Linq;
using ReactiveUI;
using BrireTo.SDK.SyleTo;

namespace BrireTo.SDK.VelveDor.Base
{
    /// <summary>
    /// SLM meter view model base.
    /// </summary>
    public abstract partial class SlmMeterViewModelBase : MeterViewModelBase, ISlmMeterViewModel
    {
        private readonly Task _initialization;
        private float _batVolt = 0f;
        private float _extVolt = 0f;
        private float _lPeak = 0f;
        private float _spl = 0f;
        private float _temp = 0f;
        private bool _isPasswordRequired = false;
        private int _eventNum = 0;
        private ulong _eventTime = 0;
        private float _eventLevel = 0;
        private ulong _meterTime = 0;
        private string _preamp = string.Empty;
        private LockMode _lockMode = LockMode.dBA_F_Slow;
        private InstrumentMode _mode = InstrumentMode.Logging;
        private uint _freeMem = 0;
        private uint _totalMem = 0;
        private uint _timeRemain = 0;
        CompositeDisposable _disposables;
        int _activatedCount = 0;
        bool _isDisposed = false;

        /// <summary>
        /// Gets the initialization.
        /// </summary>
        /// <value>The initialization.</value>
        public override Task Initialization
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _initialization;
        }

        /// <summary>
        /// Sets the battery voltage.
        /// </summary>
        /// <value>The battery voltage.</value>
        public float BatteryVoltage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (null != MyModel && value != _batVolt)
                {
                    MyModel.BatteryVoltage = _batVolt = value;
                }
            }
        }

        /// <summary>
        /// Sets the external voltage.
        /// </summary>
        /// <value>The external voltage.</value>
        public float ExternalVoltage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (null != MyModel && value != _extVolt)
                {
                    MyModel.ExternalVoltage = _extVolt = value;
                }
            }
        }

        /// <summary>
        /// Used for setting LPeak on a meter
        /// </summary>
        /// <value>The LPeak value</value>
        public float LPeak
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (null != MyModel && value != _lPeak)
                {
                    MyModel.LPeak = _lPeak = value;
                }
            }
        }

        /// <summary>
        /// Sets the SPL.
        /// </summary>
        /// <value>The SPL.</value>
        public float SoundPressureLevel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (null != MyModel && value != _spl)
                {
                    MyModel.SPL = _spl = value;
                }
            }
        }

        /// <summary>
        /// Sets the temperature.
        /// </summary>
        /// <value>The temperature.</value>
        public float Temperature
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (null != MyModel && value != _temp)
                {
                    MyModel.Temperature = _temp = value;
                }
            }
        }

        /// <summary>
        /// Sets a value indicating whether this instance is password required.
        /// </summary>
        /// <value><c>true</c> if this instance is password required; otherwise, <c>false</c>.</value>
        public bool IsPasswordRequired
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (null != MyModel && value != _isPasswordRequired)
                {
                    MyModel.IsPasswordRequired = _isPasswordRequired = value;
                }
            }
        }

        /// <summary>
        /// Sets the event number.
        /// </summary>
        /// <value>The event number.</value>
        public int EventNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (null != MyModel && value != _eventNum)
                {
                    MyModel.EventNumber = _eventNum = value;
                }
            }
        }

        /// <summary>
        /// Sets the event time.
        /// </summary>
        /// <value>The event time.</value>
        public ulong EventTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (null != MyModel && value != _eventTime)
                {
                    MyModel.EventTime = _eventTime = value;
                }
            }
        }

        /// <summary>
        /// Sets the event level.
        /// </summary>
        /// <value>The event level.</value>
        public float EventLevel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (null != MyModel && value != _eventLevel)
                {
                    MyModel.EventLevel = _eventLevel = value;
                }
            }
        }

        /// <summary>
        /// Sets the meter time.
        /// </summary>
        /// <value>The meter time.</value>
        public ulong MeterTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (null != MyModel && value != _meterTime)
                {
                    MyModel.MeterTime = _meterTime = value;
                }
            }
        }

        /// <summary>
        /// Sets the preamp.
        /// </summary>
        /// <value>The preamp.</value>
        public string Preamp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (null != MyModel && value != _preamp)
                {
                    MyModel.Preamp = _preamp = value;
                }
            }
        }

        /// <summary>
        /// Sets the lock mode.
        /// </summary>
        /// <value>The lock mode.</value>
        public LockMode LockMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (null != MyModel && value != _lockMode)
                {
                    MyModel.LockMode = _lockMode = value;
                }
            }
        }

        /// <summary>
        /// Sets the mode.
        /// </summary>
        /// <value>The mode.</value>
        public InstrumentMode MeterMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (null != MyModel && value != _mode)
                {
                    MyModel.Mode = _mode = value;
                }
            }
        }

        /// <summary>
        /// Sets the free memory.
        /// </summary>
        /// <value>The free memory.</value>
        public uint FreeMemory
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (null != MyModel && value != _freeMem)
                {
                    MyModel.FreeMemory = _freeMem = value;
                }
            }
        }

        /// <summary>
        /// Sets the total memory.
        /// </summary>
        /// <value>The total memory.</value>
        public uint TotalMemory
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (null != MyModel && value != _totalMem)
                {
                    MyModel.TotalMemory = _totalMem = value;
                }
            }
        }

        /// <summary>
        /// Sets the time remaining.
        /// </summary>
        /// <value>The time remaining.</value>
        public uint TimeRemaining
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (null != MyModel && value != _timeRemain)
                {
                    MyModel.TimeRemaining = _timeRemain = value;
                }
            }
        }

        /// <summary>
        /// Gets my model.
        /// </summary>
        /// <value>My model.</value>
        public new ISlmMeterModel MyModel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Model as ISlmMeterModel;
        }

        /// <summary>
        /// Sets a value indicating whether this <see cref="SlmMeterViewModelBase"/> is disposed.
        /// </summary>
        /// <value><c>true</c> if this instance is disposed; otherwise, <c>false</c>.</value>
        public override bool IsDisposed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _isDisposed = value;
        }

        /// <summary>
        /// Dispose the specified disposing.
        /// </summary>
        /// <returns>The dispose.</returns>
        /// <param name="disposing">If set to <c>true</c> disposing.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose([SuppressMessage("ReSharper", "InvalidXmlDocComment")] bool disposing)
        {
            _isDisposed = true;
        }
                
        [MethodImpl(MethodImplOptions.NoInlining)]
        private async void dfv(CompositeDisposable d)
        {
            await RxApp.MainThreadScheduler.Yield();
        }

        /// <summary>
        /// Updates the serial number information.
        /// </summary>
        /// <returns>The serial number information.</returns>
        /// <param name="seconds">Seconds.</param>
        /// <param name="microseconds">Microseconds.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected async Task UpdateSerialNumberInfo(uint seconds, uint microseconds)
        {
            var t = await Base62Encoder.FromString(ModelType, seconds.ToString(), microseconds.ToString());
            DebugHelper.DoFancyDebug(
                () => $@"Var t as Tuple<string, string>:
{t}
Friendly: {Name}
FWVersion: {FirmwareVersion}", DebugHelper.NoSp);

            MyModel.MeterSerialNumber = t.Item1;
            MyModel.DateTimeCode = t.Item2;
            MyModel.PcbSerialNumber = string.Concat(Name.Where(x => char.IsDigit(x)).Concat(seconds.ToString().Where(x => char.IsDigit(x))));
            MyModel.FirmwareVersionNumber = string.Concat(FirmwareVersion.Where(x => char.IsDigit(x))).FirmwareShorten();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual async Task<JsonResponse> GetEsn(RunState state = RunState.Invalid)
        {
            var json = await SendCommand(SlmCommands.Esn, state);
            uint seconds = CommonRegex.NumberOnly
                .BestMatch(json.Value<JArray>(SlmCommands.Esn)[1].Value<string>()).ToUint();

            uint microseconds = CommonRegex.NumberOnly.BestMatch(json.Value<JArray>(SlmCommands.Esn)[2].Value<string>()).ToUint();

            DebugHelper.DoFancyDebug(
                () =>
                    $"Meter info:\n'{json.Value<JArray>(SlmCommands.Esn)[0].Value<string>()}'\n'{seconds}'\n'{microseconds}'",
                DebugHelper.NoSp);

            await UpdateSerialNumberInfo(
                CommonRegex.NumberOnly.BestMatch(json.Value<JArray>(SlmCommands.Esn)[1].Value<string>()).ToUint(),
                CommonRegex.NumberOnly.BestMatch(json.Value<JArray>(SlmCommands.Esn)[2].Value<string>()).ToUint());
            
                 return json;
        }

        [SuppressMessage("ReSharper", "InvalidXmlDocComment")]
        public void StartSd2Flash(uint sizeInBytes, string filePath)
        {
            var meterType = $@"{ModelType}";
            var filetype = Path.GetExtension(filePath);
            var size = sizeInBytes.Bytes().Humanize(@"#,##0.##");

            DialogHelper.ShowSd2Flash()
                .SafeSchedule(x =>
                {
                    DialogHelper.ViewModelForDialog?.DisableCancelButton();
                    if (!string.IsNullOrWhiteSpace(meterType) &&
                        !string.IsNullOrWhiteSpace(size))
                    {
                        DialogHelper.UpdateProgress(
                            filetype == @".cal"
                                ? string.Format(TranslateManager.SpecialTranslation["19e41a90"], meterType, size)
                                : string.Format(TranslateManager.SpecialTranslation["bedd21fd"], meterType, size)
                        );
                        DialogHelper.UpdateProgressPercent(-1);
                    }
                });
        }
        public async Task<JsonResponse> SendCalTXConfig()
        {
            var rsp = await SendCalibrationFileCommand(SlmCommands.TXCalConfig);
            return rsp;
        }
        public async Task<JsonResponse> SendCalRXConfig()
        {
            var rsp = await SendCalibrationFileCommand(SlmCommands.RXCalConfig);
            return rsp;
        }
        public async Task<JsonResponse> SendCalTXData()
        {
            var rsp = await SendCalibrationFileCommand(SlmCommands.TXCalConfigData);
            return rsp;
        }
        public async Task<JsonResponse> SendCalRXData()
        {
            var rsp = await SendCalibrationFileCommand(SlmCommands.RXCalConfigData);
            return rsp;
        }

        public async Task<JsonResponse> SendCalTXConfigV2()
        {
            var rsp = await SendCalibrationFileCommand(ModelType == Models.SLM ? SlmCommands.TXCalConfig : SlmCommands.BetaTXCalConfig);
            return rsp;
        }
        public async Task<JsonResponse> SendCalRXConfigV2()
        {
            var rsp = await SendCalibrationFileCommand(ModelType == Models.SLM ? SlmCommands.RXCalConfig : SlmCommands.BetaRXCalConfig);
            return rsp;
        }
        public async Task<JsonResponse> SendCalTXDataV2()
        {
            var rsp = await SendCalibrationFileCommand(ModelType == Models.SLM ? SlmCommands.TXCalConfigData : SlmCommands.BetaTXCalConfigData);
            return rsp;
        }
        public async Task<JsonResponse> SendCalRXDataV2()
        {
            var rsp = await SendCalibrationFileCommand(ModelType == Models.SLM ? SlmCommands.RXCalConfigData : SlmCommands.BetaRXCalConfigData);
            return rsp;
        }

        /// <summary>The kind of SLM: the LxT takes the beta calibration commands, the others the SLM ones.</summary>
        public Models ModelType => Model is ILxTMeterModel ? Models.LxT : Models.SLM;

        /// <summary>Sends a calibration file command to the meter and returns its reply.</summary>
        protected Task<JsonResponse> SendCalibrationFileCommand(string command) => MyModel.SendCommandAsync(command);

        /// <summary>
        /// Sends the command to the meter once it is in the run state (any state for <see cref="RunState.Invalid"/>),
        /// bringing it there first when it is not, and returns its reply.
        /// </summary>
        protected async Task<JsonResponse> SendCommand(string command, RunState state)
        {
            if (state != RunState.Invalid && MyModel.MeterRunState != state)
                await SendRunStateAsync(state);
            return await MyModel.SendCommandAsync(command);
        }

        /// <summary>
        /// Reads the meter's readings and settings and takes them in (see <see cref="TakeMeterValues"/>).
        /// </summary>
        public async Task ReadMeterValuesAsync()
        {
            var readings = (await MyModel.CallSdkAsync(SlmCommands.Readings)).Value<JObject>("READINGS") ?? new JObject();
            var settings = (await MyModel.CallSdkAsync(SlmCommands.Settings)).Value<JObject>("UNITS") ?? new JObject();
            TakeMeterValues(readings, settings);
        }

        /// <summary>
        /// Takes the meter's values into the view model and its model: the readings BATTERYVOLTAGE, EXTERNALVOLTAGE, LPEAK,
        /// SPL, TEMPERATURE, EVENTNUMBER, EVENTTIME, EVENTLEVEL, FREEMEMORY, TOTALMEMORY, TIMEREMAINING, the settings LOCKMODE,
        /// MODE, PREAMP and PASSWORD, the meter's clock from its status; the info blocks show SPL, LPeak, battery and temperature.
        /// A value the meter did not send keeps the one shown.
        /// </summary>
        protected virtual void TakeMeterValues(JObject readings, JObject settings)
        {
            BatteryVoltage = readings.Value<float?>("BATTERYVOLTAGE") ?? _batVolt;
            ExternalVoltage = readings.Value<float?>("EXTERNALVOLTAGE") ?? _extVolt;
            LPeak = readings.Value<float?>("LPEAK") ?? _lPeak;
            SoundPressureLevel = readings.Value<float?>("SPL") ?? _spl;
            Temperature = readings.Value<float?>("TEMPERATURE") ?? _temp;
            EventNumber = readings.Value<int?>("EVENTNUMBER") ?? _eventNum;
            EventTime = readings.Value<ulong?>("EVENTTIME") ?? _eventTime;
            EventLevel = readings.Value<float?>("EVENTLEVEL") ?? _eventLevel;
            FreeMemory = readings.Value<uint?>("FREEMEMORY") ?? _freeMem;
            TotalMemory = readings.Value<uint?>("TOTALMEMORY") ?? _totalMem;
            TimeRemaining = readings.Value<uint?>("TIMEREMAINING") ?? _timeRemain;
            MeterTime = MyModel.StatusJson?.Value<ulong?>("CLOCK") ?? _meterTime;
            LockMode = Enum.TryParse(settings.Value<string>("LOCKMODE"), true, out LockMode lockMode) ? lockMode : _lockMode;
            MeterMode = Enum.TryParse(settings.Value<string>("MODE"), true, out InstrumentMode mode) ? mode : _mode;
            Preamp = settings.Value<string>("PREAMP") ?? _preamp;
            IsPasswordRequired = bool.TryParse(settings.Value<string>("PASSWORD"), out bool password) ? password : _isPasswordRequired;

            InfoTag1 = "SPL";
            InfoTag2 = "LPeak";
            InfoTag3 = "Battery";
            InfoTag4 = "Temperature";
            Block1String = $"{_spl:0.0} dB";
            Block2String = $"{_lPeak:0.0} dB";
            Block3String = $"{_batVolt:0.00} V";
            Block4String = $"{_temp:0.0} \u00B0C";
        }
    }
}
