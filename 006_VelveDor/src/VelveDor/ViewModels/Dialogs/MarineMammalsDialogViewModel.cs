/*
 * Holds the settings of a dialog that edits an event trigger level and pre- and post-peak times,
 * and records how the user closed it. The Okay and Cancel commands only write Result, true or
 * false, which is how the caller learns the outcome. Whether Okay can run follows whatever
 * observable is currently assigned to OkayEnabled, and it defaults to enabled when none is set.
 */
using BrireTo.SDK.LorvaDex.MVVM;
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using ReactiveUI;
using BrireTo.SDK.LDDialogServiceStd.Interface;
using System.Reactive.Disposables;
using System.Reactive.Linq;

namespace BrireTo.SDK.VelveDor.ViewModels.Dialogs
{
    public class MarineMammalsDialogViewModel : ReactiveObservableBase, ICustomDialogViewModel
    {
        CompositeDisposable _disposables;
        private readonly Task _initialization;
        private string _title;
        private bool? _result;
        private int _eventTriggerLevel;
        private int _prePeakTime;
        private int _postPeakTime;
        private IObservable<bool> _okayEnabled;
        private bool _isModal;
        private ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> _cancelCommand;
        private ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> _okayCommand;

        public virtual Task Initialization { get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MarineMammalsDialogViewModel()
        {
            // The Okay command is enabled by the latest OkayEnabled stream: a null property is
            // replaced by a single true, so Okay starts enabled, and Switch drops the old stream
            // whenever a new one is assigned. For example, assigning a stream that emits false
            // disables Okay until that stream emits true.
            _okayCommand = ReactiveCommand.Create(OnOkay, this.WhenAnyValue(x => x.OkayEnabled).Select(enabled => enabled ?? Observable.Return(true)).Switch());
            _cancelCommand = ReactiveCommand.Create(OnCancel);
        }

        public string Title { get => _title; [MethodImpl(MethodImplOptions.NoInlining)] set => this.RaiseAndSetIfChanged(ref _title, value); }

        /// <summary>
        /// Stays null until a command runs; Okay leaves it true and Cancel false.
        /// </summary>
        public bool? Result { get => _result; [MethodImpl(MethodImplOptions.NoInlining)] set => this.RaiseAndSetIfChanged(ref _result, value); }

        /// <summary>
        /// These three values are stored as given, with no range check, and like the other setters
        /// they notify only when the value actually changes.
        /// </summary>
        public Int32 EventTriggerLevel { get => _eventTriggerLevel; [MethodImpl(MethodImplOptions.NoInlining)] set => this.RaiseAndSetIfChanged(ref _eventTriggerLevel, value); }
        public Int32 PrePeakTime { get => _prePeakTime; [MethodImpl(MethodImplOptions.NoInlining)] set => this.RaiseAndSetIfChanged(ref _prePeakTime, value); }
        public Int32 PostPeakTime { get => _postPeakTime; [MethodImpl(MethodImplOptions.NoInlining)] set => this.RaiseAndSetIfChanged(ref _postPeakTime, value); }
   
        /// <summary>
        /// The setter must raise a change so the Switch in the constructor moves to the new stream;
        /// writing the field directly would leave the command on the old one.
        /// </summary>
        public IObservable<bool> OkayEnabled { get => _okayEnabled; [MethodImpl(MethodImplOptions.NoInlining)] set => this.RaiseAndSetIfChanged(ref _okayEnabled, value); }

        public bool IsModal { [MethodImpl(MethodImplOptions.NoInlining)] set => _isModal = value; }

        public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> CancelCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _cancelCommand;
        }

        public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> OkayCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _okayCommand;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        async private void ActivateAsync(CompositeDisposable d)
        {
            await Task.Delay(100);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnCancel()
        {
            Result = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnOkay()
        { 
            Result = true;
        }

    }
}
