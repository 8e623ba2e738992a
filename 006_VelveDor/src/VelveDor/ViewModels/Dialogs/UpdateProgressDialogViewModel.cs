/*
 * Shows a meter's update progress in a dialog and closes it once the progress reaches 100. Both
 * constructors build lazily subscribed properties from the meter model's UpdateProgress event,
 * then start InitializeAsync, which yields, creates the close command and registers activation. On
 * the first activation, Activated sets the title, forwards CloseCommand to the host's RequestClose
 * callback and runs CloseCommand when the bar reads 100. The close command sets Result to true
 * only when the bar is at 100. An activation counter makes sure that later activations do not add
 * the same subscriptions again.
 */
using System;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Timers;
using ReactiveUI;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.MVVM;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.LDDialogServiceStd.Interface;
using BrireTo.SDK.VelveDor.Interface;
using BrireTo.SDK.VelveDor.ViewModels;
using System.Threading.Tasks;

namespace BrireTo.SDK.VelveDor.ViewModels.Dialogs
{
    public class UpdateProgressDialogViewModel : ReactiveObservableBase, ICustomDialogViewModel, IDialogViewModel
    {
        /// <summary>
        /// Holds the task from InitializeAsync, exposed through Initialization, so callers can
        /// await the creation of CloseCommand.
        /// </summary>
        private readonly Task _initialization;

        private IMeterViewModel _meterVM;

        private string _title;

        private readonly ObservableAsPropertyHelper<string> _updateProgressMessage;
        private readonly ObservableAsPropertyHelper<int> _updateProgressBar;
        private readonly ObservableAsPropertyHelper<double> _updateProgressSpeed;

        private bool? _result;
        private bool _isModal;
        private Action _requestClose;

        private CompositeDisposable _disposables;
        private int _activatedCount;

        private ReactiveCommand<Unit, Unit> _closeCommand;
        private bool _isDisposed;

        public virtual Task Initialization => _initialization;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UpdateProgressDialogViewModel()
        {
            // With deferSubscription set to true, Progress() is subscribed only when
            // UpdateProgressMessage is first read, and its Defer looks up _meterVM at that moment.
            // A meter assigned later through MeterVM is therefore still used.
            _updateProgressMessage = Progress().Select(p => p.Message).ToProperty(this, x => x.UpdateProgressMessage, deferSubscription: true);
            _updateProgressBar = Progress().Select(p => p.Percent).ToProperty(this, x => x.UpdateProgressBar, deferSubscription: true);
            // The constructor returns before the code after Task.Yield runs, so CloseCommand stays
            // null until Initialization completes.
            _initialization = InitializeAsync();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UpdateProgressDialogViewModel(IMeterViewModel mvm)
        {
            _meterVM = mvm;
            _updateProgressMessage = Progress().Select(p => p.Message).ToProperty(this, x => x.UpdateProgressMessage, deferSubscription: true);
            _updateProgressBar = Progress().Select(p => p.Percent).ToProperty(this, x => x.UpdateProgressBar, deferSubscription: true);
            _initialization = InitializeAsync();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private async Task InitializeAsync()
        {
            await Task.Yield();
            // Result becomes true when the dialog closes at 100 and false when it closes at any
            // other value, such as 73.
            _closeCommand = ReactiveCommand.Create(() => { Result = UpdateProgressBar == 100; });
            this.WhenActivated(d => Activated(d));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private async void Activated(CompositeDisposable d)
        {
            await Task.Yield();
            
            // Only the first of any overlapping activations sets up the subscriptions, and each
            // one is tied to d, so it ends when that activation is torn down.
            if(_activatedCount == 0)
            {


                if (_meterVM != null)
                {
                    this.Title = "Updating " + this._meterVM.HeaderText;

                    this.Title = BrireTo.SDK.LDDialogServiceStd.ViewModels.MessageDialogViewModel.Translate("Updating core software") + "?";
                }

               
                this.CloseCommand
                    .Subscribe(x => _requestClose?.Invoke())
                    .DisposeWith(d);

                // The projection yields true only at exactly 100 and Where drops false, so 99 does
                // nothing. At 100 CloseCommand executes, which sets Result and then fires the
                // RequestClose subscription above.
                this.WhenAnyValue(x => x.UpdateProgressBar, y => y == 100)
                    .Where(x => x == true)
                    .Subscribe(x => this.CloseCommand.Execute().Subscribe())
                    .DisposeWith(d);

                
            }

            // Counts live activations, and the disposable lowers the count when d is disposed.
            // Once every activation has ended, the next one sets up the subscriptions again.
            _activatedCount++;
            Disposable.Create(() => _activatedCount--).DisposeWith(d);
        }

        public IMeterViewModel MeterVM
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _meterVM = value;
        }

        public string Title
        {
            get => _title;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _title = value;
        }

        public string UpdateProgressMessage => this._updateProgressMessage?.Value;
        /// <summary>
        /// The first read starts the deferred subscription, and the value stays 0 until a progress
        /// event arrives.
        /// </summary>
        public int UpdateProgressBar => this._updateProgressBar?.Value ?? 0;
        public double UpdateProgressSpeed => this._updateProgressSpeed?.Value ?? 0.0;

        public bool? Result
        {
            get => _result;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _result = value;
        }

        public bool IsModal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _isModal = value;
        }

        public Action RequestClose
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _requestClose = value;
        }

        public ReactiveCommand<Unit, Unit> CloseCommand => _closeCommand;

        /// <summary>The update progress of the meter's model (none without a meter).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IObservable<ProgressEventArgs> Progress() => Observable.Defer(() => _meterVM?.MeterModel == null
            ? Observable.Empty<ProgressEventArgs>()
            : Observable.FromEventPattern<ProgressEventArgs>(h => _meterVM.MeterModel.UpdateProgress += h, h => _meterVM.MeterModel.UpdateProgress -= h).Select(e => e.EventArgs));

        public bool IsDisposed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _isDisposed = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            _activatedCount--;

            // Disposes _disposables and sets IsDisposed only when this decrement brings the shared
            // counter to zero, for example from 1 to 0.
            if (_activatedCount == 0)
            {
                _disposables?.Dispose();
                IsDisposed = true;
            }
        }
    }
}
