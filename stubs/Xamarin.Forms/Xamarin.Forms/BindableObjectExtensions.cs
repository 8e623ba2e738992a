// Stand-in for Xamarin.Forms.BindableObjectExtensions: SetAppThemeColor, which sets the color of the application's
// current theme (light here: there is no display to report a dark one).
namespace Xamarin.Forms
{
    public static class BindableObjectExtensions
    {
        public static void SetAppThemeColor(this BindableObject self, BindableProperty targetProperty, Color light, Color dark)
        {
            OSAppTheme theme = Application.Current?.RequestedTheme ?? OSAppTheme.Light;
            self.SetValue(targetProperty, theme == OSAppTheme.Dark ? dark : light);
        }
    }
}
