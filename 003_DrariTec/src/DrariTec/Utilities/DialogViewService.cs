/*
 * Registers the app's dialog types with the dialog service that Xamarin's DependencyService
 * supplies, so that later ShowDialog calls can find them. The class derives from Page, but its
 * only member is a static method and it holds no state. InitializeDialogs needs an IDialogService
 * implementation registered with DependencyService before it runs, and it must run before any of
 * these dialogs is shown.
 */
using BrireTo.SDK.LDDialogService.Interface;
using BrireTo.SDK.VelveDor.Dialogs;
using BrireTo.SDK.VelveDor.Utilities;
using Xamarin.Forms;

namespace DrariTec.Utilities
{
    public class DialogViewService : Page
    {
        /// <summary>
        /// Each line fetches the service again. The first call pairs a view model with its dialog
        /// class, and every later call registers a single type.
        /// </summary>
        public static void InitializeDialogs()
        {
            // Setup Normal Dialogs
            // -----------------------------------
            DependencyService.Get<IDialogService>().Register<MessageBass8000DialogViewModel, BrireTo.SDK.LDDialogService.Dialogs.MessageBass8000Dialog>();
            DependencyService.Get<IDialogService>().Register<MessageBox>();
            DependencyService.Get<IDialogService>().Register<AddMeterDialog>();
            DependencyService.Get<IDialogService>().Register<AssignLocationDialog>();
            DependencyService.Get<IDialogService>().Register<DuplicateMeterDialog>();
            DependencyService.Get<IDialogService>().Register<MeterMeasureTimeDialog>();
            DependencyService.Get<IDialogService>().Register<NoMeterDialog>();
            DependencyService.Get<IDialogService>().Register<EasterEggDialog>();
            DependencyService.Get<IDialogService>().Register<CustomizationSplashDialog>();
            DependencyService.Get<IDialogService>().Register<AboutHelperDialog>();

            // Setup Instrument Specific Dialogs
            // -----------------------------------
            DependencyService.Get<IDialogService>().Register<DlTwoTalkingMetersDialogViewModel>();

            // Setup M710 Specific Dialogs
            // -----------------------------------
            DependencyService.Get<IDialogService>().Register<DlOddEvenDialogViewModel>();

            // Setup M831C Dialogs
            // -----------------------------------
            DependencyService.Get<IDialogService>().Register<DlM831CInProgressDialogViewModel>();
        }
    }
}
