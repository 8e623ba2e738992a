// Stand-in for Xamarin.Forms.Application: the app object a platform head loads.
// Current (set when an Application is made, as Xamarin.Forms does), its MainPage (a child of the application) and
// Resources, and the start the platform sends (SendStart runs OnStart). No display here, so the platform's theme is light.
namespace Xamarin.Forms
{
    public class Application : Element
    {
        public static Application Current { get; set; }

        Page _mainPage;
        ResourceDictionary _resources;

        public Application()
        {
            Current = this;
        }

        public Page MainPage
        {
            get => _mainPage;
            set
            {
                if (ReferenceEquals(_mainPage, value))
                    return;
                OnPropertyChanging();
                RemoveLogicalChild(_mainPage);
                _mainPage = value;
                AddLogicalChild(value);
                OnPropertyChanged();
            }
        }

        public ResourceDictionary Resources
        {
            get => _resources ?? (_resources = new ResourceDictionary());
            set
            {
                OnPropertyChanging();
                _resources = value;
                OnPropertyChanged();
            }
        }

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void SendStart() => OnStart();

        protected virtual void OnStart()
        {
        }

        protected virtual void OnSleep()
        {
        }

        protected virtual void OnResume()
        {
        }
    }
}
