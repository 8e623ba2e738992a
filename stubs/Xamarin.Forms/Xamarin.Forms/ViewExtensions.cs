// Stand-in for Xamarin.Forms.ViewExtensions: the animation helpers the app calls. Nothing is drawn, so no animation ever
// runs and there is none to cancel.
namespace Xamarin.Forms
{
    public static class ViewExtensions
    {
        public static void CancelAnimations(VisualElement view)
        {
        }
    }
}
