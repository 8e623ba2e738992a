/*
 * A page that shows an M831C meter view model, which it sets as its binding context.
 * ProcessMessage writes a line to the console for a "HandleScriptRun" message and ignores every
 * other message.
 */
using BrireTo.SDK.LorvaDex.Utilities;

namespace DrariTec.Views
{
    using System;

    using BrireTo.SDK.LorvaDex.Interface;
    using BrireTo.SDK.LorvaDex.Utilities;
    using BrireTo.SDK.VelveDor.ViewModels;

    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SoundAdvisorPage : ContentPage
    {       
      
        public SoundAdvisorPage(M831CMeterViewModel device)
        {
            InitializeComponent();

            BindingContext = device;
        }

       
        private void ProcessMessage(MessagePayload notificationMessage)
        {
            switch (notificationMessage.Message)
            {
                case "HandleScriptRun":
                    Console.WriteLine("SoundAdvisorPage: HandleScriptRun");
                    break;
            }

        }
    }
}
