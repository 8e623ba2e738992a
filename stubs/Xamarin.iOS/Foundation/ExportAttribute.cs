// Stand-in for Xamarin.iOS Foundation.ExportAttribute: names the Objective-C selector a member answers to.
using System;

namespace Foundation
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor)]
    public sealed class ExportAttribute : Attribute
    {
        public ExportAttribute(string selector)
        {
            Selector = selector;
        }

        public string Selector { get; }
    }
}
