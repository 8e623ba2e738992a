namespace BrireTo.SDK.VelveDor.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Reactive.Linq;
    using System.Threading.Tasks;
    using BrireTo.SDK.LorvaDex.Core;
    using BrireTo.SDK.LorvaDex.Interface;
    using BrireTo.SDK.VelveDor.Interface;
    using Newtonsoft.Json.Linq;
    using ReactiveUI;
    using Splat;
    using Timer = System.Timers.Timer;

    public partial class NewMeterViewModel
    {
        /// <summary>The view model starts when it is given its model: the meter's status is read.</summary>
        public NewMeterViewModel()
        {
            Initialization = StartWithModelAsync();
        }

        bool _disposed;
        IDisposable _save;
        IDisposable _pushPull;
        LoggingRun _koRun;
        DeviceConfig _devConfig;
        TimeSpan _interval = TimeSpan.FromSeconds(1);
        bool _isNotConfigured = true;
        bool _writable;
        bool _temperatureSensors;
        string _settingsButtonSubText;

        /// <summary>The meter.</summary>
        public IMeterModel Meter => MeterModel;

        /// <summary>The measurement run started on the meter once it has a nickname; null before.</summary>
        public LoggingRun KoRun { get => _koRun; set => RaiseAndSetIfChanged(ref _koRun, value); }
        public LoggingRun LoggingRun => _koRun;

        /// <summary>The meters the device panel has open.</summary>
        public IEnumerable<IMeterViewModel> Meters => DevPanelVM?.ViewModelDictionary?.Values ?? Enumerable.Empty<IMeterViewModel>();

        /// <summary>Where this meter's errors are shown.</summary>
        public ErrorView OwnerView { get; } = new ErrorView();

        public MeterOptions Options { get; } = new MeterOptions();

        /// <summary>The configuration the meter is given, and its logging interval.</summary>
        public DeviceConfig DevConfig { get => _devConfig; set => RaiseAndSetIfChanged(ref _devConfig, value); }
        public TimeSpan Interval { get => _interval; set => RaiseAndSetIfChanged(ref _interval, value); }
        public bool IsNotConfigured { get => _isNotConfigured; set => RaiseAndSetIfChanged(ref _isNotConfigured, value); }

        /// <summary>Whether the run writes data: at least one sensor collects.</summary>
        public bool Writable { get => _writable; set => RaiseAndSetIfChanged(ref _writable, value); }

        /// <summary>The meter's sensors, the temperature sensors first.</summary>
        public ObservableCollection<Sensor> SensorList { get; } = new ObservableCollection<Sensor>();
        public bool TemperatureSensors { get => _temperatureSensors; set => RaiseAndSetIfChanged(ref _temperatureSensors, value); }

        /// <summary>The configuration saved last, as the meter's settings.</summary>
        public JObject SavedConfig { get; private set; }

        /// <summary>Sounds the meter's alarms; null when none is set.</summary>
        public Timer AlarmTimer { get; set; }

        public string SettingsButtonSubText { get => _settingsButtonSubText; set => RaiseAndSetIfChanged(ref _settingsButtonSubText, value); }
        public string ShortHorizontalName => Name;

        Task InitializationTask => Initialization;

        DeviceConfig MakeDeviceConfig() => new DeviceConfig
        {
            TempOC = Options.IsTemperatureCelsius ? TemperaturePreference.Centigrade : TemperaturePreference.Fahrenheit,
            LoggingInterval = Interval
        };

        /// <summary>Keeps the configuration as the meter's settings: now, or on its logging interval's next change.</summary>
        void SaveDeviceConfig(AutoSaveOption option)
        {
            if (option == AutoSaveOption.Now || SavedConfig == null)
                SavedConfig = JObject.FromObject(DevConfig);
        }

        ViewModelLog Log() => new ViewModelLog();

        public enum TemperaturePreference { Centigrade, Fahrenheit }
        public enum DataCollectionMode { Off, On }
        public enum AutoSaveOption { Now, Schedule }

        public class ErrorView : ReactiveObject
        {
            bool _isHumanError;
            string _errorMessage;
            public bool IsHumanError { get => _isHumanError; set => this.RaiseAndSetIfChanged(ref _isHumanError, value); }
            public string ErrorMessage { get => _errorMessage; set => this.RaiseAndSetIfChanged(ref _errorMessage, value); }
        }

        public class MeterOptions
        {
            public bool IsTemperatureCelsius { get; set; } = true;
        }

        public class DeviceConfig
        {
            public TemperaturePreference TempOC { get; set; }
            public bool IsPressureOnlyPort { get; set; }
            public TimeSpan LoggingInterval { get; set; }
        }

        public class Sensor
        {
            public string Name { get; set; }
            public DataCollectionMode Mode { get; set; }
        }

        public class TempSensor : Sensor { }

        /// <summary>Saves the configuration each time the logging interval changes, until disposed.</summary>
        class AutoSave : IDisposable
        {
            readonly IDisposable _subscription;
            public AutoSave(NewMeterViewModel vm) =>
                _subscription = vm.WhenAnyValue(x => x.Interval).Skip(1).Subscribe(interval =>
                {
                    vm.DevConfig.LoggingInterval = interval;
                    vm.SaveDeviceConfig(AutoSaveOption.Now);
                });
            public void Dispose() => _subscription.Dispose();
        }

        /// <summary>Answers the status requests posted on the message bus with the meter's status, until disposed.</summary>
        class PushPullRequestProcessor : IDisposable
        {
            readonly IDisposable _subscription;
            public PushPullRequestProcessor(NewMeterViewModel vm) =>
                _subscription = MessageBus.Current.Listen<NewMeterViewModel>(GlobalStrings.GetStatusRequest_ID)
                    .Where(requested => requested == vm)
                    .SelectMany(_ => MeterViewModelBaseRequest.GetStatusRequest(vm.Meter))
                    .Where(status => status != null)
                    .Subscribe(status => MessageBus.Current.SendMessage(status, GlobalStrings.GetStatusRequest_ID));
            public void Dispose() => _subscription.Dispose();
        }

        static class TabStates
        {
            /// <summary>The most meters open at once.</summary>
            public const int MaxActiveTabs = 8;
        }

        static class GlobalStrings
        {
            /// <summary>The message bus contract of status requests and replies.</summary>
            public const string GetStatusRequest_ID = "GetStatusRequest";
        }

        static class CommConstants
        {
            /// <summary>The status reply's download progress.</summary>
            public const string Device_Download_Progress = "DLPROGRESS";
        }

        static class MeterViewModelBaseRequest
        {
            /// <summary>The meter's full status, as it replies; null when it does not.</summary>
            public static async Task<JObject> GetStatusRequest(IMeterModel meter) =>
                (await meter.RefreshStatus(StatusInfo.Full).ConfigureAwait(false)).ResponseAsJson();
        }

        static class LegacyWindowHelper
        {
            /// <summary>The desktop program's window the meter's dialogs open over; this program has none.</summary>
            public static Task<object> GetLegacyWindowAsync() => Task.FromResult<object>(null);
        }

        class ViewModelLog
        {
            public void Debug(object sender, string message) => LogHost.Default.Debug($"{sender.GetType().Name}: {message}");
        }
    }

    /// <summary>A run on the meter: its state and how far its download is (-1: not known, -2: the meter failed).</summary>
    public class LoggingRun
    {
        public LoggingRun(IMeterModel meter)
        {
            Meter = meter;
            RunState = meter?.MeterRunState ?? RunState.None;
        }

        public IMeterModel Meter { get; }
        public RunState RunState { get; set; }
        public int DownloadProgress { get; set; } = -1;
    }

    public static class KoStatusExtensions
    {
        /// <summary>The value under key in a status reply; the type's default when the reply has none.</summary>
        public static T RetrieveKoValue<T>(this JObject status, string key) => status.Value<T>(key);
    }
}
