using System;
using System.Linq;
using System.Threading.Tasks;
using BrireTo.SDK.LDDialogService.Interface;
using BrireTo.SDK.LDDialogServiceStd.Core;
using BrireTo.SDK.LDDialogServiceStd.Interface;
using BrireTo.SDK.LDDialogServiceStd.ViewModels;
using Xamarin.Forms;

namespace DrariTec.Services
{
    /// <summary>
    /// The app's dialogs: the host of DialogService's messages, each shown on the app's current page and answered with the
    /// button tapped, and the dialog service the pages get through DependencyService.
    /// </summary>
    public class DialogServiceMobile : IDialogService
    {
        static DialogServiceMobile()
        {
            DialogService.MessageInteraction.RegisterHandler(async context => context.SetOutput(await Device.InvokeOnMainThreadAsync(() => ShowMessage(context.Input))));
        }

        /// <summary>
        /// Shows the message on the app's current page: an alert with its one or two buttons, else an action sheet; returns the button tapped
        /// </summary>
        static async Task<LDMessageBoxResult> ShowMessage(MessageDialogViewModel message)
        {
            var page = ((NavigationPage)Application.Current.MainPage).CurrentPage;
            var buttons = message.Buttons;
            switch (buttons.Count)
            {
                case 1:
                    await page.DisplayAlert(message.Title, message.Message, buttons[0].Text);
                    return buttons[0].Result;
                case 2:
                    return buttons[await page.DisplayAlert(message.Title, message.Message, buttons[0].Text, buttons[1].Text) ? 0 : 1].Result;
                default:
                    var tapped = await page.DisplayActionSheet($"{message.Title}\n{message.Message}", null, null, buttons.Select(b => b.Text).ToArray());
                    if (tapped == null)
                        return LDMessageBoxResult.cancel;
                    return buttons.First(b => b.Text == tapped).Result;
            }
        }

        /// <summary>
        /// Shows the dialog of the view model of that name through DialogService; the callback gets its result (null for a name the app does not hold)
        /// </summary>
        public async void ShowDialog(string viewModelName, bool isModal, Action<bool?> callback)
        {
            var type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(viewModelName)).FirstOrDefault(t => t != null);
            callback(type == null ? null : await DialogService.ShowDialog((ICustomDialogViewModel)Activator.CreateInstance(type), type.Name));
        }
    }
}
