/*
 * Holds the state of a confirmation dialog for one IMeterViewModel: title, warning label, warning
 * text, checkbox caption, checkbox state and dialog result. OkayEnabled is derived from the
 * checkbox: both constructors wrap the IsWarningChecked change stream in an
 * ObservableAsPropertyHelper, so bindings get a stream of checkbox states rather than a single
 * bool. Each constructor then starts Init on the thread pool and exposes that task as
 * Initialization. Cancel, Close and Okay are exposed as Unit-to-Unit ReactiveCommands, and
 * RequestClose stores an Action supplied from outside.
 */
using System;
using ReactiveUI;
using System.Reactive.Linq;
using NeoSmart.AsyncLock;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.Reactive.Disposables;
using BrireTo.SDK.LorvaDex.MVVM;
using BrireTo.SDK.LDDialogServiceStd.Interface;
using BrireTo.SDK.VelveDor.Interface;

namespace BrireTo.SDK.VelveDor.ViewModels.Dialogs
{
    public partial class UpdateLegacySlmDialogViewModel   : ReactiveObservableBase, ICustomDialogViewModel
    {
        #region Constructors

        /// <summary>
        /// Default constructor with no specified meter
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UpdateLegacySlmDialogViewModel()
        {
            // Observable.Return emits once, so the helper's value is set a single time to the
            // WhenAnyValue stream itself. That stream emits the current IsWarningChecked value and
            // then each later change. For example, ticking the box makes the stream emit true,
            // while OkayEnabled still returns the same stream object.
            _okayEnabled = Observable.Return(this.WhenAnyValue(x => x.IsWarningChecked)).ToProperty(this, x => x.OkayEnabled);
            // The helper is created before Init starts. The constructor returns without waiting
            // for Init; await Initialization to wait for it.
            _initialization = Task.Run(() => { Init(); });
        }

        /// <summary>
        /// Construct for the specified meter.
        /// </summary>
        /// <param name="mvm">The meter view model</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UpdateLegacySlmDialogViewModel(IMeterViewModel mvm)
        {
            // Assigned before Task.Run starts Init, so Init sees this meter and not null.
            MeterVM = mvm;
            _okayEnabled = Observable.Return(this.WhenAnyValue(x => x.IsWarningChecked)).ToProperty(this, x => x.OkayEnabled);
            _initialization = Task.Run(() => { Init(); });
        }

        #endregion Constructors

        public virtual Task             Initialization { [MethodImpl(MethodImplOptions.NoInlining)] get => _initialization; }

        #region Declarations

        readonly Task                   _initialization;
        IMeterViewModel                 _meterVM;
        string                          _title;
        string                          _warningLabel;
        string                          _warningText;
        string                          _warningCheck;
        bool                            _isWarningChecked;
        /// <summary>
        /// Its value type is IObservable&lt;bool&gt;, not bool. Consumers must subscribe to the
        /// returned stream to follow the checkbox.
        /// </summary>
        readonly ObservableAsPropertyHelper<IObservable<bool>> _okayEnabled;
        bool?                           _result;
        bool                            _isModal;
        Action                          _requestClose;

        #endregion Declarations
        #region Properties

        public IMeterViewModel          MeterVM
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _meterVM, value);
        }

        public string                   Title
        {
            get => _title;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _title, value);
        }

        public string                   WarningLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _warningLabel, value);
        }

        public string                   WarningText
        {
            get => _warningText;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _warningText, value);
        }

        public string                   WarningCheck
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _warningCheck, value);
        }

        /// <summary>
        /// The only input to OkayEnabled. Each changed value raises a notice that WhenAnyValue
        /// turns into a new emission; setting the same value again emits nothing.
        /// </summary>
        public bool                     IsWarningChecked
        {
            get => _isWarningChecked;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _isWarningChecked, value);
        }

        public IObservable<bool>        OkayEnabled { [MethodImpl(MethodImplOptions.NoInlining)] get => _okayEnabled.Value; }

        public bool?                    Result
        {
            get => _result;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _result, value);
        }

        public bool                     IsModal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _isModal, value);
        }

        public Action                   RequestClose
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _requestClose, value);
        }

        #endregion Properties

        #region Command Methods

        /// <summary>
        /// Backing fields for the three commands. The public getters return whatever these hold and
        /// raise no change notice when the fields change.
        /// </summary>
        ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> _cancelCommand;
        ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> _closeCommand;
        ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> _okayCommand;

        public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit>  CancelCommand { [MethodImpl(MethodImplOptions.NoInlining)] get => _cancelCommand; }
        public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit>  CloseCommand { [MethodImpl(MethodImplOptions.NoInlining)] get => _closeCommand; }
        public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit>  OkayCommand { [MethodImpl(MethodImplOptions.NoInlining)] get => _okayCommand; }

        #endregion Command Methods
        #region IDisposable and Disposable

        CompositeDisposable             _disposables;
        int                             _activatedCount;
        bool                            _isDisposed;

        public bool         IsDisposed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _isDisposed, value);
        }

        /// <summary>
        /// Empty override: disposing this object does not dispose the OkayEnabled helper or
        /// anything else it holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing) { }

        #endregion IDisposable and Disposable
    }
}
