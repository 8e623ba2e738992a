/*
 * View model for an 831A meter that exposes its bound model, an initialization task and three
 * update commands through overridden base properties. Each getter returns a backing field.
 * Composite disposables passed to azu are gathered in one shared collection and counted; setting
 * IsDisposed disposes that collection, and with it every gathered item.
 */
using System;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LDDialogServiceStd.Interface;
using BrireTo.SDK.ObviRa.Interface;
using BrireTo.SDK.MimeMex;
using BrireTo.SDK.VelveDor.Base;
using BrireTo.SDK.VelveDor.Interface;
using ReactiveUI;

namespace BrireTo.SDK.VelveDor.ViewModels
{
    public partial class M831AMeterViewModel: SlmMeterViewModelBase, I831AMeterViewModel {
        private readonly Task _initialization;

        /// <summary>
        /// Shared by azu, which adds to it, and the IsDisposed setter, which disposes it; the
        /// setter uses ?. so a null collection is skipped.
        /// </summary>
        private CompositeDisposable _disposables;
        /// <summary>
        /// Raised by one on each azu call; the shown code never lowers it.
        /// </summary>
        private int _activatedCount;

        public override Task Initialization
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._initialization;
            }
        }

        public I831AMeterModel MyModel
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The explicit cast throws InvalidCastException if the base binding source is not
                // an I831AMeterModel; a null source yields null.
                return (I831AMeterModel) this._bindingSource;
            }
        }

        private ReactiveCommand<Unit, Unit> _updateFirmwareCommand;

        public override ReactiveCommand<Unit, Unit> UpdateFirmwareCommand
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._updateFirmwareCommand;
            }
        }

        private ReactiveCommand<Unit, Unit> _updateOptionsCommand;
        public override ReactiveCommand<Unit, Unit> UpdateOptionsCommand
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._updateOptionsCommand;
            }
        }

        private ReactiveCommand<Unit, Unit> _updateIntEtCommand;
        public override ReactiveCommand<Unit, Unit> UpdateIntEtCommand
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this._updateIntEtCommand;
            }
        }

        private bool _isDisposed;
        public override bool IsDisposed
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this._isDisposed = value;
                // Runs for any value, false included. Once the collection is disposed, Rx's
                // CompositeDisposable disposes any item added later straight away.
                this._disposables?.Dispose();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Only forwards to the base; _disposables is released through IsDisposed, not here.
            base.Dispose(disposing);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private async void azu(CompositeDisposable d)
        {
            this._disposables.Add(d);
            this._activatedCount++;
            await Task.Delay(TimeSpan.FromMilliseconds(3));
        }
    }
}
