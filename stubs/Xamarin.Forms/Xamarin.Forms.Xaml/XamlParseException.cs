// Stand-in for Xamarin.Forms.Xaml.XamlParseException: a .xaml the loader cannot build.
using System;

namespace Xamarin.Forms.Xaml
{
    public class XamlParseException : Exception
    {
        public XamlParseException(string message, Exception innerException = null) : base(message, innerException)
        {
        }
    }
}
