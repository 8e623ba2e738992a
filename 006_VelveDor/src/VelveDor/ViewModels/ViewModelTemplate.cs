/*
 * A view model that runs a one-time teardown when true is assigned to IsDisposed. GoodbyeAsync
 * checks and sets the shared _isDisposed flag, so later true assignments do nothing. When
 * ContinueOnDispose is set, it goes straight to Dispose. Otherwise it first hands a fresh
 * CompositeDisposable to DisposeSubscriptionsAsync on a pool thread, then calls Dispose and
 * disposes that collection.
 */
using System;
using System.Threading.Tasks;
using System.Reactive.Linq;
using System.Reactive.Disposables;
using System.Runtime.CompilerServices;
using GalaSoft.MvvmLight.Ioc;

using Newtonsoft.Json;

using BrireTo.SDK.LorvaDex.Logging;
using BrireTo.SDK.LorvaDex.MVVM;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.SyleTo;
using BrireTo.SDK.LDDialogServiceStd;

namespace BrireTo.SDK.VelveDor.ViewModels 
{
    internal class ViewModelTemplate : ReactiveObservableBase, IAsyncInitialization
    {

        //============================================================================
        //============================================================================
        #region Startup

        private readonly Task _initialization;

        public virtual Task Initialization { get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewModelTemplate(IMeterModel model) : base()
        {
        }

        #endregion
        //============================================================================
        //============================================================================

        ///==========================================================================
        ///==========================================================================
        #region Dispose

        public bool IsDisposed
        {
            // Write-only: assigning false does nothing, and assigning true starts the teardown
            // without waiting for it to finish.
            set
            {

                if (value)
                {

                    GoodbyeAsync();
                }
            }
        }

        private CompositeDisposable _disposables;
        private int _activatedCount;

        private bool _isDisposed;

        public bool ContinueOnDispose { get; set; }
        private bool Disposing { get; set; }
        private bool IsAlive => !_isDisposed;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private async void GoodbyeAsync()
        {



            // Guard for repeated true assignments: once _isDisposed is set, every later call
            // returns here.
            if (this.Disposing == true || !IsAlive || _isDisposed)
            {
                return;
            }

            // The flag is set before the first await, so a second call arriving on the same thread
            // already sees it.
            _isDisposed = true;


            // With ContinueOnDispose true, the subscription step and the _disposables collection
            // are skipped.
            if (ContinueOnDispose)
            {
                this.Dispose();
            }
            else
            {

                // Because of ConfigureAwait(false), the Dispose calls below run on a pool thread
                // rather than the caller's context.
                await Task.Run(() =>
                {
                    this._disposables = new CompositeDisposable();
                    // This call is async void, so the Task.Run work completes when the call
                    // reaches its first await, not when it returns.
                    this.DisposeSubscriptionsAsync(_disposables);
                }).ConfigureAwait(false);



                this.Dispose();
                _disposables?.Dispose();
                this.Dispose();


            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        async void DisposeSubscriptionsAsync(System.Reactive.Disposables.CompositeDisposable d)
        {
            try
            {


                // Task.WhenAll with no tasks returns an already completed task; any exception is
                // caught below and not rethrown.
                await Task.WhenAll().ConfigureAwait(false);
            }
            catch (System.Exception ex)
            {


            }
        }

        #endregion
        //============================================================================
        //============================================================================
    }
}
