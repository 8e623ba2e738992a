// Stand-in for Xamarin.iOS Foundation.RegisterAttribute: names a class for UIApplication.Main to find.
using System;

namespace Foundation
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
