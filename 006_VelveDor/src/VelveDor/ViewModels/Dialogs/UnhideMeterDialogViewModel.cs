using System;
using BrireTo.SDK.LorvaDex.MVVM;
using ReactiveUI;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Reactive.Disposables;
using BrireTo.SDK.LDDialogServiceStd.Interface;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Core;

namespace       BrireTo.SDK.VelveDor.ViewModels.Dialogs
{
    
    public partial class UnhideMeterDialogViewModel   : ReactiveObservableBase, ICustomDialogViewModel
    {
        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UnhideMeterDialogViewModel()
        {
            _initialization = Task.Run(() => { Init(); });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UnhideMeterDialogViewModel(IEnumerable<KnownMeterEntry> items)
        {
            _selectedItems = new List<KnownMeterEntry>();
            HiddenMetersLocal = new ObservableCollection<KnownMeterEntry>(items);
        }

        #endregion Constructors

        public virtual Task         Initialization { [MethodImpl(MethodImplOptions.NoInlining)] get => _initialization; }

        #region Declarations
        
        readonly Task           _initialization;
        string                  _meterName;
        string                  _serialNumber;
        string                  _model;
        ObservableCollection<KnownMeterEntry> _hiddenMetersLocal;
        bool?                   _result;
        bool                    _isModal;
        string                  _title;
        string                  _message;
        List<KnownMeterEntry>   _selectedItems;
        bool                    _forgetMeter;

        #endregion Declarations

        #region Properties

        public string MeterName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _meterName, value);
        }

        public string SerialNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _serialNumber, value);
        }

        public string Model
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _model, value);
        }

        public ObservableCollection<KnownMeterEntry>    HiddenMetersLocal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _hiddenMetersLocal, value);
        }

        public bool?            Result
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _result, value);
        }

        public bool             IsModal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _isModal, value);
        }

        public string           Title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _title, value);
        }

        public string           Message
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _message, value);
        }

        public List<KnownMeterEntry> SelectedItems
        {
            get => _selectedItems;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _selectedItems, value);
        }

        public bool             ForgetMeter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _forgetMeter, value);
        }

        #endregion Properties

        #region Command Methods
        #region IDisposable and Disposable

        CompositeDisposable     _disposables;
        int                     _activatedCount;
        bool                    _isDisposed;

        public bool         IsDisposed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => RaiseAndSetIfChanged(ref _isDisposed, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing) { }

        #endregion IDisposable and Disposable
        #endregion Command Methods
    }
}
