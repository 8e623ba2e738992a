// Stand-in for Xamarin.Forms.Xaml.Extensions: LoadFromXaml, which InitializeComponent calls to build a page's tree from the
// .xaml embedded in its assembly (found through the assembly's XamlResourceId for the page's type), or from the XAML text given.
using System;
using System.IO;
using System.Reflection;

namespace Xamarin.Forms.Xaml
{
    public static class Extensions
    {
        public static TXaml LoadFromXaml<TXaml>(this TXaml view, Type callingType)
        {
            Assembly assembly = callingType.Assembly;
            XamlResourceIdAttribute found = null;
            foreach (XamlResourceIdAttribute id in assembly.GetCustomAttributes<XamlResourceIdAttribute>())
                if (id.Type == callingType)
                    found = id;
            if (found == null)
                throw new XamlParseException("No embedded XAML found for " + callingType.FullName);
            using (Stream stream = assembly.GetManifestResourceStream(found.ResourceId))
            {
                if (stream == null)
                    throw new XamlParseException("No resource " + found.ResourceId + " in " + assembly.GetName().Name);
                using (var reader = new StreamReader(stream))
                    XamlLoader.Load(view, reader.ReadToEnd(), callingType);
            }
            return view;
        }

        public static TXaml LoadFromXaml<TXaml>(this TXaml view, string xaml)
        {
            XamlLoader.Load(view, xaml, view.GetType());
            return view;
        }
    }
}
