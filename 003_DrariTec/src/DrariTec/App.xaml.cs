using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;
using BrireTo.Models;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Logging;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.BraviRa.Interface;
using BrireTo.SDK.BraviRa.Utilities;
using BrireTo.SDK.LDDialogServiceStd;
using BrireTo.SDK.ObviRa.Models;
using BrireTo.SDK.ObviRa.Utilities;
using BrireTo.SDK.VelveDor.ViewModels;
using BrireTo.SDK.VelveDor.ViewModels.Dispatchers;
using DrariTec.Utilities;
using DrariTec.ViewModels;
using DrariTec.Connection;
using DrariTec.Views;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using BrireTo.SDK.MimeMex;

namespace DrariTec
{
    public partial class App : Application
    {
        private static NavigationPage _navPage;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public App()
        {
            InitializeComponent();

            KeyedResourceProvider.SetResources(ResourceProxy.ResourceManager);
            KeyedResourcesModel.SetResources(ResourceProxy.ResourceManager);
            KeyedResourcesTransport.SetResources(ResourceProxy.ResourceManager);
            KeyedResourceDownloader.SetResources(ResourceProxy.ResourceManager);
            KeyedResourceRecycleBin.SetResources(ResourceProxy.ResourceManager);
            KeyedResourcesCommand.SetResources(ResourceProxy.ResourceManager);
            KeyedResourceConnection.SetResources(ResourceProxy.ResourceManager);
            KeyedResourceCommon.SetResources(ResourceProxy.ResourceManager);

            if (_navPage == null)
            {
                _navPage = new NavigationPage(new MainPage(new MainPageViewModel(SimpleIoc.Default)));
            }

            KnownMeterReader reader = new KnownMeterReader();
            NavigationService nav = new NavigationService();
            RecycleBinMobile bin = new RecycleBinMobile();

            SpartaDispatcher.BeginInvoke(() =>
            {
                if (ViewModelLocator.HasInit == false)
                    ViewModelLocator.Init(attempter: () => {
                        FileTransport transport = new FileTransport(FileTransport.MobileDeviceFile);

                        return new MobileDeviceFactory(transport);
                    },
                    refresher: () => {
                        FileTransport transport = new FileTransport(FileTransport.MobileDeviceFile);

                        return new FileManagerModel(transport, update_opener_if_target_is_open_file: false);
                    });

                nav.Initialize(_navPage);
                nav.Configure("MainPage", typeof(MainPage));

                SimpleIoc.Default.Register(() => reader);
                SimpleIoc.Default.Register<INavigationService>(() => (INavigationService)nav);
                SimpleIoc.Default.Register<IRecycleBin>(() => (IRecycleBin)bin);
            }, 0);

            MainPage = _navPage;
        }

        protected override void OnStart()
        {
            // Handle when your app starts
        }

        protected override void OnSleep()
        {
            // Handle when your app sleeps
        }

        protected override void OnResume()
        {
            // Handle when your app resumes
        }
    }
}
