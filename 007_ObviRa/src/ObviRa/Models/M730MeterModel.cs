/*
 * Initializes the M730 meter model on top of its Spartan base. InitAsync loads the initial
 * calibration info from the meter repository, then waits for the pending _settings task and
 * applies the settings through SetSettings. Initialization exposes that whole sequence as one
 * task. The Init overload that takes a CompositeDisposable first waits for the base
 * initialization. It then refreshes the peripherals, unit name and settings units, and routes each
 * command's exceptions to OnObservableError through subscriptions owned by the container that
 * Dispose releases.
 */
using BrireTo.SDK.LorvaDex;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.ObviRa.Interface;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading.Tasks;
using ReactiveUI;
using System.Reactive.Disposables;
using System.Runtime.CompilerServices;
using NeoSmart.AsyncLock;
using BrireTo.SDK.ObviRa.Base;
using System.Reactive.Threading.Tasks;

namespace BrireTo.SDK.ObviRa.Models
{
    public partial class M730MeterModel : SpartanMeterModelBase, IM730MeterModel
    {
        #region Property Fields

        Task _initialization;
        CompositeDisposable _disposables;

        int _activatedCount;
        HashSet<string> _excludeSettings = new HashSet<string>() { };

        #endregion

        #region Init

        [MethodImpl(MethodImplOptions.NoInlining)]
        async void Init(CompositeDisposable d)
        {

            // The empty ContinueWith waits for the base initialization to finish but does not
            // rethrow its fault or cancellation, so the steps below run in either case.
            await base._initialization.ContinueWith(_ => { }, TaskScheduler.Default).ConfigureAwait(false);

            // Taking the container's disposed state means Dispose does nothing for a model that
            // was handed an already-disposed container.
            _isDisposed = d.IsDisposed;
            _disposables = d;

            await UpdateMeterModelPeripheralsAsync();

            await UpdateMeterUnitName();

            await UpdateSettingsUnits();


            // Twelve commands are wired here, one per line. A command added to this model needs
            // its own line to be routed the same way and disposed along with the container.
            this.BluetoothResetCmd.ThrownExceptions.Subscribe(OnObservableError).DisposeWith(_disposables);
            this.CalibrateDefaultCmd.ThrownExceptions.Subscribe(OnObservableError).DisposeWith(_disposables);
            this.CalibrateFactoryCmd.ThrownExceptions.Subscribe(OnObservableError).DisposeWith(_disposables);
            this.EnterDFUModeCmd.ThrownExceptions.Subscribe(OnObservableError).DisposeWith(_disposables);
            this.GetFileCmd.ThrownExceptions.Subscribe(OnObservableError).DisposeWith(_disposables);
            this.InstrumentResetCmd.ThrownExceptions.Subscribe(OnObservableError).DisposeWith(_disposables);
            this.ResetToDefaultsCmd.ThrownExceptions.Subscribe(OnObservableError).DisposeWith(_disposables);
            this.ScreenShotCmd.ThrownExceptions.Subscribe(OnObservableError).DisposeWith(_disposables);
            this.SendMarkerCmd.ThrownExceptions.Subscribe(OnObservableError).DisposeWith(_disposables);
            this.SetConfigurationCmd.ThrownExceptions.Subscribe(OnObservableError).DisposeWith(_disposables);
            this.SetSettingsCmd.ThrownExceptions.Subscribe(OnObservableError).DisposeWith(_disposables);
            this.TimeSynchCmd.ThrownExceptions.Subscribe(OnObservableError).DisposeWith(_disposables);

        }


        #endregion

        public override Task Initialization => _initialization;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task<IM730MeterModel> InitAsync()
        {
            // Storing the task before awaiting it lets Initialization return this same task while
            // it is still running.
            _initialization = Init();

            await _initialization;
            return this;
        }

        #region private methods

        [MethodImpl(MethodImplOptions.NoInlining)]
        async Task Init()
        {
            IMeterRepository meterRepository = await _datarepo.GetMetersAsync();
            await meterRepository.UpdateInitialCalInfo(this);
            // Awaiting _settings first makes SetSettings run only after that settings task has
            // completed.
            await _settings;
            await SetSettings();
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // This guard makes any repeated call do nothing, and the container is disposed only
            // when disposing is true and it is not already disposed.
            if (!_isDisposed)
            {
                if (disposing)
                {
                    if(_disposables != null && !_disposables.IsDisposed)
                        _disposables.Dispose();
                }

                _isDisposed = true;
            }
        }

        bool _isDisposed;
        /// <summary>
        /// This property has only a setter, and setting it to true also makes Dispose skip
        /// releasing _disposables.
        /// </summary>
        public override bool IsDisposed { set => _isDisposed = value; }
    }
}
