/*
 * Attribute that stores a view model Type given at construction; with no AttributeUsage it fits
 * any target, once each.
 */
using System;
using System.Runtime.CompilerServices;

namespace BrireTo.SDK.VelveDor.Utilities
{
    public class ViewModelTypeAttribute : Attribute
    {
        public Type ViewModelType;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewModelTypeAttribute(Type viewModelType)
        {
            ViewModelType = viewModelType;
        }
    }
}
