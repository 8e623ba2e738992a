// Stand-in for Syncfusion.ListView.XForms.SfListView (a paid control): its properties are bindable properties that
// store their values and raise PropertyChanged; SelectedItem and SelectedItems follow each other as the selection mode
// says; a tap, a swipe or a drag that the (absent) renderer reports through SendItemTapped, SendSwipe and
// SendItemDragging updates the selection and raises ItemTapped, SwipeStarted/SwipeEnded and ItemDragging (a dropped item
// moves in the items source). No rendering.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Xamarin.Forms;

namespace Syncfusion.ListView.XForms
{
    public class SfListView : View
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(SfListView));

        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(SfListView));

        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(SfListView), null, BindingMode.TwoWay, propertyChanged: OnSelectedItemChanged);

        public static readonly BindableProperty SelectionModeProperty =
            BindableProperty.Create(nameof(SelectionMode), typeof(SelectionMode), typeof(SfListView), SelectionMode.Single);

        public static readonly BindableProperty DragStartModeProperty =
            BindableProperty.Create(nameof(DragStartMode), typeof(DragStartMode), typeof(SfListView), DragStartMode.Default);

        public static readonly BindableProperty ItemOffsetProperty =
            BindableProperty.Create(nameof(ItemOffset), typeof(double), typeof(SfListView), 0.0);

        public static readonly BindableProperty ItemSpacingProperty =
            BindableProperty.Create(nameof(ItemSpacing), typeof(Thickness), typeof(SfListView), new Thickness(0));

        public static readonly BindableProperty AllowSwipeProperty =
            BindableProperty.Create(nameof(AllowSwipe), typeof(bool), typeof(SfListView), false);

        public static readonly BindableProperty LeftSwipeTemplateProperty =
            BindableProperty.Create(nameof(LeftSwipeTemplate), typeof(DataTemplate), typeof(SfListView));

        public static readonly BindableProperty RightSwipeTemplateProperty =
            BindableProperty.Create(nameof(RightSwipeTemplate), typeof(DataTemplate), typeof(SfListView));

        bool _syncingSelection;

        public SfListView()
        {
            SelectedItems = new ObservableCollection<object>();
            SelectedItems.CollectionChanged += OnSelectedItemsChanged;
        }

        public event EventHandler<ItemTappedEventArgs> ItemTapped;

        public event EventHandler<SwipeStartedEventArgs> SwipeStarted;

        public event EventHandler<SwipeEndedEventArgs> SwipeEnded;

        public event EventHandler<ItemDraggingEventArgs> ItemDragging;

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public ObservableCollection<object> SelectedItems { get; }

        public SelectionMode SelectionMode
        {
            get => (SelectionMode)GetValue(SelectionModeProperty);
            set => SetValue(SelectionModeProperty, value);
        }

        public DragStartMode DragStartMode
        {
            get => (DragStartMode)GetValue(DragStartModeProperty);
            set => SetValue(DragStartModeProperty, value);
        }

        // The drag indicators show while items are dragged at a touch (DragStartMode.Default) rather than after a hold.
        public bool DragIndicatorIsVisible => DragStartMode == DragStartMode.Default;

        public double ItemOffset
        {
            get => (double)GetValue(ItemOffsetProperty);
            set => SetValue(ItemOffsetProperty, value);
        }

        public Thickness ItemSpacing
        {
            get => (Thickness)GetValue(ItemSpacingProperty);
            set => SetValue(ItemSpacingProperty, value);
        }

        public bool AllowSwipe
        {
            get => (bool)GetValue(AllowSwipeProperty);
            set => SetValue(AllowSwipeProperty, value);
        }

        public DataTemplate LeftSwipeTemplate
        {
            get => (DataTemplate)GetValue(LeftSwipeTemplateProperty);
            set => SetValue(LeftSwipeTemplateProperty, value);
        }

        public DataTemplate RightSwipeTemplate
        {
            get => (DataTemplate)GetValue(RightSwipeTemplateProperty);
            set => SetValue(RightSwipeTemplateProperty, value);
        }

        // A tap on an item: selects it (Single), or adds or removes it (Multiple), then raises ItemTapped.
        public void SendItemTapped(object itemData)
        {
            if (SelectionMode == SelectionMode.Single)
                SelectedItem = itemData;
            else if (SelectionMode == SelectionMode.Multiple && !SelectedItems.Remove(itemData))
            {
                SelectedItems.Add(itemData);
                SelectedItem = itemData;
            }
            ItemTapped?.Invoke(this, new ItemTappedEventArgs(itemData));
        }

        // A swipe of an item by offset in direction, when swiping is allowed.
        public void SendSwipe(object itemData, SwipeDirection direction, double offset)
        {
            if (!AllowSwipe)
                return;
            int itemIndex = ItemsSource == null ? -1 : ItemsSource.Cast<object>().ToList().IndexOf(itemData);
            SwipeStarted?.Invoke(this, new SwipeStartedEventArgs(itemData, itemIndex));
            SwipeEnded?.Invoke(this, new SwipeEndedEventArgs(itemData, itemIndex, direction, offset));
        }

        // A step of dragging an item; dropped at newIndex, the item moves there in the items source (when it is a list).
        public void SendItemDragging(object itemData, DragAction action, int newIndex = -1)
        {
            int oldIndex = ItemsSource == null ? -1 : ItemsSource.Cast<object>().ToList().IndexOf(itemData);
            ItemDragging?.Invoke(this, new ItemDraggingEventArgs(itemData, action, newIndex));
            if (action == DragAction.Drop && oldIndex >= 0 && ItemsSource is IList items)
            {
                items.RemoveAt(oldIndex);
                items.Insert(newIndex, itemData);
            }
        }

        static void OnSelectedItemChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var listView = (SfListView)bindable;
            if (listView._syncingSelection)
                return;
            listView._syncingSelection = true;
            if (newValue == null || listView.SelectionMode != SelectionMode.Multiple)
                listView.SelectedItems.Clear();
            if (newValue != null && !listView.SelectedItems.Contains(newValue))
                listView.SelectedItems.Add(newValue);
            listView._syncingSelection = false;
        }

        void OnSelectedItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (_syncingSelection)
                return;
            _syncingSelection = true;
            if (SelectedItem == null || !SelectedItems.Contains(SelectedItem))
                SelectedItem = SelectedItems.LastOrDefault();
            _syncingSelection = false;
        }
    }
}
