/*
 * Builds the application's object graph and its root page. The constructor first gives every keyed
 * resource class the same resource manager, then creates the shared services, registers them in
 * SimpleIoc, and resolves MainPageViewModel to build the root NavigationPage. Navigation keys and
 * the view model locator are set up inside a SpartaDispatcher callback, which ends by calling
 * MainPageViewModel.Initialize, so page keys are configured before the view model starts
 * connecting meters. The static root page and the registration guard let the constructor run again
 * without building a second page or registering the same types twice.
 */
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;
using BrireTo.Models;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Logging;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.BraviRa.Interface;
using BrireTo.SDK.BraviRa.Monitors;
using BrireTo.SDK.BraviRa.Utilities;
using BrireTo.SDK.LDDialogServiceStd;
using BrireTo.SDK.LDDialogService.Interface;
using BrireTo.SDK.ObviRa.Interface;
using BrireTo.SDK.ObviRa.Models;
using BrireTo.SDK.ObviRa.Utilities;
using BrireTo.SDK.VelveDor.Interface;
using BrireTo.SDK.VelveDor.Utilities;
using BrireTo.SDK.VelveDor.ViewModels;
using BrireTo.SDK.VelveDor.ViewModels.Dispatchers;
using DrariTec.Services;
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

            // Each keyed resource class gets the same resource manager before any service, view
            // model or page below is created.
            KeyedResourceProvider.SetResources(ResourceProxy.ResourceManager);
            KeyedResourcesModel.SetResources(ResourceProxy.ResourceManager);
            KeyedResourcesTransport.SetResources(ResourceProxy.ResourceManager);
            KeyedResourceDownloader.SetResources(ResourceProxy.ResourceManager);
            KeyedResourceRecycleBin.SetResources(ResourceProxy.ResourceManager);
            KeyedResourcesCommand.SetResources(ResourceProxy.ResourceManager);
            KeyedResourceConnection.SetResources(ResourceProxy.ResourceManager);
            KeyedResourceCommon.SetResources(ResourceProxy.ResourceManager);

            KnownMeterReader reader = new KnownMeterReader();
            NavigationService nav = new NavigationService();
            RecycleBinMobile bin = new RecycleBinMobile();
            PersistenceManagerMobile options = new PersistenceManagerMobile();

            // where the meters are looked for: the app's options, when set, point discovery at them
            NetworkStatusInfo.BroadcastAddress = options.BroadcastAddress ?? NetworkStatusInfo.BroadcastAddress;
            UdpMonitor.UDP_PORT = options.DiscoveryPort ?? UdpMonitor.UDP_PORT;

            // Registration is guarded on KnownMeterReader alone, so all eleven registrations
            // happen together on the first construction and none on later ones; the instances
            // created just above are registered only the first time.
            if (!SimpleIoc.Default.IsRegistered<KnownMeterReader>())
            {
                SimpleIoc.Default.Register(() => reader);
                SimpleIoc.Default.Register<INavigationService>(() => nav);
                SimpleIoc.Default.Register<IRecycleBin>(() => bin);
                SimpleIoc.Default.Register<IPersistenceManager>(() => options);
                // DrariTecConnectionService is registered by type, and IConnectionService resolves
                // to its default instance, so both keys give the same object; MainPageViewModel's
                // constructor needs that concrete class.
                SimpleIoc.Default.Register<DrariTecConnectionService>();
                SimpleIoc.Default.Register<IConnectionService>(() => SimpleIoc.Default.GetInstance<DrariTecConnectionService>());
                SimpleIoc.Default.Register<IModelFactory, MobileModelFactory>();
                SimpleIoc.Default.Register<IAutomatedDownloadManager, AutomatedDownloadManager>();
                SimpleIoc.Default.Register<IOwnMeterCollection>(() => new KnownMeterCollection(SimpleIoc.Default));
                // DevicePanelViewModel and MainPageViewModel are built by factories that receive
                // the container itself, so they resolve their own dependencies when first
                // requested.
                SimpleIoc.Default.Register<DevicePanelViewModel>(() => new DevicePanelViewModelMobile(SimpleIoc.Default));
                SimpleIoc.Default.Register(() => new MainPageViewModel(SimpleIoc.Default));
            }
            DependencyService.RegisterSingleton<IDialogService>(new DialogServiceMobile());

            if (_navPage == null)
            {
                // Resolving MainPageViewModel here runs its constructor, which activates the
                // connection service and subscribes to NavigationService.PoppedToRoot; that works
                // before nav.Initialize because subscribing needs no NavigationPage.
                _navPage = new NavigationPage(new MainPage(SimpleIoc.Default.GetInstance<MainPageViewModel>()));
            }

            SpartaDispatcher.BeginInvoke(() =>
            {
                // ViewModelLocator.Init runs only while HasInit is false; each of its two
                // factories opens a FileTransport on FileTransport.MobileDeviceFile, one building
                // a MobileDeviceFactory and the other a FileManagerModel with
                // update_opener_if_target_is_open_file turned off.
                if (ViewModelLocator.HasInit == false)
                    ViewModelLocator.Init(attempter: () => {
                        FileTransport transport = new FileTransport(FileTransport.MobileDeviceFile);

                        return new MobileDeviceFactory(transport);
                    },
                    refresher: () => {
                        FileTransport transport = new FileTransport(FileTransport.MobileDeviceFile);

                        return new FileManagerModel(transport, update_opener_if_target_is_open_file: false);
                    });

                // The navigation page must be attached and every key configured before
                // MainPageViewModel.Initialize, because NavigateTo throws ArgumentException for a
                // key not yet configured.
                nav.Initialize(_navPage);
                nav.Configure("MainPage", typeof(MainPage));
                nav.Configure(SpartanPageLocator.DosimeterPage, typeof(DosimeterPage));
                nav.Configure(SpartanPageLocator.AddMeterPage, typeof(AddMeterPage));
                nav.Configure(SpartanPageLocator.DosimeterFilePage, typeof(DosimeterFilePage));
                nav.Configure(SpartanPageLocator.HVMPage, typeof(HVMPage));
                nav.Configure(SpartanPageLocator.Model831APage, typeof(Model831APage));
                nav.Configure(SpartanPageLocator.SoundAdvisorPage, typeof(SoundAdvisorPage));
                nav.Configure(SpartanPageLocator.SettingsPage, typeof(SettingsPage));

                SimpleIoc.Default.GetInstance<MainPageViewModel>().Initialize();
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
