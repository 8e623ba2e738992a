using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reactive;
using System.Runtime.CompilerServices;
using ReactiveUI;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LDDialogServiceStd.ViewModels;

namespace BrireTo.SDK.VelveDor.ViewModels.Dialogs
{
    public partial class UnhideMeterDialogViewModel
    {
        ReactiveCommand<Unit, Unit> _okayCommand;
        ReactiveCommand<Unit, Unit> _cancelCommand;

        /// <summary>Unhides the meters in SelectedItems; with none selected it only says to pick one.</summary>
        public ReactiveCommand<Unit, Unit> OkayCommand { [MethodImpl(MethodImplOptions.NoInlining)] get => _okayCommand ?? (_okayCommand = ReactiveCommand.Create(OnOkay)); }

        /// <summary>Closes the dialog, unhiding nothing.</summary>
        public ReactiveCommand<Unit, Unit> CancelCommand { [MethodImpl(MethodImplOptions.NoInlining)] get => _cancelCommand ?? (_cancelCommand = ReactiveCommand.Create(() => { Result = false; })); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Init()
        {
            SelectedItems = _selectedItems ?? new List<KnownMeterEntry>();
            HiddenMetersLocal = _hiddenMetersLocal ?? new ObservableCollection<KnownMeterEntry>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnOkay()
        {
            if (_selectedItems == null || _selectedItems.Count == 0)
            {
                Message = MessageDialogViewModel.Translate("GIDS_unhideMeterListTooltip");
                return;
            }

            Result = true;
        }
    }
}
