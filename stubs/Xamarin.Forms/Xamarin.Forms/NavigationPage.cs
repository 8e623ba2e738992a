// Stand-in for Xamarin.Forms.NavigationPage: a stack of pages (the root first). PushAsync, PopAsync and PopToRootAsync
// change the stack at once (no animation), raise Pushed, Popped and PoppedToRoot, and, while the navigation page is shown,
// send Disappearing to the page left and Appearing to the page shown.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Forms
{
    public class NavigationEventArgs : EventArgs
    {
        public NavigationEventArgs(Page page)
        {
            Page = page ?? throw new ArgumentNullException(nameof(page));
        }

        public Page Page { get; }
    }

    public class PoppedToRootEventArgs : NavigationEventArgs
    {
        public PoppedToRootEventArgs(Page page, IEnumerable<Page> poppedPages) : base(page)
        {
            PoppedPages = poppedPages ?? throw new ArgumentNullException(nameof(poppedPages));
        }

        public IEnumerable<Page> PoppedPages { get; }
    }

    public class NavigationPage : Page
    {
        sealed class NavigationImpl : INavigation
        {
            readonly NavigationPage _owner;

            public NavigationImpl(NavigationPage owner)
            {
                _owner = owner;
            }

            public IReadOnlyList<Page> NavigationStack => _owner.Stack();
            public Task PushAsync(Page page) => _owner.PushAsync(page);
            public Task PushAsync(Page page, bool animated) => _owner.PushAsync(page, animated);
            public Task<Page> PopAsync() => _owner.PopAsync();
            public Task<Page> PopAsync(bool animated) => _owner.PopAsync(animated);
            public Task PopToRootAsync() => _owner.PopToRootAsync();
            public Task PopToRootAsync(bool animated) => _owner.PopToRootAsync(animated);
        }

        public static readonly BindableProperty BarBackgroundColorProperty = BindableProperty.Create(nameof(BarBackgroundColor), typeof(Color), typeof(NavigationPage), Color.Default);
        public static readonly BindableProperty BarTextColorProperty = BindableProperty.Create(nameof(BarTextColor), typeof(Color), typeof(NavigationPage), Color.Default);
        public static readonly BindableProperty HasNavigationBarProperty = BindableProperty.CreateAttached("HasNavigationBar", typeof(bool), typeof(Page), true);
        public static readonly BindableProperty HasBackButtonProperty = BindableProperty.CreateAttached("HasBackButton", typeof(bool), typeof(NavigationPage), true);

        readonly List<Page> _stack = new List<Page>();
        readonly NavigationImpl _navigation;

        public NavigationPage()
        {
            _navigation = new NavigationImpl(this);
        }

        public NavigationPage(Page root) : this()
        {
            if (root == null)
                throw new ArgumentNullException(nameof(root));
            _stack.Add(root);
            AddLogicalChild(root);
        }

        public Color BarBackgroundColor { get => (Color)GetValue(BarBackgroundColorProperty); set => SetValue(BarBackgroundColorProperty, value); }
        public Color BarTextColor { get => (Color)GetValue(BarTextColorProperty); set => SetValue(BarTextColorProperty, value); }

        public Page RootPage => Stack().FirstOrDefault();
        public Page CurrentPage => Stack().LastOrDefault();

        public override INavigation Navigation => _navigation;

        public event EventHandler<NavigationEventArgs> Pushed;
        public event EventHandler<NavigationEventArgs> Popped;
        public event EventHandler<NavigationEventArgs> PoppedToRoot;

        internal override Page CurrentChildPage => CurrentPage;

        public static bool GetHasNavigationBar(BindableObject page) => (bool)page.GetValue(HasNavigationBarProperty);
        public static void SetHasNavigationBar(BindableObject page, bool value) => page.SetValue(HasNavigationBarProperty, value);
        public static bool GetHasBackButton(Page page) => (bool)page.GetValue(HasBackButtonProperty);
        public static void SetHasBackButton(Page page, bool value) => page.SetValue(HasBackButtonProperty, value);

        public Task PushAsync(Page page) => PushAsync(page, true);

        public Task PushAsync(Page page, bool animated)
        {
            if (page == null)
                throw new ArgumentNullException(nameof(page));
            Page previous;
            lock (_stack)
            {
                if (_stack.Contains(page))
                    throw new InvalidOperationException("Page must not already have a parent.");
                previous = _stack.LastOrDefault();
                _stack.Add(page);
            }
            AddLogicalChild(page);
            OnPropertyChanged(nameof(CurrentPage));
            if (HasAppeared)
            {
                previous?.SendDisappearing();
                page.SendAppearing();
            }
            Pushed?.Invoke(this, new NavigationEventArgs(page));
            return Task.CompletedTask;
        }

        public Task<Page> PopAsync() => PopAsync(true);

        public Task<Page> PopAsync(bool animated)
        {
            Page popped;
            Page current;
            lock (_stack)
            {
                if (_stack.Count <= 1)
                    return Task.FromResult<Page>(null);
                popped = _stack[_stack.Count - 1];
                _stack.RemoveAt(_stack.Count - 1);
                current = _stack[_stack.Count - 1];
            }
            if (HasAppeared)
            {
                popped.SendDisappearing();
                current.SendAppearing();
            }
            RemoveLogicalChild(popped);
            OnPropertyChanged(nameof(CurrentPage));
            Popped?.Invoke(this, new NavigationEventArgs(popped));
            return Task.FromResult(popped);
        }

        public Task PopToRootAsync() => PopToRootAsync(true);

        public Task PopToRootAsync(bool animated)
        {
            List<Page> popped;
            Page root;
            lock (_stack)
            {
                if (_stack.Count <= 1)
                    return Task.CompletedTask;
                root = _stack[0];
                popped = _stack.Skip(1).ToList();
                _stack.RemoveRange(1, _stack.Count - 1);
            }
            if (HasAppeared)
            {
                popped[popped.Count - 1].SendDisappearing();
                root.SendAppearing();
            }
            foreach (Page page in popped)
                RemoveLogicalChild(page);
            OnPropertyChanged(nameof(CurrentPage));
            PoppedToRoot?.Invoke(this, new PoppedToRootEventArgs(root, popped));
            return Task.CompletedTask;
        }

        IReadOnlyList<Page> Stack()
        {
            lock (_stack)
                return _stack.ToList();
        }
    }
}
