using Xamarin.Forms;

namespace DrariTec.Services
{
    /// <summary>
    /// The images the app's pages show.
    /// </summary>
    public static class ImageService
    {
        /// <summary>The image behind a meter swiped aside in the list.</summary>
        public static ImageSource SwipeDeviceImage()
        {
            return ImageSource.FromFile("SwipeDevice.png");
        }
    }
}
