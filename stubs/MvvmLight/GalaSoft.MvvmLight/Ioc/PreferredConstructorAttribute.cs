// Stand-in for GalaSoft.MvvmLight.Ioc.PreferredConstructorAttribute: marks the constructor the container builds a class with.
using System;

namespace GalaSoft.MvvmLight.Ioc
{
    [AttributeUsage(AttributeTargets.Constructor)]
    public sealed class PreferredConstructorAttribute : Attribute
    {
    }
}
