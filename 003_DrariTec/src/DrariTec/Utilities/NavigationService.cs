/*
 * Implements MvvmLight's INavigationService over a Xamarin.Forms NavigationPage. Configure maps
 * string keys to page types, NavigateTo builds the page for a key by reflection and pushes it, and
 * CurrentPageKey maps the top page's type back to its key. Initialize must supply the
 * NavigationPage before any navigation call or CurrentPageKey read. Push and pop tasks are not
 * awaited, so callers return before the transition finishes.
 */
using GalaSoft.MvvmLight.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace DrariTec.Utilities
{
    public class NavigationService : INavigationService
    {
        private readonly Dictionary<string, Type> _pagesByKey;
        private NavigationPage _navigation;

        /// <summary>
        /// Raised for every page popped from the navigation page, not only when it pops back to the
        /// root.
        /// </summary>
        public event EventHandler<NavigationEventArgs> PoppedToRoot;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GoHome() { _navigation.PopToRootAsync(); }

        public string CurrentPageKey
        {
            get
            {
                // If several keys map to the top page's type, the first dictionary entry wins; an
                // unmapped type gives null.
                var pageType = _navigation.Navigation.NavigationStack[_navigation.Navigation.NavigationStack.Count - 1].GetType();

                lock (_pagesByKey)
                {
                    return _pagesByKey.FirstOrDefault(entry => entry.Value == pageType).Key;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GoBack()
        {
            _navigation.PopAsync();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NavigateTo(string pageKey)
        {
            NavigateTo(pageKey, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NavigateTo(string pageKey, object parameter)
        {
            lock (_pagesByKey)
            {
                if (!_pagesByKey.ContainsKey(pageKey))
                {
                    throw new ArgumentException(string.Format("No such page: {0}. Did you forget to call NavigationService.Configure?", pageKey), "pageKey");
                }

                var type = _pagesByKey[pageKey];
                ConstructorInfo constructor = null;
                object[] parameters = null;

                // A null parameter selects the parameterless constructor. Otherwise the first
                // declared constructor with one parameter that accepts the value is used, for
                // example AddMeterPage(DevicePanelViewModel) when the device panel view model is
                // passed.
                if (parameter == null)
                {
                    constructor = type.GetTypeInfo().DeclaredConstructors.FirstOrDefault(c => !c.GetParameters().Any());

                    parameters = new object[]
                    {
                    };
                }
                else
                {
                    constructor = type.GetTypeInfo().DeclaredConstructors.FirstOrDefault(c =>
                    {
                        var p = c.GetParameters();
                        return p.Length == 1
                            && p[0].ParameterType.IsInstanceOfType(parameter);
                    });

                    parameters = new[] { parameter };
                }

                // Without a matching constructor, for example when a null parameter is passed for
                // a page that only takes one argument, InvalidOperationException is thrown.
                if (constructor == null)
                {
                    throw new InvalidOperationException(
                        "No suitable constructor found for page " + pageKey);
                }

                var page = constructor.Invoke(parameters) as Page;
                // The key becomes the page title; CurrentPageKey later finds the key from the page
                // type, not from this title.
                page.Title = pageKey;
                _navigation.PushAsync(page);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Configure(string pageKey, Type pageType)
        {
            lock (_pagesByKey)
            {
                if (_pagesByKey.ContainsKey(pageKey))
                {
                    // Configuring a key again replaces its page type.
                    _pagesByKey[pageKey] = pageType;
                }
                else
                {
                    _pagesByKey.Add(pageKey, pageType);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize(NavigationPage navigation)
        {
            _navigation = navigation;
            _navigation.Popped += _navigation_Popped;
        }

        void _navigation_Popped(object sender, NavigationEventArgs e)
        {
            PoppedToRoot?.Invoke(this, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NavigationService()
        {
            _pagesByKey = new Dictionary<string, Type>();
        }
    }
}
