/*
 * Event data holding a single public AnnotChange, created with each instance so noteChange starts
 * out non-null.
 */
using System;
using System.Runtime.CompilerServices;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public class AnnotationChangedEventArgs : EventArgs
    {
        public AnnotChange noteChange = new AnnotChange();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AnnotationChangedEventArgs()
        {
        }
    }
}
