// Stand-in for Xamarin.Forms.ListView, CollectionView, Cell, ViewCell, TextCell, DataTemplate and DataTemplateSelector:
// lists keep their items, template and selection (no rows are drawn); a DataTemplate makes its content anew on each
// CreateContent; a selector picks the template for an item.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Xamarin.Forms
{
    public class ItemTappedEventArgs : EventArgs
    {
        public ItemTappedEventArgs(object group, object item, int itemIndex)
        {
            Group = group;
            Item = item;
            ItemIndex = itemIndex;
        }

        public object Group { get; }
        public object Item { get; }
        public int ItemIndex { get; }
    }

    public class SelectedItemChangedEventArgs : EventArgs
    {
        public SelectedItemChangedEventArgs(object selectedItem, int selectedItemIndex)
        {
            SelectedItem = selectedItem;
            SelectedItemIndex = selectedItemIndex;
        }

        public object SelectedItem { get; }
        public int SelectedItemIndex { get; }
    }

    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(object previousSelection, object currentSelection)
        {
            PreviousSelection = previousSelection == null ? new object[0] : new[] { previousSelection };
            CurrentSelection = currentSelection == null ? new object[0] : new[] { currentSelection };
        }

        public IReadOnlyList<object> PreviousSelection { get; }
        public IReadOnlyList<object> CurrentSelection { get; }
    }

    public class DataTemplate
    {
        public DataTemplate()
        {
        }

        public DataTemplate(Func<object> loadTemplate)
        {
            LoadTemplate = loadTemplate ?? throw new ArgumentNullException(nameof(loadTemplate));
        }

        public DataTemplate(Type type)
        {
            if (type == null)
                throw new ArgumentNullException(nameof(type));
            LoadTemplate = () => Activator.CreateInstance(type);
        }

        public Func<object> LoadTemplate { get; set; }

        public object CreateContent()
        {
            if (LoadTemplate == null)
                throw new InvalidOperationException("LoadTemplate should not be null");
            if (this is DataTemplateSelector)
                throw new InvalidOperationException("Cannot call CreateContent directly on a DataTemplateSelector");
            return LoadTemplate();
        }
    }

    public abstract class DataTemplateSelector : DataTemplate
    {
        public DataTemplate SelectTemplate(object item, BindableObject container)
        {
            DataTemplate template = OnSelectTemplate(item, container);
            if (template is DataTemplateSelector)
                throw new NotSupportedException("DataTemplateSelector.OnSelectTemplate must not return another DataTemplateSelector");
            return template;
        }

        protected abstract DataTemplate OnSelectTemplate(object item, BindableObject container);
    }

    public abstract class Cell : Element
    {
        public static readonly BindableProperty IsEnabledProperty = BindableProperty.Create(nameof(IsEnabled), typeof(bool), typeof(Cell), true);

        public bool IsEnabled { get => (bool)GetValue(IsEnabledProperty); set => SetValue(IsEnabledProperty, value); }
        public double Height { get; set; } = -1;
    }

    [ContentProperty("View")]
    public class ViewCell : Cell
    {
        View _view;

        public View View
        {
            get => _view;
            set
            {
                if (ReferenceEquals(_view, value))
                    return;
                OnPropertyChanging();
                RemoveLogicalChild(_view);
                _view = value;
                AddLogicalChild(value);
                OnPropertyChanged();
            }
        }
    }

    public class TextCell : Cell
    {
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(TextCell), default(string));
        public static readonly BindableProperty DetailProperty = BindableProperty.Create(nameof(Detail), typeof(string), typeof(TextCell), default(string));
        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(TextCell), Color.Default);
        public static readonly BindableProperty DetailColorProperty = BindableProperty.Create(nameof(DetailColor), typeof(Color), typeof(TextCell), Color.Default);

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public string Detail { get => (string)GetValue(DetailProperty); set => SetValue(DetailProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        public Color DetailColor { get => (Color)GetValue(DetailColorProperty); set => SetValue(DetailColorProperty, value); }
    }

    public class ListView : View
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(ListView), default(IEnumerable));
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(ListView), default(DataTemplate));
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(ListView), null, BindingMode.OneWayToSource,
            propertyChanged: (bindable, oldValue, newValue) => ((ListView)bindable).ItemSelected?.Invoke(bindable, new SelectedItemChangedEventArgs(newValue, ((ListView)bindable).IndexOf(newValue))));
        public static readonly BindableProperty SelectionModeProperty = BindableProperty.Create(nameof(SelectionMode), typeof(ListViewSelectionMode), typeof(ListView), ListViewSelectionMode.Single);
        public static readonly BindableProperty HasUnevenRowsProperty = BindableProperty.Create(nameof(HasUnevenRows), typeof(bool), typeof(ListView), false);
        public static readonly BindableProperty RowHeightProperty = BindableProperty.Create(nameof(RowHeight), typeof(int), typeof(ListView), -1);
        public static readonly BindableProperty SeparatorVisibilityProperty = BindableProperty.Create(nameof(SeparatorVisibility), typeof(SeparatorVisibility), typeof(ListView), SeparatorVisibility.Default);
        public static readonly BindableProperty SeparatorColorProperty = BindableProperty.Create(nameof(SeparatorColor), typeof(Color), typeof(ListView), Color.Default);

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public ListViewSelectionMode SelectionMode { get => (ListViewSelectionMode)GetValue(SelectionModeProperty); set => SetValue(SelectionModeProperty, value); }
        public bool HasUnevenRows { get => (bool)GetValue(HasUnevenRowsProperty); set => SetValue(HasUnevenRowsProperty, value); }
        public int RowHeight { get => (int)GetValue(RowHeightProperty); set => SetValue(RowHeightProperty, value); }
        public SeparatorVisibility SeparatorVisibility { get => (SeparatorVisibility)GetValue(SeparatorVisibilityProperty); set => SetValue(SeparatorVisibilityProperty, value); }
        public Color SeparatorColor { get => (Color)GetValue(SeparatorColorProperty); set => SetValue(SeparatorColorProperty, value); }

        public event EventHandler<ItemTappedEventArgs> ItemTapped;
        public event EventHandler<SelectedItemChangedEventArgs> ItemSelected;

        // A tap on the row of an item: it becomes the selected item, then ItemTapped is raised.
        public void NotifyRowTapped(int index)
        {
            object item = ItemAt(index);
            if (SelectionMode != ListViewSelectionMode.None)
                SetValueFromControl(SelectedItemProperty, item);
            ItemTapped?.Invoke(this, new ItemTappedEventArgs(null, item, index));
        }

        int IndexOf(object item)
        {
            int index = 0;
            if (ItemsSource != null)
            {
                foreach (object candidate in ItemsSource)
                {
                    if (Equals(candidate, item))
                        return index;
                    index++;
                }
            }
            return -1;
        }

        object ItemAt(int index)
        {
            int position = 0;
            foreach (object item in ItemsSource ?? new object[0])
            {
                if (position++ == index)
                    return item;
            }
            throw new ArgumentOutOfRangeException(nameof(index));
        }
    }

    public class CollectionView : View
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(CollectionView), default(IEnumerable));
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(CollectionView), default(DataTemplate));
        public static readonly BindableProperty SelectionModeProperty = BindableProperty.Create(nameof(SelectionMode), typeof(SelectionMode), typeof(CollectionView), SelectionMode.None);
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(CollectionView), null, BindingMode.TwoWay,
            propertyChanged: (bindable, oldValue, newValue) => ((CollectionView)bindable).SelectionChanged?.Invoke(bindable, new SelectionChangedEventArgs(oldValue, newValue)));

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
        public SelectionMode SelectionMode { get => (SelectionMode)GetValue(SelectionModeProperty); set => SetValue(SelectionModeProperty, value); }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }

        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;
    }
}
