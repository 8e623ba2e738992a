using Xamarin.Forms;

namespace BrireTo.SDK.VelveDor.Controls
{
    /// <summary>
    /// A switch shown or hidden by its Visibility.
    /// </summary>
    public class VisibilitySwitch : Switch
    {
        public static readonly BindableProperty VisibilityProperty = BindableProperty.Create(
            nameof(Visibility),
            typeof(Visibility),
            typeof(VisibilitySwitch),
            Visibility.Visible,
            propertyChanged: (bindable, oldValue, newValue) => ((VisualElement)bindable).IsVisible = (Visibility)newValue == Visibility.Visible);

        public Visibility Visibility
        {
            get => (Visibility)GetValue(VisibilityProperty);
            set => SetValue(VisibilityProperty, value);
        }
    }
}
