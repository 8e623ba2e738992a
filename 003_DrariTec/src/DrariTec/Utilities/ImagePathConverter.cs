/*
 * Converts an ImageId into an image loaded from the file path mapped to that id, for one-way
 * bindings.
 */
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

        /// <summary>
        /// The image of the id, from the file its mapping names
        /// </summary>
        public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string path;
            // Returns null when the value is not an ImageId or the id has no mapping, which leaves
            // the image empty.
            return value is ImageId id && ImageMapping.TryGetValue(id, out path) ? ImageSource.FromFile(path) : null;
        }

        /// <summary>
        /// Always throws, so any binding that uses this converter must be one-way.
        /// </summary>
        public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotSupportedException();
        }
    }
}
