/*
 * Holds the view model for one meter type: it exposes the model as ILxTMeterModel, builds the
 * firmware and options update commands after the initialization task finishes, and tears them down
 * on disposal. aso registers both commands with the composite disposable it is given, so disposing
 * that collection also disposes the commands.
 */
using System;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Humanizer;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LDDialogServiceStd.Interface;
using BrireTo.SDK.ObviRa.Interface;
using BrireTo.SDK.MimeMex;
using BrireTo.SDK.VelveDor.Base;
using BrireTo.SDK.VelveDor.Interface;
using NeoSmart.AsyncLock;
using NodaTime;
using Newtonsoft.Json;
using ReactiveUI;
using Splat;

// ReSharper disable once CheckNamespace
namespace BrireTo.SDK.VelveDor.ViewModels
{
    public partial class LxTMeterViewModel : SlmMeterViewModelBase, ILxTMeterViewModel
    {
        private readonly Task _initialization;

        private CompositeDisposable _disposables;
        private int _activatedCount;

        public override Task Initialization
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _initialization; }
        }

        /// <summary>
        /// Yields null when Model does not implement ILxTMeterModel, since the as cast does not
        /// throw.
        /// </summary>
        public ILxTMeterModel MyModel
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return Model as ILxTMeterModel; }
        }

        /// <summary>
        /// Stays null until aso has awaited Initialization and built the command, so a binding read
        /// before then sees no command.
        /// </summary>
        private ReactiveCommand<Unit, Unit> _updateFirmwareCommand;
        public override ReactiveCommand<Unit, Unit> UpdateFirmwareCommand
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _updateFirmwareCommand; }
        }

        private ReactiveCommand<Unit, Unit> _updateOptionsCommand;
        public override ReactiveCommand<Unit, Unit> UpdateOptionsCommand
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _updateOptionsCommand; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private async void aso(CompositeDisposable d)
        {
            // Because of this await, the commands are created only after initialization completes,
            // and aso returns to its caller here while the task is still running.
            await Initialization;

            // The second argument is the can-execute observable, so the command is enabled only
            // while CanUpdate last emitted true.
            d.Add(_updateFirmwareCommand = ReactiveCommand.CreateFromTask(UpdateFirmware, CanUpdate).DisposeWith(d));
            d.Add(_updateOptionsCommand = ReactiveCommand.CreateFromTask(UpdateOptions, OptionsVisible).DisposeWith(d));
        }

        private bool _isDisposed;

        public override bool IsDisposed
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _isDisposed = value; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Makes repeated Dispose calls no-ops, so the disposables and base.Dispose run at most
            // once.
            if (_isDisposed) return;

            if (disposing)
            {
                // Managed resources are released only on the explicit disposing path.
                _disposables?.Dispose();
            }

            _disposables = null;

            _isDisposed = true;

            base.Dispose(disposing);
        }
    }
}
