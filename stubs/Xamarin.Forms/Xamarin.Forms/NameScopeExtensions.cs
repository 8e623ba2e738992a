// Stand-in for Xamarin.Forms.NameScopeExtensions: FindByName<T> in the nearest name scope up the parent chain
// (what a page's generated InitializeComponent uses for its named fields).
namespace Xamarin.Forms
{
    public static class NameScopeExtensions
    {
        public static T FindByName<T>(this Element element, string name)
        {
            return (T)element.FindByName(name);
        }
    }
}
