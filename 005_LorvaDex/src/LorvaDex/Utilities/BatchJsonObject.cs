/*
 * A JObject that turns every change to its own contents into a plain SupressableChanged event, and
 * lets callers raise the same event by hand through BroadcastChanged. The constructor hooks the
 * container's CollectionChanged event and Dispose unhooks it, so changes made after disposal are
 * no longer reported.
 */
using System;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public class BatchJsonObject : JObject, IDisposable
    {
        private bool changed;
        EventHandler changedHandler;
        private bool isDisposed;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BatchJsonObject()
        {
            CollectionChanged += JSupressableContainer_CollectionChanged;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void JSupressableContainer_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Sends null rather than EventArgs.Empty, so handlers must not dereference the
            // arguments; BroadcastChanged does the same.
            changedHandler?.Invoke(this, null);
        }

        public event EventHandler SupressableChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // Removing before adding keeps a single copy of a handler that is subscribed
                // twice.
                if (null != changedHandler)
                {
                    changedHandler -= value;
                }
                changedHandler += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                if (null != changedHandler)
                {
                    changedHandler -= value;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BroadcastChanged()
        {
            changedHandler?.Invoke(this, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void Dispose(bool disposing)
        {
            // Unhooked on every call, before the disposed check, so calling Dispose again only
            // repeats an unhook that has no effect.
            this.CollectionChanged -= JSupressableContainer_CollectionChanged;
            if (!isDisposed)
            {
                isDisposed = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            // do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            Dispose(disposing: true);
        }
    }
}
