using System.Reactive.Linq;
using System.Threading.Tasks;
using ReactiveUI;
using BrireTo.SDK.LDDialogServiceStd.Interface;
using BrireTo.SDK.LDDialogServiceStd.ViewModels;

namespace BrireTo.SDK.LDDialogServiceStd.Core
{
    /// <summary>
    /// Hands dialogs to the host program's presenter; a dialog no host presents counts as closed without OK.
    /// </summary>
    public static class DialogService
    {
        /// <summary>The host shows the message with its buttons and answers the button chosen.</summary>
        public static Interaction<(MessageDialogViewModel Dialog, bool IsModal, object Owner, (LDMessageBoxResult Result, string Text)[] Buttons), LDMessageBoxResult> MessagePresenter { get; }
            = new Interaction<(MessageDialogViewModel, bool, object, (LDMessageBoxResult, string)[]), LDMessageBoxResult>();

        /// <summary>The host shows the dialog under the title and answers whether it was closed with OK.</summary>
        public static Interaction<(ICustomDialogViewModel Dialog, string TitleKey), bool?> DialogPresenter { get; }
            = new Interaction<(ICustomDialogViewModel, string), bool?>();

        public static async Task<LDMessageBoxResult> ShowMessage(MessageDialogViewModel dialog, bool isModal, object owner, params (LDMessageBoxResult Result, string Text)[] buttons)
        {
            try
            {
                return await MessagePresenter.Handle((dialog, isModal, owner, buttons));
            }
            catch (UnhandledInteractionException<(MessageDialogViewModel, bool, object, (LDMessageBoxResult, string)[]), LDMessageBoxResult>)
            {
                return LDMessageBoxResult.cancel;
            }
        }

        public static async Task<bool?> ShowDialog(ICustomDialogViewModel dialog, string titleKey)
        {
            try
            {
                return await DialogPresenter.Handle((dialog, titleKey));
            }
            catch (UnhandledInteractionException<(ICustomDialogViewModel, string), bool?>)
            {
                return null;
            }
        }
    }
}
