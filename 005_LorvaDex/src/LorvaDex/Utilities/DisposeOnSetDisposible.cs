/*
 * Holds one IDisposable at a time. Assigning a new element disposes the previous one first, and
 * disposing the holder disposes the current element.
 */
using System;
using System.Runtime.CompilerServices;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public class DisposeOnSetDisposible<T> : IDisposable
        where T : IDisposable
    {
        private T _element;

        public T Element
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Runs even when the same instance is assigned again, so that instance is disposed
                // before being stored.
                if (_element != null)
                    _element.Dispose();

                _element = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            if (_element != null)
                _element.Dispose();
        }
    }
}
