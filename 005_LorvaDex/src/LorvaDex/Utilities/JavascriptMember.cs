using System;
using System.Runtime.InteropServices;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    /// <summary>Marks a property or method that a JavascriptBridgeBase hands to the page's script.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Method, Inherited = true)]
    public class JavascriptMember : Attribute
    {
    }

    /// <summary>Marks a method the mobile page's script calls back through the bridge.</summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = true)]
    public class JavascriptDelegateMember : Attribute
    {
    }

    /// <summary>A date handed to the page's script by its ticks.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct DateTimeUnion
    {
        public DateTime Value;
    }
}
