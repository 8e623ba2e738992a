using System.Collections.Generic;
using BrireTo.SDK.LorvaDex.Core;
using Xamarin.Forms;

namespace DrariTec.Utilities
{
    public class ImagePathConverter : IValueConverter
    {
        Dictionary<ImageId, string> ImageMapping = new Dictionary<ImageId, string>();

        public ImagePathConverter()
        {
        }
    }
}
