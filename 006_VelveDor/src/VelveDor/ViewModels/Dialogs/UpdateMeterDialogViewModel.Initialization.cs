using System;
using System.IO;
using System.Reactive;
using System.Runtime.CompilerServices;
using ReactiveUI;

namespace BrireTo.SDK.VelveDor.ViewModels.Dialogs
{
    public partial class UpdateMeterDialogViewModel
    {
        private Interaction<Unit, bool> _confirmUpdateMeter;

        /// <summary>Asks whether to update the meter with the chosen file: the answer is the dialog's Result.</summary>
        public Interaction<Unit, bool> ConfirmUpdateMeter { [MethodImpl(MethodImplOptions.NoInlining)] get => _confirmUpdateMeter; }

        /// <summary>Makes the confirmations; the meter can be updated once a valid update file is chosen.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _Init()
        {
            _confirmUpdateMeter = new Interaction<Unit, bool>();
            _confirmUpdateDirection = new Interaction<string, bool>();
            _confirmUpdateStopsMeter = new Interaction<string, bool>();
            _confirmUpdateDfuMeter = new Interaction<string, bool>();
            this.WhenAnyValue(x => x.UpdateFilePath).Subscribe(path => ValidUpdateFile = File.Exists(path));
            CanUpdateMeter = this.WhenAnyValue(x => x.ValidUpdateFile, x => x.InvalidDirection, (valid, invalid) => valid && !invalid);
        }

        /// <summary>Starts over: nothing checked, no result; with validate, the last update file is offered again.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void _Reset(bool validate)
        {
            IsFirmwareChecked = IsOptionsChecked = IsIntEtChecked = IsUpdateAllChecked = false;
            UpdateSuccess = false;
            Result = null;
            if (validate)
                UpdateFilePath = _lastUpdateFilePath;
        }
    }
}
