using System.Runtime.CompilerServices;
using ReactiveUI;

namespace BrireTo.SDK.VelveDor.ViewModels.Dialogs
{
    public partial class UpdateLegacySlmDialogViewModel
    {
        /// <summary>Makes the commands: OK only once the warning is checked.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Init()
        {
            _okayCommand = ReactiveCommand.Create(() => { Result = true; _requestClose?.Invoke(); }, OkayEnabled);
            _cancelCommand = ReactiveCommand.Create(() => { Result = false; _requestClose?.Invoke(); });
            _closeCommand = ReactiveCommand.Create(() => { _requestClose?.Invoke(); });
        }
    }
}
