using System;

namespace BrireTo.SDK.LDDialogService.Interface
{
    /// <summary>
    /// The app's dialog service (through DependencyService): shows a dialog by the name of its view model.
    /// </summary>
    public interface IDialogService
    {
        /// <summary>
        /// Shows the dialog of the view model named; once it is closed, the callback gets its result (null when it was not answered).
        /// </summary>
        void ShowDialog(string viewModelName, bool isModal, Action<bool?> callback);
    }
}
