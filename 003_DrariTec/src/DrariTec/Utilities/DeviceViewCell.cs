/*
 * A list cell whose binding context can be replaced through the bindable ParentContext property,
 * so a row can bind to an outer object instead of its own item.
 */
using BrireTo.SDK.LorvaDex.Interface;
using Xamarin.Forms;

namespace DrariTec.Utilities
{
    public class DeviceViewCell : ViewCell
    {
        public static readonly BindableProperty ParentContextProperty = BindableProperty.Create(
            "ParentContext",
            typeof(object),
            typeof(DeviceViewCell),
            defaultValue: null,
            propertyChanged: OnParentContextPropertyChanged);
        public object ParentContext
        {
            set => SetValue(ParentContextProperty, value);
        }

        /// <summary>
        /// Runs only when the value actually changes; the new value, null included, becomes the
        /// cell's binding context.
        /// </summary>
        private static void OnParentContextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            DeviceViewCell cell = bindable as DeviceViewCell;

            // Just store the BindingContext directly
            cell.BindingContext = newValue;
        }
    }
}
