using Xamarin.Forms;

namespace BrireTo.SDK.VelveDor.Controls
{
    /// <summary>
    /// A button shown or hidden by its Visibility.
    /// </summary>
    public class VisibilityButton : Button
    {
        public static readonly BindableProperty VisibilityProperty = BindableProperty.Create(
            nameof(Visibility),
            typeof(Visibility),
            typeof(VisibilityButton),
            Visibility.Visible,
            propertyChanged: (bindable, oldValue, newValue) => ((VisualElement)bindable).IsVisible = (Visibility)newValue == Visibility.Visible);

        public Visibility Visibility
        {
            get => (Visibility)GetValue(VisibilityProperty);
            set => SetValue(VisibilityProperty, value);
        }
    }
}
