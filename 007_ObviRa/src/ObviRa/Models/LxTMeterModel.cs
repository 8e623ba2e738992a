/*
 * Initializes the LxT meter model on top of its Slm base. InitAsync runs a repository step that
 * loads the initial calibration info into the model, and Initialization exposes that step as a
 * task. A separate Init overload takes a CompositeDisposable and refreshes the peripherals, unit
 * name and settings units. It then sends command exceptions to OnObservableError, and the
 * subscriptions belong to that container, which Dispose releases.
 */
using System;
using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.ObviRa;
using BrireTo.SDK.ObviRa.Base;
using BrireTo.SDK.ObviRa.Interface;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ReactiveUI;
using System.Reactive.Disposables;
using System.Runtime.CompilerServices;
using NeoSmart.AsyncLock;
using System.Reactive.Linq;
using BrireTo.SDK.LDRepositoryStd;

namespace BrireTo.SDK.ObviRa.Models {
    public partial class LxTMeterModel : SlmMeterModelBase, ILxTMeterModel
    {
        #region Property Fields

        Task _initialization;
        CompositeDisposable _disposables;

        int _activatedCount;
        #endregion

        #region Init
        [MethodImpl(MethodImplOptions.NoInlining)]
        async void Init(CompositeDisposable d)
        {

            base._initialization.ConfigureAwait(false);

            // Copying the container's state means a model given an already-disposed container
            // counts as disposed, so Dispose skips it.
            _isDisposed = d.IsDisposed;
            _disposables = d;

            await UpdateMeterModelPeripheralsAsync(0);
            await UpdateMeterUnitName();
            await UpdateSettingsUnits();

            // Adding each subscription to _disposables means that disposing the container ends it.
            this.TimeSynchCmd.ThrownExceptions.Subscribe(OnObservableError).DisposeWith(_disposables);
            this.ResetDefaultsCmd.ThrownExceptions.Subscribe(OnObservableError).DisposeWith(_disposables);

            return ;

        }


        #endregion

        public override Task Initialization => _initialization;



        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task<ILxTMeterModel> InitAsync()
        {
            // The task is stored before it is awaited, so Initialization hands other callers the
            // same task while it is still running.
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
        }


      
        #endregion

        protected override void Dispose(bool disposing)
        {
            // This guard makes any repeated Dispose call do nothing, and the container is released
            // only when disposing is true.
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
