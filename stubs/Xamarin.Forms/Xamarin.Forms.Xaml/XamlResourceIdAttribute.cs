// Stand-in for Xamarin.Forms.Xaml.XamlResourceIdAttribute: names the embedded resource that holds a type's .xaml.
using System;

namespace Xamarin.Forms.Xaml
{
    [AttributeUsage(AttributeTargets.Assembly, Inherited = false, AllowMultiple = true)]
    public sealed class XamlResourceIdAttribute : Attribute
    {
        public XamlResourceIdAttribute(string resourceId, string path, Type type)
        {
            ResourceId = resourceId;
            Path = path;
            Type = type;
        }

        public string ResourceId { get; set; }

        public string Path { get; set; }

        public Type Type { get; set; }
    }
}
