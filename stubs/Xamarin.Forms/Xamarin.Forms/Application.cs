// Stand-in for Xamarin.Forms.Application: the app object a platform head loads.
namespace Xamarin.Forms
{
    public class Application
    {
        public static Application Current { get; set; }
    }
}
