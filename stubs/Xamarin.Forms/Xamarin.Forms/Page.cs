// Stand-in for Xamarin.Forms.Page, ContentPage, TabbedPage and INavigation: pages with Title and Content, Appearing and
// Disappearing sent as a page is shown and left (for the pages of a NavigationPage or TabbedPage, by their container),
// and DisplayAlert/DisplayActionSheet, which write the alert to the console (no screen here) and keep it in the page's Alerts
// until one of its buttons is tapped (Alert.SendTapped stands for the user's tap), then answer with that button.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Forms
{
    public interface INavigation
    {
        IReadOnlyList<Page> NavigationStack { get; }
        Task PushAsync(Page page);
        Task PushAsync(Page page, bool animated);
        Task<Page> PopAsync();
        Task<Page> PopAsync(bool animated);
        Task PopToRootAsync();
        Task PopToRootAsync(bool animated);
    }

    /// <summary>An alert or action sheet a page shows until one of its buttons is tapped.</summary>
    public sealed class Alert
    {
        readonly TaskCompletionSource<string> _tapped = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);
        readonly List<Alert> _shown;

        internal Alert(List<Alert> shown, string title, string message, string[] buttons)
        {
            (_shown, Title, Message, Buttons) = (shown, title, message, buttons);
        }

        public string Title { get; }
        public string Message { get; }
        public IReadOnlyList<string> Buttons { get; }

        internal Task<string> Tapped => _tapped.Task;

        /// <summary>The user's tap on the button of that text: the alert closes and answers with it.</summary>
        public void SendTapped(string button)
        {
            if (!Buttons.Contains(button))
                throw new ArgumentException($"'{button}' is not a button of the alert", nameof(button));
            lock (_shown)
                _shown.Remove(this);
            _tapped.TrySetResult(button);
        }
    }

    public class Page : VisualElement
    {
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(Page), default(string));
        public static readonly BindableProperty PaddingProperty = BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(Page), default(Thickness));
        public static readonly BindableProperty IconImageSourceProperty = BindableProperty.Create(nameof(IconImageSource), typeof(ImageSource), typeof(Page), default(ImageSource));

        bool _hasAppeared;
        readonly List<Alert> _alerts = new List<Alert>();

        public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }
        public Thickness Padding { get => (Thickness)GetValue(PaddingProperty); set => SetValue(PaddingProperty, value); }
        public ImageSource IconImageSource { get => (ImageSource)GetValue(IconImageSourceProperty); set => SetValue(IconImageSourceProperty, value); }

        public event EventHandler Appearing;
        public event EventHandler Disappearing;

        // The page shown inside this one (a navigation or tabbed page's current page).
        internal virtual Page CurrentChildPage => null;

        internal bool HasAppeared => _hasAppeared;

        /// <summary>The alerts and action sheets the page shows, oldest first.</summary>
        public IReadOnlyList<Alert> Alerts
        {
            get
            {
                lock (_alerts)
                    return _alerts.ToArray();
            }
        }

        public Task DisplayAlert(string title, string message, string cancel)
        {
            return DisplayAlert(title, message, null, cancel);
        }

        public async Task<bool> DisplayAlert(string title, string message, string accept, string cancel)
        {
            if (string.IsNullOrEmpty(cancel))
                throw new ArgumentNullException(nameof(cancel));
            string tapped = await Show(title, message, accept, cancel);
            return accept != null && tapped == accept;
        }

        public Task<string> DisplayActionSheet(string title, string cancel, string destruction, params string[] buttons)
        {
            return Show(title, null, buttons.Append(destruction).Append(cancel).ToArray());
        }

        Task<string> Show(string title, string message, params string[] buttons)
        {
            var alert = new Alert(_alerts, title, message, buttons.Where(b => b != null).ToArray());
            Console.WriteLine($"[Alert] {title}: {message} [{string.Join("/", alert.Buttons)}]");
            lock (_alerts)
                _alerts.Add(alert);
            return alert.Tapped;
        }

        public void SendAppearing()
        {
            if (_hasAppeared)
                return;
            _hasAppeared = true;
            OnAppearing();
            Appearing?.Invoke(this, EventArgs.Empty);
            CurrentChildPage?.SendAppearing();
        }

        public void SendDisappearing()
        {
            if (!_hasAppeared)
                return;
            _hasAppeared = false;
            CurrentChildPage?.SendDisappearing();
            OnDisappearing();
            Disappearing?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnAppearing()
        {
        }

        protected virtual void OnDisappearing()
        {
        }
    }

    [ContentProperty("Content")]
    public class ContentPage : Page
    {
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(ContentPage), null,
            propertyChanged: (bindable, oldValue, newValue) =>
            {
                ((Element)bindable).RemoveLogicalChild((Element)oldValue);
                ((Element)bindable).AddLogicalChild((Element)newValue);
            });

        public View Content { get => (View)GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
    }

    [ContentProperty("Children")]
    public abstract class MultiPage<T> : Page where T : Page
    {
        T _current;

        protected MultiPage()
        {
            Children = new ElementCollection<T>(this, added: page =>
            {
                if (CurrentPage == null)
                    CurrentPage = page;
            }, removed: page =>
            {
                if (ReferenceEquals(CurrentPage, page))
                    CurrentPage = Children.Count > 0 ? Children[0] : null;
            });
        }

        public IList<T> Children { get; }

        public T CurrentPage
        {
            get => _current;
            set
            {
                if (ReferenceEquals(_current, value))
                    return;
                T old = _current;
                OnPropertyChanging();
                _current = value;
                if (HasAppeared)
                {
                    old?.SendDisappearing();
                    value?.SendAppearing();
                }
                OnPropertyChanged();
                CurrentPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler CurrentPageChanged;

        internal override Page CurrentChildPage => CurrentPage;
    }

    public class TabbedPage : MultiPage<Page>
    {
        public static readonly BindableProperty BarBackgroundColorProperty = BindableProperty.Create(nameof(BarBackgroundColor), typeof(Color), typeof(TabbedPage), Color.Default);
        public static readonly BindableProperty BarTextColorProperty = BindableProperty.Create(nameof(BarTextColor), typeof(Color), typeof(TabbedPage), Color.Default);
        public static readonly BindableProperty SelectedTabColorProperty = BindableProperty.Create(nameof(SelectedTabColor), typeof(Color), typeof(TabbedPage), Color.Default);
        public static readonly BindableProperty UnselectedTabColorProperty = BindableProperty.Create(nameof(UnselectedTabColor), typeof(Color), typeof(TabbedPage), Color.Default);

        public Color BarBackgroundColor { get => (Color)GetValue(BarBackgroundColorProperty); set => SetValue(BarBackgroundColorProperty, value); }
        public Color BarTextColor { get => (Color)GetValue(BarTextColorProperty); set => SetValue(BarTextColorProperty, value); }
        public Color SelectedTabColor { get => (Color)GetValue(SelectedTabColorProperty); set => SetValue(SelectedTabColorProperty, value); }
        public Color UnselectedTabColor { get => (Color)GetValue(UnselectedTabColorProperty); set => SetValue(UnselectedTabColorProperty, value); }
    }
}
