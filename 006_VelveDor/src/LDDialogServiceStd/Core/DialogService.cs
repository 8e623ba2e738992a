using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using ReactiveUI;
using BrireTo.SDK.LDDialogServiceStd.Interface;
using BrireTo.SDK.LDDialogServiceStd.ViewModels;

namespace BrireTo.SDK.LDDialogServiceStd.Core
{
    /// <summary>
    /// Shows dialogs through the host program: the host registers a handler on the interactions below,
    /// presents the dialog and answers when it is closed. A dialog no host handles counts as closed without OK.
    /// </summary>
    public static class DialogService
    {
        /// <summary>A message dialog to present; the answer is the button it was closed with.</summary>
        public static Interaction<MessageDialogViewModel, LDMessageBoxResult> MessageInteraction { get; } = new Interaction<MessageDialogViewModel, LDMessageBoxResult>();

        /// <summary>A custom dialog and its title to present; answered when the dialog is closed (its Result holds how).</summary>
        public static Interaction<(ICustomDialogViewModel Dialog, string Title), Unit> DialogInteraction { get; } = new Interaction<(ICustomDialogViewModel Dialog, string Title), Unit>();

        /// <summary>A file dialog to present; the answer is true when a file was chosen.</summary>
        public static Interaction<OpenFileDialogViewModel, bool?> OpenFileInteraction { get; } = new Interaction<OpenFileDialogViewModel, bool?>();

        /// <summary>Shows a message; without buttons it offers OK and Cancel. Returns the button it was closed with (cancel when no host shows it).</summary>
        public static async Task<LDMessageBoxResult> ShowMessage(MessageDialogViewModel dialog, bool isModal, LDMessageBoxImage? image, params (LDMessageBoxResult Result, string Text)[] buttons)
        {
            dialog.IsModal = isModal;
            dialog.Image = image;
            dialog.Buttons = buttons.Length > 0
                ? buttons
                : new[] { (LDMessageBoxResult.ok, dialog.TranslateOrDefault("OK", null)), (LDMessageBoxResult.cancel, dialog.TranslateOrDefault("Cancel", null)) };
            try
            {
                return await MessageInteraction.Handle(dialog);
            }
            catch (UnhandledInteractionException<MessageDialogViewModel, LDMessageBoxResult>)
            {
                return LDMessageBoxResult.cancel;
            }
        }

        /// <summary>Shows a custom dialog titled by the text of titleKey; returns its Result once closed (null when no host shows it).</summary>
        public static async Task<bool?> ShowDialog(ICustomDialogViewModel dialog, string titleKey)
        {
            try
            {
                await DialogInteraction.Handle((dialog, MessageDialogViewModel.Translate(titleKey)));
            }
            catch (UnhandledInteractionException<(ICustomDialogViewModel Dialog, string Title), Unit>)
            {
                return null;
            }
            return dialog.Result;
        }
    }
}
