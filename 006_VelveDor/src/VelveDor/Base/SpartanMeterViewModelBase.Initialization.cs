using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.ObviRa.Base;
using BrireTo.SDK.VelveDor.Utilities;
using ReactiveUI;
using System;
using System.ComponentModel;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace BrireTo.SDK.VelveDor.Base
{
    public abstract partial class SpartanMeterViewModelBase
    {
        #region Private Members
        // Subscriptions the view model holds while it is active (see SetDisposables); its deactivation ends them.
        readonly SerialDisposable Subscription = new SerialDisposable();
        readonly SerialDisposable DownloadSubscription = new SerialDisposable();
        readonly SerialDisposable DownloadRecordSubscription = new SerialDisposable();
        readonly SerialDisposable DownloadCalHistorySubscription = new SerialDisposable();
        readonly SerialDisposable SendSubscription = new SerialDisposable();
        readonly SerialDisposable SpectraSubscription = new SerialDisposable();
        readonly SerialDisposable MotionSubscription = new SerialDisposable();
        readonly SerialDisposable MeterDownloadSubscription = new SerialDisposable();
        private string _statusText;
        #endregion

        /// <summary>
        /// Made without its model: the model given later (<see cref="MeterViewModelBase.MeterModel"/>) is followed, its identity,
        /// run state and file list shown here; the view model is initialized when its model is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected SpartanMeterViewModelBase()
        {
            _isDisposed = true;
            IsDisposed = false;

            DownloadManager = new SpartanDownloadManager(() => MeterModel);
            ToggleRunStateCommand = ReactiveCommand.CreateFromTask<int>(option => MeterModel.ToggleMeterRunState(option));
            ToggleRunStateCommand.ThrownExceptions.Subscribe(x => x.Handle(nameof(ToggleRunStateCommand)));

            this.WhenAnyValue(x => x.MeterModel)
                .Select(model => model as INotifyPropertyChanged)
                .Select(model => model == null
                    ? Observable.Return(Unit.Default)
                    : Observable.FromEventPattern<PropertyChangedEventHandler, PropertyChangedEventArgs>(h => model.PropertyChanged += h, h => model.PropertyChanged -= h)
                                .Select(_ => Unit.Default)
                                .StartWith(Unit.Default))
                .Switch()
                .Subscribe(_ => TakeModelState());

            _initialization = InitializeAsync();
        }

        #region Observable Properties
        public override ReactiveCommand<Unit, Unit> UpdateFirmwareCommand => _updateFirmwareCommand;

        public override ReactiveCommand<Unit, Unit> UpdateOptionsCommand => _updateOptionsCommand;

        /// <summary>Runs a stopped or paused meter; pauses (0) or stops (1) a running one. The meter's new state is read back.</summary>
        public ReactiveCommand<int, Unit> ToggleRunStateCommand { get; }

        public SpartanDownloadManager DownloadManager { get; }

        public string StatusText
        {
            get => _statusText;
            set => this.RaiseAndSetIfChanged(ref _statusText, value);
        }
        #endregion

        #region Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        async Task InitializeAsync()
        {
            var model = await this.WhenAnyValue(x => x.MeterModel).Where(m => m != null).FirstAsync();
            await model.Initialization;
        }

        /// <summary>Takes the model's identity, run state and file list.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void TakeModelState()
        {
            var model = MyModel;
            if (model == null)
                return;

            SerialNumber = model.SerialNumber;
            Name = Nickname ?? model.Name;
            FwVer = model.FirmwareVersion;
            RunState = model.MeterRunState;
            FileList = model.FileList;
        }

        /// <summary>
        /// Runs block each time the view model is activated, with disposables that its deactivation ends;
        /// disposing the result stops this.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        IDisposable WhenActivated(Action<CompositeDisposable> block)
        {
            var current = new SerialDisposable();
            return new CompositeDisposable(
                current,
                Activator.Activated.Subscribe(_ =>
                {
                    var disposables = new CompositeDisposable();
                    current.Disposable = disposables;
                    block(disposables);
                }),
                Activator.Deactivated.Subscribe(_ => current.Disposable = null));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        Task OnUpdateProgressAsync(object sender, ProgressEventArgs e)
        {
            StatusText = $"{e.Message} {e.Percent}%";
            return Task.CompletedTask;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        Task UpdateFirmwareActionAsync() => SendUpdateAsync(UpdateType.Firmware, _lastFirmwareFilePath);

        [MethodImpl(MethodImplOptions.NoInlining)]
        Task UpdateOptionsActionAsync() => SendUpdateAsync(UpdateType.Options, _lastOptionsFilePath);

        [MethodImpl(MethodImplOptions.NoInlining)]
        Task UpdateDfuModeAction() => TurnOnDfuMode();

        /// <summary>Sends the update file to the meter through its model's connection.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        async Task SendUpdateAsync(UpdateType type, string filePath)
        {
            LastUpdateType = type;
            var manager = await MyModel.ConnectionManager.GetUpdateManagerAsync();
            var response = type == UpdateType.Options
                ? await manager.UpdateOptionsAsync(filePath, CancellationToken.None)
                : await manager.UpdateSingleAsync(filePath, CancellationToken.None);
            StatusText = $"{type}: {response.Subject}";
        }

        /// <summary>Puts the meter in DFU mode; <see cref="JsonResponse.alreadyExists"/> when it is.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected async Task<JsonResponse> TurnOnDfuMode()
        {
            if (_isDfuMode)
                return JsonResponse.alreadyExists;

            var reply = await MeterModel.CallSdkAsync("enterDfu");
            IsDfuMode = reply.Success;
            return reply.Success ? JsonResponse.successfulCommand : reply;
        }
        #endregion
    }
}
