namespace BrireTo.SDK.VelveDor.ViewModels
{
    #region Using Directives

    using BrireTo.SDK.LorvaDex.Core;
    using BrireTo.SDK.LorvaDex.Interface;
    using BrireTo.SDK.LorvaDex.Utilities;
    using BrireTo.SDK.BraviRa.Interface;
    using BrireTo.SDK.MimeMex;
    using BrireTo.SDK.VelveDor.Base;
    using BrireTo.SDK.VelveDor.Interface;
    using Newtonsoft.Json.Linq;
    using ReactiveUI;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Reactive.Disposables;
    using System.Reactive.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using System.Timers;
    using Timer = System.Timers.Timer;
    #endregion

    /// <summary>
    /// NewMeterViewModel: This view model is used anytime a meter has been created, but not saved to the database.
    /// </summary>
    public partial class NewMeterViewModel : MeterViewModelBase, INewMeterViewModel
    {
        #region Public Members

        #region Initialization
        private readonly Task _initialization;

        private bool _hasNickName;

        /// <summary>
        /// Initialization for this instance.
        /// </summary>
        public override Task Initialization { [MethodImpl(MethodImplOptions.NoInlining)]get; }

        /// <summary>
        /// Sets some properties which depend upon having nickname.
        /// </summary>
        public bool HasNickName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]set
            {
                if (value && KoRun == null)
                {
                    int currentCount = (from m in Meters where !(m is NewMeterViewModel) select m).Count();
                    if (currentCount < TabStates.MaxActiveTabs)
                    {
                        OwnerView.IsHumanError = false;
                        OwnerView.ErrorMessage = "";
                        // Start a new LoggingRun with default Interval.
                        KoRun = new LoggingRun(Meter);
                        if (DevConfig == null)
                            DevConfig = MakeDeviceConfig();
                        else
                        {
                            DevConfig.TempOC = Options.IsTemperatureCelsius ? TemperaturePreference.Centigrade : TemperaturePreference.Fahrenheit;
                            DevConfig.IsPressureOnlyPort = false;
                        }
                        DevConfig.LoggingInterval = Interval;
                        IsNotConfigured = false;
                        Writable = (from s in SensorList where s.Mode != DataCollectionMode.Off select s).Count() > 0;
                        if (_save != null)
                            _save.Dispose();
                        _save = new AutoSave(this);
                        SaveDeviceConfig(AutoSaveOption.Schedule);
                        if (_pushPull != null)
                            _pushPull.Dispose();
                        _pushPull = new PushPullRequestProcessor(this);
                    }
                }
                else if (!value)
                {
                    if (_save != null)
                        _save.Dispose();
                    _save = null;
                }
            }
        }
        #endregion Initialization

        public override bool IsDisposed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]set
            {
                if (value && !_isDisposed)
                {
                    _isDisposed = true;
                    if (AlarmTimer != null)
                        AlarmTimer.Dispose();
                    AlarmTimer = null;
                    if (_save != null)
                        _save.Dispose();
                    _save = null;
                    SettingsButtonSubText = ShortHorizontalName;
                }
            }
        }
        #endregion Public Members

        #region Protected And Private Members
        /// <summary>
        /// Dispose the timer and dispose the control.
        /// </summary>
        /// <param name="disposing"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && !_isDisposed)
            {
                IsDisposed = true;
                _disposed = true;
            }
        }

        #region KoStatus Handling
        [MethodImpl(MethodImplOptions.NoInlining)]
        private async Task<JObject> GetStatusRequest()
        {
            var response = await MeterViewModelBaseRequest.GetStatusRequest(Meter).ConfigureAwait(false);
            return response;
        }

        private int _activatedCount;

        private bool _isDisposed;

        private CompositeDisposable _disposables;
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SuppressMessage("ReSharper", "UnusedVariable")]
        [SuppressMessage("ReSharper", "RedundantArgumentDefaultValue")]
        private async void SetDisposer(CompositeDisposable d)
        {
            this.Log().Debug(this, "SetDisposer");
            if (_activatedCount == 0)
            {

                MessageBus.Current.Listen<JObject>(GlobalStrings.GetStatusRequest_ID)
                    .Throttle(TimeSpan.FromMilliseconds(2000))
                    .Subscribe(async response => await GetStatusRequestHandler(response)).DisposeWith(d);
            }
            this.Log().Debug(this, "SetDisposer" + _activatedCount);
            if (_activatedCount++ == 0)
            {
                await MainAsync().ConfigureAwait(false);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private async Task<INewMeterViewModel> MainAsync()
        {
            await InitializationTask.ConfigureAwait(false);
            await LegacyWindowHelper.GetLegacyWindowAsync();
            return this;
        }
        #endregion KoStatus Handling

        /// <summary>
        /// Use status response to set UI. If DL Prog is -2, set run state and disable controls.
        /// When the MSP430 has not finished initializing, the first few attempts elicit
        /// status values of -1. Realistically, DL Progress can be treated as an unsigned byte.
        /// However, it is returned by the device as a signed value, so here -1 is taken as invalid.
        /// If DL Progress really is a negative value, that indicates some kind of device error.
        /// </summary>
        /// <param name="ksr"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private async Task GetStatusRequestHandler(JObject ksr)
        {
            this.Log().Debug(this, "GetStatusRequestHandler");
            // Handle download progress anomalies. Although progress -1 during initialization is an actual device condition, the GetStatusRequest is never sent at that time.
            string progVal = ksr?.RetrieveKoValue<string>(CommConstants.Device_Download_Progress);
            if (progVal != null)
            {
                LoggingRun.DownloadProgress = int.Parse(progVal);
            }
            if (LoggingRun.DownloadProgress == -2)
            {
                LoggingRun.RunState = RunState.Error;
                OwnerView.IsHumanError = true;
                OwnerView.ErrorMessage = "Possible device error";
                return;
            }
            if (SensorList.Count <= 0)
                return;

            for (int i = 0; i < SensorList.Count - 1; i++)
            {
                if (SensorList[i] is TempSensor && !(SensorList[i+1] is TempSensor))
                {
                    // New meter view model has a last element which is not a sensor
                    if((from s in SensorList where s is TempSensor && s.Mode != DataCollectionMode.Off select s).Count() > 0)
                        TemperatureSensors = true;
                    else
                        TemperatureSensors = false;
                    break;
                }
            }
        }
        #endregion Protected And Private Members
    }
}
