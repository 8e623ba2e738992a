/*
 * Abstract ReactiveUI view model for a meter. Its readings include levels, dose groups, battery,
 * memory, exceedances and per-band arrays, each exposed as a change-notifying property, and it
 * also owns the firmware, options and DFU-mode update commands. Readings arrive through set-only
 * properties, and each writes its backing field through RaiseAndSetIfChanged, so bindings hear
 * only of real changes. Setting IsDisposed to false builds fresh commands and a disposable
 * container, then hands it to SetDisposables, which ties the meter subscriptions to activation;
 * setting it to true tears them down. The run-state fields written by those setters are read back
 * when a level request finishes in Settings mode, to report success or failure in StatusText.
 * EvaluateBleVersion queries the meter to decide whether the BLE and DFU versions match.
 */
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.ObviRa.Base;
using BrireTo.SDK.ObviRa.Interface;
using BrireTo.SDK.VelveDor.Interface;
using BrireTo.SDK.VelveDor.Utilities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ReactiveUI;
using System;
using System.IO;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace BrireTo.SDK.VelveDor.Base
{
    public abstract partial class SpartanMeterViewModelBase : MeterViewModelBase, ISpartanMeterViewModel
    {
        /// <summary>
        /// Exposed through Initialization so callers can await setup. Being readonly, it can only
        /// be assigned during construction.
        /// </summary>
        readonly Task _initialization;

        #region Private Members
        string _infoPanelColor;
        /// <summary>
        /// Can-execute stream for the DFU-mode command. It is kept so that the IsDisposed setter
        /// can rebuild the command with the same gate. While it is null, the rebuilt command is
        /// always enabled.
        /// </summary>
        IObservable<bool> _canUpdateDfuMode;
        int _activatedCount;
        bool _sessionTimeSet = false;
        int _fileCountInd;
        int _runTime;
        int _dose1Config;
        int _dose1Mode;
        int _alertState;
        private int _dose1Weight;
        private float _dose;
        private float _projectedDose;
        private float _leq;
        /// <summary>
        /// BleAuthNeeded and IsUsbConnection are notified flags only. OnUpdateProgress checks the
        /// model's connection type directly, not _isUsbConnection.
        /// </summary>
        private bool _bleAuthNeeded;
        private bool _isUsbConnection;
        private float _batteryPercent;
        private float _batteryPercentMetric;
        private int _overload;
        private int _runMode;
        /// <summary>
        /// The level-done handler casts _meterRunStateChange1 and _meterRunStateChange2 to
        /// RunState. The pair Stopped then Running is reported as Success, and any other pair as
        /// Fail.
        /// </summary>
        private int _meterRunStateChange1;
        private int _meterRunStateChange2;
        private UInt32 _optionFlags;
        private float _dos1Dose;
        private float _dos1PDose;
        private float _dos1LAvg;
        private float _dos1Twa;
        private float _dos1PTwa;
        private float _dos1Lepd;
        private float _dos1PLepd;
        private float _dos2Dose;
        private float _dos2PDose;
        private float _dos2LAvg;
        private float _dos2Twa;
        private float _dos2PTwa;
        private float _dos2Lepd;
        private float _dos2PLepd;
        private float _dos3Dose;
        private float _dos3PDose;
        private float _dos3LAvg;
        private float _dos3Twa;
        private float _dos3PTwa;
        private float _dos3Lepd;
        private float _dos3PLepd;
        private float _dos4Dose;
        private float _dos4PDose;
        private float _dos4LAvg;
        private float _dos4Twa;
        private float _dos4PTwa;
        private float _dos4Lepd;
        private float _dos4PLepd;
        private float _batteryVoltage;
        private float _battVolts;
        private float _estRunTime;
        private float _estMemRunTime;
        private float _freeMem;
        private float _totMem;
        private float _calDelta;
        private float _lAeq;
        private float _lAIeq;
        private float _lCeq;
        private float _lCeq2;
        private float _lZeq;
        private float _lAS;
        private float _lCS;
        private float _lZS;
        private float _lAF;
        private float _lCF;
        private float _lZF;
        private float _lAI;
        private float _lCI;
        private float _lZI;
        private float _lAPeak;
        private float _lCPeak;
        private float _lZPeak;
        private UInt32 _meterTime;
        private UInt32 _startTime;
        private UInt32 _stopTime;
        private UInt32 _lastCalDate;
        private float _motionPerc;
        private float _lAeqOverall;
        private float _lAIeqOverall;
        private float _lCeqOverall;
        private float _lZeqOverall;
        private float _lASMin;
        private int _tASMin;
        private float _lASMax;
        private int _tASMax;
        private float _lAPeakMax;
        private int _tAPeakMax;
        private float _lCSMin;
        private int _tCSMin;
        private float _lCSMax;
        private int _tCSMax;
        private float _lCPeakMax;
        private int _tCPeakMax;
        private float _lZSMin;
        private int _tZSMin;
        private float _lZSMax;
        private int _tZSMax;
        private float _lZPeakMax;
        private int _tZPeakMax;
        private float _lAFMin;
        private int _tAFMin;
        private float _lAFMax;
        private int _tAFMax;
        private float _lAIMin;
        private int _tAIMin;
        private float _lAIMax;
        private int _tAIMax;
        private float _lCFMin;
        private int _tCFMin;
        private float _lCFMax;
        private int _tCFMax;
        private float _lCIMin;
        private int _tCIMin;
        private float _lCIMax;
        private int _tCIMax;
        private float _lZIMin;
        private int _tZIMin;
        private float _lZIMax;
        private int _tZIMax;
        private float _lZFMin;
        private int _tZFMin;
        private float _lZFMax;
        private int _tZFMax;
        private int _excdDurSpl1;
        private int _excdCountSpl1;
        private int _excdCountSpl2;
        private int _excdDurSpl2;
        private int _excdCountPeak1;
        private int _excdDurPeak1;
        private int _excdCountPeak2;
        private int _excdDurPeak2;
        private int _excdCountPeak3;
        private int _excdDurPeak3;
        private float _sEL;
        private float _sELPa2h;
        private float _sEL8Pa2h;
        private float _sEL40Pa2h;
        private float _sELPa2s;
        private float _sEL8Pa2s;
        private float _sEL40Pa2s;
        /// <summary>
        /// Per-band arrays. RaiseAndSetIfChanged compares them by reference, so writing new values
        /// into the same array and assigning it again raises no change.
        /// </summary>
        private float[] _obaLiveLeq;
        private float[] _obaMeasLeq;
        private float[] _obaLMax;
        private float[] _obaLMin;
        private float _meterAvgCurrent;
        private float _meterCurrent;
        private float _batteryCap;
        private int _calHistoryNumber;
        private int _storedCalRecords;
        private int _timerNextEventDate;
        private int _timeNextEventTime;
        private int _measTimerRem;
        private string _alarm1Units;
        private string _alarm2Units;
        private string _alarm1LED;
        private string _alarm2LED;
        private int _errorFlags;
        private string _accelData;
        private int _indicators;
        private int _fileCount;
        private float _temperature;
        /// <summary>
        /// File list as a JSON array. Like the band arrays, a change is announced only when a
        /// different JArray instance is assigned.
        /// </summary>
        private JArray _fileList;
        private string _fwVersion;
        private string _bleFwVersion;
        private string _certDate;
        private string _mfgDate;
        private string _serial;
        private bool _suspended;
        /// <summary>
        /// The fields from here to _checkMeterRunState back plain setters that store the value
        /// without raising PropertyChanged.
        /// </summary>
        private UpdateType _lastUpdateType;
        private string _lastFirmwareFilePath;
        private string _lastOptionsFilePath;
        private bool _isDfuMode;
        private IObservable<Unit> _checkMeterRunState;
        /// <summary>
        /// Container for this view model's activation-bound subscriptions. The IsDisposed setter
        /// and both SetDisposables overloads may replace it. Dispose(bool) disposes it, and so does
        /// setting IsDisposed true.
        /// </summary>
        private CompositeDisposable _disposables;

        private float _mBytesPerSecond;

        /// <summary>
        /// The three update commands are created when IsDisposed changes to false and disposed when
        /// it changes to true. The CanUpdateDfuMode setter also rebuilds the DFU one.
        /// </summary>
        private ReactiveCommand<Unit, Unit> _updateFirmwareCommand;
        private ReactiveCommand<Unit, Unit> _updateOptionsCommand;
        private ReactiveCommand<Unit, Unit> _updateDfuModeCommand;
        /// <summary>
        /// Backing flag for IsDisposed. The setter returns early when the value is unchanged, so a
        /// repeated set neither rebuilds nor disposes twice.
        /// </summary>
        private bool _isDisposed;
        #endregion

        #region Observable Properties
        public override Task Initialization => _initialization;

        public override string InfoPanelColor
        {
            // Notifies only if the new color differs. Strings compare by value here, so assigning
            // an equal string raises nothing.
            set { this.RaiseAndSetIfChanged(ref _infoPanelColor, value); }
        }

        /// <summary>
        /// Assigning a new gate replaces the DFU-mode command, because a ReactiveCommand takes its
        /// can-execute stream when it is created.
        /// </summary>
        public virtual IObservable<bool> CanUpdateDfuMode
        {
            set
            {
                // Stored first, so a later rebuild in the IsDisposed setter uses this same gate.
                _canUpdateDfuMode = value;
                // The old command is disposed before the field is overwritten. On a first set the
                // field may still be null, hence the null-conditional.
                _updateDfuModeCommand?.Dispose();
                _updateDfuModeCommand = ReactiveCommand.CreateFromTask(UpdateDfuModeAction, value);
                // Subscribing to ThrownExceptions keeps ReactiveUI from passing the action's
                // failures to its default exception handler. Each failure goes to Handle, tagged
                // with the command's name.
                _updateDfuModeCommand.ThrownExceptions.Subscribe(x => x.Handle(nameof(UpdateDfuModeCommand)));
                // Raises PropertyChanged for CanUpdateDfuMode. ReactiveUI fills in the name
                // through its CallerMemberName parameter.
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// The reading setters below share one rule: the field is written and PropertyChanged
        /// raised only when the value differs under default equality. For floats this means a
        /// repeated NaN counts as unchanged.
        /// </summary>
        public int FileCountInd { set => this.RaiseAndSetIfChanged(ref _fileCountInd, value); }

        /// <summary>
        /// The attribute only tags the property with the "tsFormat" duration key. The setter stores
        /// the raw int as received.
        /// </summary>
        [KoObservableDuration(format = "tsFormat")]
        public int RunTime { set => this.RaiseAndSetIfChanged(ref _runTime, value); }

        public int Dose1Config { set => this.RaiseAndSetIfChanged(ref _dose1Config, value); }

        public int Dose1Mode { set => this.RaiseAndSetIfChanged(ref _dose1Mode, value); }

        public int AlertState { set => this.RaiseAndSetIfChanged(ref _alertState, value); }

        public int Dose1Weight { set => this.RaiseAndSetIfChanged(ref _dose1Weight, value); }

        /// <summary>
        /// Of Dose and ProjectedDose, only the projected value carries the % tag.
        /// </summary>
        public float Dose { set => this.RaiseAndSetIfChanged(ref _dose, value); }

        [KoObservableWithUnits(units = "%")]
        public float ProjectedDose { set => this.RaiseAndSetIfChanged(ref _projectedDose, value); }

        [KoObservableWithUnits(units = "dB")]
        public float Leq { set => this.RaiseAndSetIfChanged(ref _leq, value); }

        public bool BleAuthNeeded { set => this.RaiseAndSetIfChanged(ref _bleAuthNeeded, value); }

        public bool IsUsbConnection { set => this.RaiseAndSetIfChanged(ref _isUsbConnection, value); }

        /// <summary>
        /// BatteryPercent has no unit tag, while BatteryPercentMetric carries %. They are
        /// independent fields, and setting one leaves the other alone.
        /// </summary>
        public float BatteryPercent { set => this.RaiseAndSetIfChanged(ref _batteryPercent, value); }

        [KoObservableWithUnits(units = "%")]
        public float BatteryPercentMetric { set => this.RaiseAndSetIfChanged(ref _batteryPercentMetric, value); }

        public int Overload { set => this.RaiseAndSetIfChanged(ref _overload, value); }

        public int RunMode { set => this.RaiseAndSetIfChanged(ref _runMode, value); }

        public int MeterRunStateChange1 { set => this.RaiseAndSetIfChanged(ref _meterRunStateChange1, value); }

        public int MeterRunStateChange2 { set => this.RaiseAndSetIfChanged(ref _meterRunStateChange2, value); }

        public UInt32 OptionFlags { set => this.RaiseAndSetIfChanged(ref _optionFlags, value); }

        /// <summary>
        /// Dos1 to Dos4 each hold the same seven readings: an untagged dose, a %-tagged projected
        /// dose and five dB values. Edits to one group's layout therefore belong in all four.
        /// </summary>
        public float Dos1Dose { set => this.RaiseAndSetIfChanged(ref _dos1Dose, value); }

        [KoObservableWithUnits(units = "%")]
        public float Dos1PDose { set => this.RaiseAndSetIfChanged(ref _dos1PDose, value); }

        [KoObservableWithUnits(units = "dB")]
        public float Dos1LAvg { set => this.RaiseAndSetIfChanged(ref _dos1LAvg, value); }

        [KoObservableWithUnits(units = "dB")]
        public float Dos1Twa { set => this.RaiseAndSetIfChanged(ref _dos1Twa, value); }

        [KoObservableWithUnits(units = "dB")]
        public float Dos1PTwa { set => this.RaiseAndSetIfChanged(ref _dos1PTwa, value); }

        [KoObservableWithUnits(units = "dB")]
        public float Dos1Lepd { set => this.RaiseAndSetIfChanged(ref _dos1Lepd, value); }

        [KoObservableWithUnits(units = "dB")]
        public float Dos1PLepd { set => this.RaiseAndSetIfChanged(ref _dos1PLepd, value); }

        public float Dos2Dose { set => this.RaiseAndSetIfChanged(ref _dos2Dose, value); }

        [KoObservableWithUnits(units = "%")]
        public float Dos2PDose { set => this.RaiseAndSetIfChanged(ref _dos2PDose, value); }

        [KoObservableWithUnits(units = "dB")]
        public float Dos2LAvg { set => this.RaiseAndSetIfChanged(ref _dos2LAvg, value); }

        [KoObservableWithUnits(units = "dB")]
        public float Dos2Twa { set => this.RaiseAndSetIfChanged(ref _dos2Twa, value); }

        [KoObservableWithUnits(units = "dB")]
        public float Dos2PTwa { set => this.RaiseAndSetIfChanged(ref _dos2PTwa, value); }

        [KoObservableWithUnits(units = "dB")]
        public float Dos2Lepd { set => this.RaiseAndSetIfChanged(ref _dos2Lepd, value); }

        [KoObservableWithUnits(units = "dB")]
        public float Dos2PLepd { set => this.RaiseAndSetIfChanged(ref _dos2PLepd, value); }

        public float Dos3Dose { set => this.RaiseAndSetIfChanged(ref _dos3Dose, value); }

        [KoObservableWithUnits(units = "%")]
        public float Dos3PDose { set => this.RaiseAndSetIfChanged(ref _dos3PDose, value); }

        [KoObservableWithUnits(units = "dB")]
        public float Dos3LAvg { set => this.RaiseAndSetIfChanged(ref _dos3LAvg, value); }

        [KoObservableWithUnits(units = "dB")]
        public float Dos3Twa { set => this.RaiseAndSetIfChanged(ref _dos3Twa, value); }

        [KoObservableWithUnits(units = "dB")]
        public float Dos3PTwa { set => this.RaiseAndSetIfChanged(ref _dos3PTwa, value); }

        [KoObservableWithUnits(units = "dB")]
        public float Dos3Lepd { set => this.RaiseAndSetIfChanged(ref _dos3Lepd, value); }

        [KoObservableWithUnits(units = "dB")]
        public float Dos3PLepd { set => this.RaiseAndSetIfChanged(ref _dos3PLepd, value); }

        public float Dos4Dose { set => this.RaiseAndSetIfChanged(ref _dos4Dose, value); }

        [KoObservableWithUnits(units = "%")]
        public float Dos4PDose { set => this.RaiseAndSetIfChanged(ref _dos4PDose, value); }

        [KoObservableWithUnits(units = "dB")]
        public float Dos4LAvg { set => this.RaiseAndSetIfChanged(ref _dos4LAvg, value); }

        [KoObservableWithUnits(units = "dB")]
        public float Dos4Twa { set => this.RaiseAndSetIfChanged(ref _dos4Twa, value); }

        [KoObservableWithUnits(units = "dB")]
        public float Dos4PTwa { set => this.RaiseAndSetIfChanged(ref _dos4PTwa, value); }

        [KoObservableWithUnits(units = "dB")]
        public float Dos4Lepd { set => this.RaiseAndSetIfChanged(ref _dos4Lepd, value); }

        [KoObservableWithUnits(units = "dB")]
        public float Dos4PLepd { set => this.RaiseAndSetIfChanged(ref _dos4PLepd, value); }

        /// <summary>
        /// BatteryVoltage and BattVolts are separate fields with the same V tag, so writing one
        /// does not update the other.
        /// </summary>
        [KoObservableWithUnits(units = "V")]
        public float BatteryVoltage { set => this.RaiseAndSetIfChanged(ref _batteryVoltage, value); }

        [KoObservableWithUnits(units = "V")]
        public float BattVolts { set => this.RaiseAndSetIfChanged(ref _battVolts, value); }

        /// <summary>
        /// Tagged with a literal duration format rather than a format key such as "tsFormat".
        /// </summary>
        [KoObservableDuration(format = @"'Hf'")]
        public float EstRunTime { set => this.RaiseAndSetIfChanged(ref _estRunTime, value); }

        [KoObservableDuration(format = @"'Hf'")]
        public float EstMemRunTime { set => this.RaiseAndSetIfChanged(ref _estMemRunTime, value); }

        public float FreeMem { set => this.RaiseAndSetIfChanged(ref _freeMem, value); }

        /// <summary>
        /// TotMem is tagged MB, while FreeMem above has no unit tag.
        /// </summary>
        [KoObservableWithUnits(units = "MB")]
        public float TotMem { set => this.RaiseAndSetIfChanged(ref _totMem, value); }

        /// <summary>
        /// CalDelta and LCeq2 are the only readings tagged with precision 2. The other dB readings
        /// carry no precision setting.
        /// </summary>
        [KoObservableWithUnits(units = "dB", precision = 2)]
        public float CalDelta { set => this.RaiseAndSetIfChanged(ref _calDelta, value); }

        [KoObservableWithUnits(units = "dB")]
        public float LAeq { set => this.RaiseAndSetIfChanged(ref _lAeq, value); }

        [KoObservableWithUnits(units = "dB")]
        public float LAIeq { set => this.RaiseAndSetIfChanged(ref _lAIeq, value); }

        [KoObservableWithUnits(units = "dB")]
        public float LCeq { set => this.RaiseAndSetIfChanged(ref _lCeq, value); }

        [KoObservableWithUnits(units = "dB", precision = 2)]
        public float LCeq2 { set => this.RaiseAndSetIfChanged(ref _lCeq2, value); }

        [KoObservableWithUnits(units = "dB")]
        public float LZeq { set => this.RaiseAndSetIfChanged(ref _lZeq, value); }

        [KoObservableWithUnits(units = "dB")]
        public float LAS { set => this.RaiseAndSetIfChanged(ref _lAS, value); }

        [KoObservableWithUnits(units = "dB")]
        public float LCS { set => this.RaiseAndSetIfChanged(ref _lCS, value); }

        [KoObservableWithUnits(units = "dB")]
        public float LZS { set => this.RaiseAndSetIfChanged(ref _lZS, value); }

        [KoObservableWithUnits(units = "dB")]
        public float LAF { set => this.RaiseAndSetIfChanged(ref _lAF, value); }

        [KoObservableWithUnits(units = "dB")]
        public float LCF { set => this.RaiseAndSetIfChanged(ref _lCF, value); }

        [KoObservableWithUnits(units = "dB")]
        public float LZF { set => this.RaiseAndSetIfChanged(ref _lZF, value); }

        [KoObservableWithUnits(units = "dB")]
        public float LAI { set => this.RaiseAndSetIfChanged(ref _lAI, value); }

        [KoObservableWithUnits(units = "dB")]
        public float LCI { set => this.RaiseAndSetIfChanged(ref _lCI, value); }

        [KoObservableWithUnits(units = "dB")]
        public float LZI { set => this.RaiseAndSetIfChanged(ref _lZI, value); }

        [KoObservableWithUnits(units = "dB")]
        public float LAPeak { set => this.RaiseAndSetIfChanged(ref _lAPeak, value); }

        [KoObservableWithUnits(units = "dB")]
        public float LCPeak { set => this.RaiseAndSetIfChanged(ref _lCPeak, value); }

        [KoObservableWithUnits(units = "dB")]
        public float LZPeak { set => this.RaiseAndSetIfChanged(ref _lZPeak, value); }

        /// <summary>
        /// MeterTime has no format attribute. StartTime, StopTime and LastCalibration, by contrast,
        /// are tagged as date-times with the "dtFormat" key.
        /// </summary>
        public UInt32 MeterTime
        {
            set => this.RaiseAndSetIfChanged(ref _meterTime, value);
        }

        [KoObservableDateTime(format = "dtFormat")]
        public UInt32 StartTime
        {
            set => this.RaiseAndSetIfChanged(ref _startTime, value);
        }

        [KoObservableDateTime(format = "dtFormat")]
        public UInt32 StopTime
        {
            set => this.RaiseAndSetIfChanged(ref _stopTime, value);
        }

        [KoObservableDateTime(format = "dtFormat")]
        public UInt32 LastCalibration
        {
            // The property and its field have different names: LastCalibration writes
            // _lastCalDate.
            set => this.RaiseAndSetIfChanged(ref _lastCalDate, value);
        }

        [KoObservableWithUnits(units = "%")]
        public float MotionPerc
        {
            set => this.RaiseAndSetIfChanged(ref _motionPerc, value);
        }

        [KoObservableWithUnits(units = "dB")]
        public float LAeqOverall
        {
            set => this.RaiseAndSetIfChanged(ref _lAeqOverall, value);
        }

        [KoObservableWithUnits(units = "dB")]
        public float LAIeqOverall
        {
            set => this.RaiseAndSetIfChanged(ref _lAIeqOverall, value);
        }

        [KoObservableWithUnits(units = "dB")]
        public float LCeqOverall
        {
            set => this.RaiseAndSetIfChanged(ref _lCeqOverall, value);
        }

        [KoObservableWithUnits(units = "dB")]
        public float LZeqOverall
        {
            set => this.RaiseAndSetIfChanged(ref _lZeqOverall, value);
        }

        /// <summary>
        /// Each min or max level below is paired with a T-prefixed int tagged as a date-time with
        /// "dtFormat". The two are set through separate setters, and nothing here keeps a level and
        /// its time in step.
        /// </summary>
        [KoObservableWithUnits(units = "dB")]
        public float LASMin
        {
            set => this.RaiseAndSetIfChanged(ref _lASMin, value);
        }

        [KoObservableDateTime(format = "dtFormat")]
        public int TASMin
        {
            set => this.RaiseAndSetIfChanged(ref _tASMin, value);
        }

        [KoObservableWithUnits(units = "dB")]
        public float LASMax
        {
            set => this.RaiseAndSetIfChanged(ref _lASMax, value);
        }

        [KoObservableDateTime(format = "dtFormat")]
        public int TASMax
        {
            set => this.RaiseAndSetIfChanged(ref _tASMax, value);
        }

        [KoObservableWithUnits(units = "dB")]
        public float LAPeakMax
        {
            set => this.RaiseAndSetIfChanged(ref _lAPeakMax, value);
        }

        [KoObservableDateTime(format = "dtFormat")]
        public int TAPeakMax
        {
            set => this.RaiseAndSetIfChanged(ref _tAPeakMax, value);
        }

        [KoObservableWithUnits(units = "dB")]
        public float LCSMin
        {
            set => this.RaiseAndSetIfChanged(ref _lCSMin, value);
        }

        [KoObservableDateTime(format = "dtFormat")]
        public int TCSMin
        {
            set => this.RaiseAndSetIfChanged(ref _tCSMin, value);
        }

        [KoObservableWithUnits(units = "dB")]
        public float LCSMax
        {
            set => this.RaiseAndSetIfChanged(ref _lCSMax, value);
        }

        [KoObservableDateTime(format = "dtFormat")]
        public int TCSMax
        {
            set => this.RaiseAndSetIfChanged(ref _tCSMax, value);
        }

        [KoObservableWithUnits(units = "dB")]
        public float LCPeakMax
        {
            set => this.RaiseAndSetIfChanged(ref _lCPeakMax, value);
        }

        [KoObservableDateTime(format = "dtFormat")]
        public int TCPeakMax
        {
            set => this.RaiseAndSetIfChanged(ref _tCPeakMax, value);
        }

        [KoObservableWithUnits(units = "dB")]
        public float LZSMin
        {
            set => this.RaiseAndSetIfChanged(ref _lZSMin, value);
        }

        [KoObservableDateTime(format = "dtFormat")]
        public int TZSMin
        {
            set => this.RaiseAndSetIfChanged(ref _tZSMin, value);
        }

        [KoObservableWithUnits(units = "dB")]
        public float LZSMax
        {
            set => this.RaiseAndSetIfChanged(ref _lZSMax, value);
        }

        [KoObservableDateTime(format = "dtFormat")]
        public int TZSMax
        {
            set => this.RaiseAndSetIfChanged(ref _tZSMax, value);
        }

        [KoObservableWithUnits(units = "dB")]
        public float LZPeakMax
        {
            set => this.RaiseAndSetIfChanged(ref _lZPeakMax, value);
        }

        [KoObservableDateTime(format = "dtFormat")]
        public int TZPeakMax
        {
            set => this.RaiseAndSetIfChanged(ref _tZPeakMax, value);
        }

        [KoObservableWithUnits(units = "dB")]
        public float LAFMin
        {
            set => this.RaiseAndSetIfChanged(ref _lAFMin, value);
        }

        [KoObservableDateTime(format = "dtFormat")]
        public int TAFMin
        {
            set => this.RaiseAndSetIfChanged(ref _tAFMin, value);
        }

        [KoObservableWithUnits(units = "dB")]
        public float LAFMax
        {
            set => this.RaiseAndSetIfChanged(ref _lAFMax, value);
        }

        [KoObservableDateTime(format = "dtFormat")]
        public int TAFMax
        {
            set => this.RaiseAndSetIfChanged(ref _tAFMax, value);
        }

        [KoObservableWithUnits(units = "dB")]
        public float LAIMin
        {
            set => this.RaiseAndSetIfChanged(ref _lAIMin, value);
        }

        [KoObservableDateTime(format = "dtFormat")]
        public int TAIMin
        {
            set => this.RaiseAndSetIfChanged(ref _tAIMin, value);
        }

        [KoObservableWithUnits(units = "dB")]
        public float LAIMax
        {
            set => this.RaiseAndSetIfChanged(ref _lAIMax, value);
        }

        [KoObservableDateTime(format = "dtFormat")]
        public int TAIMax
        {
            set => this.RaiseAndSetIfChanged(ref _tAIMax, value);
        }

        [KoObservableWithUnits(units = "dB")]
        public float LCFMin
        {
            set => this.RaiseAndSetIfChanged(ref _lCFMin, value);
        }

        [KoObservableDateTime(format = "dtFormat")]
        public int TCFMin
        {
            set => this.RaiseAndSetIfChanged(ref _tCFMin, value);
        }

        [KoObservableWithUnits(units = "dB")]
        public float LCFMax
        {
            set => this.RaiseAndSetIfChanged(ref _lCFMax, value);
        }

        [KoObservableDateTime(format = "dtFormat")]
        public int TCFMax
        {
            set => this.RaiseAndSetIfChanged(ref _tCFMax, value);
        }

        [KoObservableWithUnits(units = "dB")]
        public float LCIMin
        {
            set => this.RaiseAndSetIfChanged(ref _lCIMin, value);
        }

        [KoObservableDateTime(format = "dtFormat")]
        public int TCIMin
        {
            set => this.RaiseAndSetIfChanged(ref _tCIMin, value);
        }

        [KoObservableWithUnits(units = "dB")]
        public float LCIMax
        {
            set => this.RaiseAndSetIfChanged(ref _lCIMax, value);
        }

        [KoObservableDateTime(format = "dtFormat")]
        public int TCIMax
        {
            set => this.RaiseAndSetIfChanged(ref _tCIMax, value);
        }

        [KoObservableWithUnits(units = "dB")]
        public float LZIMin
        {
            set => this.RaiseAndSetIfChanged(ref _lZIMin, value);
        }

        [KoObservableDateTime(format = "dtFormat")]
        public int TZIMin
        {
            set => this.RaiseAndSetIfChanged(ref _tZIMin, value);
        }

        [KoObservableWithUnits(units = "dB")]
        public float LZIMax
        {
            set => this.RaiseAndSetIfChanged(ref _lZIMax, value);
        }

        [KoObservableDateTime(format = "dtFormat")]
        public int TZIMax
        {
            set => this.RaiseAndSetIfChanged(ref _tZIMax, value);
        }

        [KoObservableWithUnits(units = "dB")]
        public float LZFMin
        {
            set => this.RaiseAndSetIfChanged(ref _lZFMin, value);
        }

        [KoObservableDateTime(format = "dtFormat")]
        public int TZFMin
        {
            set => this.RaiseAndSetIfChanged(ref _tZFMin, value);
        }

        [KoObservableWithUnits(units = "dB")]
        public float LZFMax
        {
            set => this.RaiseAndSetIfChanged(ref _lZFMax, value);
        }

        [KoObservableDateTime(format = "dtFormat")]
        public int TZFMax
        {
            set => this.RaiseAndSetIfChanged(ref _tZFMax, value);
        }

        /// <summary>
        /// Exceedance results. Durations are tagged "tsFormat" and counts are plain ints. SPL has
        /// two count and duration pairs, and Peak has three.
        /// </summary>
        [KoObservableDuration(format = "tsFormat")]
        public int ExcdDurSpl1
        {
            set => this.RaiseAndSetIfChanged(ref _excdDurSpl1, value);
        }

        public int ExcdCountSpl1
        {
            set => this.RaiseAndSetIfChanged(ref _excdCountSpl1, value);
        }

        public int ExcdCountSpl2
        {
            set => this.RaiseAndSetIfChanged(ref _excdCountSpl2, value);
        }

        [KoObservableDuration(format = "tsFormat")]
        public int ExcdDurSpl2
        {
            set => this.RaiseAndSetIfChanged(ref _excdDurSpl2, value);
        }

        public int ExcdCountPeak1
        {
            set => this.RaiseAndSetIfChanged(ref _excdCountPeak1, value);
        }

        [KoObservableDuration(format = "tsFormat")]
        public int ExcdDurPeak1
        {
            set => this.RaiseAndSetIfChanged(ref _excdDurPeak1, value);
        }

        public int ExcdCountPeak2
        {
            set => this.RaiseAndSetIfChanged(ref _excdCountPeak2, value);
        }

        [KoObservableDuration(format = "tsFormat")]
        public int ExcdDurPeak2
        {
            set => this.RaiseAndSetIfChanged(ref _excdDurPeak2, value);
        }

        public int ExcdCountPeak3
        {
            set => this.RaiseAndSetIfChanged(ref _excdCountPeak3, value);
        }

        [KoObservableDuration(format = "tsFormat")]
        public int ExcdDurPeak3
        {
            set => this.RaiseAndSetIfChanged(ref _excdDurPeak3, value);
        }

        /// <summary>
        /// SEL is tagged dB. The six values after it carry Pa²h or Pa²s tags, three each, and every
        /// one is held separately.
        /// </summary>
        [KoObservableWithUnits(units = "dB")]
        public float SEL
        {
            set => this.RaiseAndSetIfChanged(ref _sEL, value);
        }

        [KoObservableWithUnits(units = "Pa<sup>2</sup>h")]
        public float SELPa2h
        {
            set => this.RaiseAndSetIfChanged(ref _sELPa2h, value);
        }

        [KoObservableWithUnits(units = "Pa<sup>2</sup>h")]
        public float SEL8Pa2h
        {
            set => this.RaiseAndSetIfChanged(ref _sEL8Pa2h, value);
        }

        [KoObservableWithUnits(units = "Pa<sup>2</sup>h")]
        public float SEL40Pa2h
        {
            set => this.RaiseAndSetIfChanged(ref _sEL40Pa2h, value);
        }

        [KoObservableWithUnits(units = "Pa<sup>2</sup>s")]
        public float SELPa2s
        {
            set => this.RaiseAndSetIfChanged(ref _sELPa2s, value);
        }

        [KoObservableWithUnits(units = "Pa<sup>2</sup>s")]
        public float SEL8Pa2s
        {
            set => this.RaiseAndSetIfChanged(ref _sEL8Pa2s, value);
        }

        [KoObservableWithUnits(units = "Pa<sup>2</sup>s")]
        public float SEL40Pa2s
        {
            set => this.RaiseAndSetIfChanged(ref _sEL40Pa2s, value);
        }

        /// <summary>
        /// The four band arrays are tagged as arrays. A null assignment is accepted and announced
        /// like any other change.
        /// </summary>
        [KoObservableArray]
        public float[] ObaLiveLeq
        {
            set => this.RaiseAndSetIfChanged(ref _obaLiveLeq, value);
        }

        [KoObservableArray]
        public float[] ObaMeasLeq
        {
            set => this.RaiseAndSetIfChanged(ref _obaMeasLeq, value);
        }

        [KoObservableArray]
        public float[] ObaLMax
        {
            set => this.RaiseAndSetIfChanged(ref _obaLMax, value);
        }

        [KoObservableArray]
        public float[] ObaLMin
        {
            set => this.RaiseAndSetIfChanged(ref _obaLMin, value);
        }

        /// <summary>
        /// The current and capacity values carry no unit tags and are stored exactly as set.
        /// </summary>
        public float MeterAvgCurrent
        {
            set => this.RaiseAndSetIfChanged(ref _meterAvgCurrent, value);
        }

        public float MeterCurrent
        {
            set => this.RaiseAndSetIfChanged(ref _meterCurrent, value);
        }

        public float BatteryCap
        {
            set => this.RaiseAndSetIfChanged(ref _batteryCap, value);
        }

        public int CalHistoryNumber
        {
            set => this.RaiseAndSetIfChanged(ref _calHistoryNumber, value);
        }

        public int StoredCalRecords
        {
            set => this.RaiseAndSetIfChanged(ref _storedCalRecords, value);
        }

        /// <summary>
        /// The next timer event's date and time are two separate ints, each with its own format, so
        /// they change independently.
        /// </summary>
        [KoObservableDateTime(format = "dFormat")]
        public int TimerNextEventDate
        {
            set => this.RaiseAndSetIfChanged(ref _timerNextEventDate, value);
        }

        [KoObservableDateTime(format = "'HH:M:s'")]
        public int TimeNextEventTime
        {
            set => this.RaiseAndSetIfChanged(ref _timeNextEventTime, value);
        }

        [KoObservableDuration(format = "tsFormat")]
        public int MeasTimerRem
        {
            set => this.RaiseAndSetIfChanged(ref _measTimerRem, value);
        }

        public string Alarm1Units
        {
            set => this.RaiseAndSetIfChanged(ref _alarm1Units, value);
        }

        public string Alarm2Units
        {
            set => this.RaiseAndSetIfChanged(ref _alarm2Units, value);
        }

        public string Alarm1LED
        {
            set => this.RaiseAndSetIfChanged(ref _alarm1LED, value);
        }

        public string Alarm2LED
        {
            set => this.RaiseAndSetIfChanged(ref _alarm2LED, value);
        }

        /// <summary>
        /// ErrorFlags and Indicators are stored as whole ints, and no bits are tested in this
        /// class.
        /// </summary>
        public int ErrorFlags
        {
            set => this.RaiseAndSetIfChanged(ref _errorFlags, value);
        }

        public string AccelData
        {
            set => this.RaiseAndSetIfChanged(ref _accelData, value);
        }

        public int Indicators
        {
            set => this.RaiseAndSetIfChanged(ref _indicators, value);
        }

        public int FileCount
        {
            set => this.RaiseAndSetIfChanged(ref _fileCount, value);
        }

        public float Temperature
        {
            set => this.RaiseAndSetIfChanged(ref _temperature, value);
        }

        /// <summary>
        /// FileList and FwVer are among the few readings with a getter; most properties here are
        /// set-only.
        /// </summary>
        public JArray FileList
        {
            get => _fileList;
            set => this.RaiseAndSetIfChanged(ref _fileList, value);
        }

        public string FwVer
        {
            get => _fwVersion;
            set => this.RaiseAndSetIfChanged(ref _fwVersion, value);
        }

        public string BleFwVer
        {
            set => this.RaiseAndSetIfChanged(ref _bleFwVersion, value);
        }

        public string CertDate
        {
            set => this.RaiseAndSetIfChanged(ref _certDate, value);
        }

        public string MfgDate
        {
            set => this.RaiseAndSetIfChanged(ref _mfgDate, value);
        }

        /// <summary>
        /// Forwards both ways to the base SerialNumber, so there is no field here. Any change
        /// notification comes from the base setter.
        /// </summary>
        public string SerialNumber
        {
            get => base.SerialNumber;
            set => base.SerialNumber = value;
        }

        public bool Suspended
        {
            set => this.RaiseAndSetIfChanged(ref _suspended, value);
        }

        /// <summary>
        /// The as-cast yields null when MeterModel does not implement ISpartanMeterModel.
        /// EvaluateBleVersion dereferences MyModel without a check, so it needs a model of that
        /// type.
        /// </summary>
        public ISpartanMeterModel MyModel => MeterModel as ISpartanMeterModel;

        /// <summary>
        /// Plain setters. The value is stored without PropertyChanged, so bindings are not
        /// refreshed by these.
        /// </summary>
        public UpdateType LastUpdateType { set => _lastUpdateType = value; }

        /// <summary>
        /// The only one of these plain properties with a getter.
        /// </summary>
        public string LastFirmwareFilePath { get => _lastFirmwareFilePath; set => _lastFirmwareFilePath = value; }

        public string LastOptionsFilePath { set => _lastOptionsFilePath = value; }

        public bool IsDfuMode { set => _isDfuMode = value; }

        public IObservable<Unit> CheckMeterRunState { set => _checkMeterRunState = value; }

        /// <summary>
        /// Returns whichever instance the IsDisposed or CanUpdateDfuMode setter created last. Each
        /// rebuild produces a new command object.
        /// </summary>
        public virtual ReactiveCommand<Unit, Unit> UpdateDfuModeCommand => _updateDfuModeCommand;
        #endregion

        #region Methods
        /// <summary>
        /// Abstract hook that each concrete meter view model must implement.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected abstract Task SetAlertStateColor();

        /// <summary>
        /// Progress handler for updates. USB connections are ignored; for any other connection the
        /// event is passed to OnUpdateProgressAsync on the thread pool.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnUpdateProgress(object sender, ProgressEventArgs e)
        {
            if (MeterModel.Connection.ConnectionType == ConnectionType.Usb)
                return;

            // The task is not awaited, so the caller is not blocked. Work for successive events
            // can overlap and finish out of order.
            Task.Run(() => OnUpdateProgressAsync(sender, e));
        }

        public override bool IsDisposed
        {
            set
            {
                if (_isDisposed == value)
                    return;

                _isDisposed = value;

                // Because _isDisposed starts false, this branch runs only after the flag has been
                // set true and then back to false.
                if (!value)
                {
                    // A new container is needed because the old one was disposed in the true
                    // branch, and a disposed CompositeDisposable disposes anything added to it
                    // later.
                    _disposables = new CompositeDisposable();

                    // The firmware and options commands have no can-execute gate, so they are
                    // enabled whenever they are not already running.
                    _updateFirmwareCommand = ReactiveCommand.CreateFromTask(UpdateFirmwareActionAsync);
                    _updateFirmwareCommand.ThrownExceptions.Subscribe(x => x.Handle(nameof(ReactiveCommand)));
                    _updateOptionsCommand = ReactiveCommand.CreateFromTask(UpdateOptionsActionAsync);
                    _updateOptionsCommand.ThrownExceptions.Subscribe(x => x.Handle(nameof(ReactiveCommand)));
                    // Reuses the stored CanUpdateDfuMode gate. If none has been set,
                    // Observable.Return(true) is used, which leaves the command always enabled.
                    _updateDfuModeCommand = ReactiveCommand.CreateFromTask(UpdateDfuModeAction, _canUpdateDfuMode ?? Observable.Return(true));
                    _updateDfuModeCommand.ThrownExceptions.Subscribe(x => x.Handle(nameof(ReactiveCommand)));

                    // The new container is passed in, and SetDisposables then swaps _disposables
                    // for another composite holding the activation registration. The container
                    // passed in is the one that deactivation clears.
                    SetDisposables(_disposables);
                }
                else
                {
                    // Disposing the container ends the activation registration. The commands are
                    // disposed separately because they were never added to it.
                    _disposables?.Dispose();
                    _updateFirmwareCommand?.Dispose();
                    _updateOptionsCommand?.Dispose();
                    _updateDfuModeCommand?.Dispose();
                }
            }
        }

        /// <summary>
        /// Disposes only the activation container, and only when disposing is true; a finalizer
        /// call skips it. The base cleanup always runs afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _disposables?.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>Set this viewmodel's disposables for cleanup during <see cref="IActivatableViewModel.Activator"/> Deactivation.</summary>
        /// <remarks>
        ///    Remember to call Activate and Deactivate before disposing your viewmodel.
        ///    More details at <seealso cref="https://blog.reactiveui.net/whats-new-for-viewmodels-in-reactiveui-7"/>
        /// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SetDisposables(CompositeDisposable d)
        {
            // Replaces the field with a container that holds the WhenActivated registration, so
            // disposing _disposables later undoes that registration.
            _disposables = new CompositeDisposable(

                // Handle activation
                this.WhenActivated(disposables =>
                {
                    // Each activation adds the subscription objects current at that moment to
                    // ReactiveUI's per-activation set, which disposes them on deactivation. A
                    // subscription replaced later is not tracked until the next activation.
                    disposables.Add(Subscription);
                    disposables.Add(DownloadSubscription);
                    disposables.Add(DownloadRecordSubscription);
                    disposables.Add(DownloadCalHistorySubscription);
                    disposables.Add(SendSubscription);
                    disposables.Add(SpectraSubscription);
                    disposables.Add(MotionSubscription);
                    // After the last add, a Disposable.Create bound to the same set clears d on
                    // deactivation. Clear disposes d's items but leaves d usable, unlike Dispose.
                    disposables.Add(MeterDownloadSubscription);

                    // Realize deactivation
                    Disposable.Create(() =>
                    {
                        // Cleanup
                        d?.Clear();
                    })
                    .DisposeWith(disposables);
                })
            );
        }

        /// <summary>
        /// Wires status reporting for level requests. Each time UIMode becomes Settings, one
        /// LevelDone subscription with a 10-second timeout is added to _disposables.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SetDisposables(bool y)
        {
            // When y is false, the container is disposed and recreated first, dropping everything
            // it held. When y is true, the new subscriptions join the existing container.
            if (!y)
            {
                _disposables?.Dispose();
                _disposables = new CompositeDisposable();
            }

            // WhenAnyValue emits the current UIMode on subscribing and again on each change.
            // Entering Settings several times therefore adds several LevelDone subscriptions.
            this.WhenAnyValue(x => x.MyModel.UIMode)
                .Subscribe(mode =>
                {
                    // Timeout ends the stream with a TimeoutException if no value arrives within
                    // 10 seconds of subscribing or of the previous value. So the error branch also
                    // runs when Settings stays idle for more than 10 seconds after a result.
                    if (mode == MeterModelBase.UIModes.Settings)
                        _disposables.Add(MyModel.LevelDone
                            .Timeout(TimeSpan.FromSeconds(10))
                                .Subscribe(x =>
                                {
                                    // Success requires the first run-state field to be Stopped and
                                    // the second Running. For example, Stopped then Running gives
                                    // Success, while Running then Running gives Fail.
                                    string success = ((RunState)_meterRunStateChange1 == RunState.Stopped
                                        && (RunState)_meterRunStateChange2 == RunState.Running) ? "Success" : "Fail";
                                    // The message starts with the tag from the LevelDone value and
                                    // shows the display text for the second run-state value.
                                    // Unlike the timer branch, this branch has no try.
                                    StatusText = $"{x.tag} succeeded, present mode {DisplayText.runStates[(RunState)_meterRunStateChange2]}, {success}";
                                }, ex =>
                                {
                                    // Reached on a timeout or on any other error from LevelDone.
                                    // After an error the Rx subscription ends, so nothing more is
                                    // reported until a later Settings entry subscribes again.
                                    StatusText = $"Error measuring level, request timed out!\r\nCheck the instrument's cable connection!";
                                    // Two seconds later, the status is replaced by the run-state
                                    // outcome computed from the fields at that moment, so the
                                    // timeout message stays visible only briefly.
                                    _disposables.Add(Observable.Timer(TimeSpan.FromSeconds(2))
                                                               .Subscribe(_ =>
                                                               {
                                                                   // The try keeps a failing lookup or cast from
                                                                   // escaping the timer callback.
                                                                   try
                                                                   {
                                                                       string success = ((RunState)_meterRunStateChange1 == RunState.Stopped
                                                                                          && (RunState)_meterRunStateChange2 == RunState.Running) ? "Success" : "Fail";

                                                                       StatusText = $"Present mode {DisplayText.runStates[(RunState)_meterRunStateChange2]}, {success}";
                                                                   }
                                                                   catch (Exception e)
                                                                   {
                                                                       // On any failure, the exception's message replaces
                                                                       // the status text.
                                                                       StatusText = e.Message;
                                                                   }
                                                               }));
                                }));
                });
        }

        /// <summary>
        /// Returns two flags. Both are false when both arguments equal strNA, and both are true
        /// when exactly one does. Otherwise the first is a match flag and the second its negation.
        /// </summary>
        private async Task<(bool, bool)> EvaluateBleVersion(string dfuVersion, string bleVersion)
        {
            // Equals is called on each argument, so neither may be null.
            if (dfuVersion.Equals(DisplayText.strNA) &&
                bleVersion.Equals(DisplayText.strNA))
                return (false, false);

            // Exactly one argument equals strNA: the method answers (true, true) without
            // contacting the meter.
            if ((dfuVersion.Equals(DisplayText.strNA) &&
                !bleVersion.Equals(DisplayText.strNA)) ||
                (!dfuVersion.Equals(DisplayText.strNA) &&
                bleVersion.Equals(DisplayText.strNA)))
                return (true, true);

            // From here on the argument values play no part; the result depends only on the
            // meter's reply.
            var nowSince = DateTimeOffset.Now.ToUnixTimeSeconds();
            // Whole days since the Unix epoch, rounded up. For example, 86,400 seconds gives
            // exactly 1, and 86,401 seconds gives 2.
            var sinceEpoch = Math.Ceiling(nowSince / 24d / 60 / 60);

            // Sends DisplayText.cmdExed followed by "4", with the model's four version parts
            // joined by commas in the form "a,b,c,d". The reply is parsed as JSON.
            var response = (await MyModel.SendCommandAsync(DisplayText.cmdExed + "4",
                                                          $"{MyModel.MajorVer},{MyModel.MinorVer},{MyModel.BuildVer},{MyModel.StepVer}")).ResponseAsJson();

            // Both WzVersion values are read as strings so they can be compared with the "1" or
            // "2" codes derived below.
            var dfuWzVersion = response["dfuWzVersion"].ToString();
            var bleWzVersion = response["bleWzVersion"].ToString();
            // Each of these reply fields maps to "1" when its text equals the fixed value and to
            // "2" otherwise, which includes the same number written differently.
            var dfuVer = response["INS2983"].ToString() == "7" ? "1" : "2";
            var bleVer = response["INS2980"].ToString() == "22" ? "1" : "2";

            // The day count is stored only after the reply has been read. If the command or the
            // parsing throws, BleFwAccessDate is left unchanged.
            MyModel.BleFwAccessDate = (int)sinceEpoch;

            // A match needs both pairs to be equal. For example, dfuWzVersion "1" with dfuVer "1"
            // but bleWzVersion "2" with bleVer "1" gives (false, true).
            var evaluateBleVersion = (dfuWzVersion == dfuVer && bleWzVersion == bleVer, !(dfuWzVersion == dfuVer && bleWzVersion == bleVer));

            return evaluateBleVersion;
        }
        #endregion

        /// <summary>
        /// Backing field for the property below. It starts false, and assigning it raises
        /// PropertyChanged only on a real change.
        /// </summary>
        bool _isFileSelectedByBindingContext;

        /// <summary>Whether the page of the meter shows one of its files (a file was chosen as its binding context).</summary>
        public bool IsFileSelectedByBindingContext { get => _isFileSelectedByBindingContext; set => this.RaiseAndSetIfChanged(ref _isFileSelectedByBindingContext, value); }
    }
}
