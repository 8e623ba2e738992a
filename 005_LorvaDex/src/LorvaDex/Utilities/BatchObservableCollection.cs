/*
 * A Collection<T> that normally raises one CollectionChanged event per insert, remove, replace or
 * clear. While Suspended is true or a gate has set _batch, it records the affected items in _added
 * and _removed instead, and reports them afterwards as one BatchCollectionChanged event followed
 * by a single Reset. Items that implement INotifyPropertyChanged are subscribed when they enter
 * and unsubscribed when they leave, and their PropertyChanged events are re-raised. AddRange and
 * RemoveRange wrap their loops in Suspended, so a whole range produces one batched notification.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public class BatchCollectionUpdateEventArgs<T> : EventArgs
    {
        private IReadOnlyList<T> _removed;
        public IReadOnlyList<T> Removed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Assigns whenever nothing is stored yet or the new list differs in count or
                // reference; only the very same list instance is skipped.
                if (null == _removed || value.Count != _removed.Count || _removed != value)
                {
                    _removed = value;
                }
            }
        }

        private IReadOnlyList<T> _added;
        public IReadOnlyList<T> Added
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (null == _added || value.Count != _added.Count || _added != value)
                {
                    _added = value;
                }
            }
        }
    }

    public partial class BatchObservableCollection<T> : Collection<T>, INotifyCollectionChanged, INotifyPropertyChanged
    {
        /// <summary>
        /// Raised by NotifyOfChanges when a batch or suspension ends with recorded changes.
        /// </summary>
        public event NotifyBatchCollectionChangedEventHandler<T> BatchCollectionChanged;

        /// <summary>
        /// _added and _removed collect changes while notifications are held back; they are cleared
        /// when a new suspension or gate starts, not after notifying.
        /// </summary>
        private List<T> _added = new List<T>();
        private List<T> _removed = new List<T>();
        /// <summary>
        /// Set by the gate classes; it is checked alongside Suspended when recording changes but is
        /// a separate flag.
        /// </summary>
        private bool _batch;
        private object _syncLock;

        public event System.Collections.Specialized.NotifyCollectionChangedEventHandler CollectionChanged;
        public event PropertyChangedEventHandler PropertyChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void NotifyOfChanges()
        {
            // AsReadOnly wraps the live lists rather than copying them, so a handler that keeps
            // these arguments sees them change when the next suspension clears the lists.
            BatchCollectionChanged?.Invoke(this, new BatchCollectionUpdateEventArgs<T>()
            {
                Added = _added.AsReadOnly(),
                Removed = _removed.AsReadOnly()
            });
            // A Reset tells plain CollectionChanged listeners to re-read the whole collection,
            // since they cannot see the batched lists.
            CollectionChanged?.Invoke(this, new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BatchObservableCollection() { this.CollectionChanged += Collection_CollectionChangedHandler; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BatchObservableCollection(IEnumerable<T> items) : base(new List<T>(items)) { this.CollectionChanged += Collection_CollectionChangedHandler; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void InsertItem(int index, T item)
        {
            // Unsubscribing first keeps exactly one subscription even when the same item is
            // inserted again.
            if (item is INotifyPropertyChanged npc)
            {
                npc.PropertyChanged -= Npc_PropertyChanged;
                npc.PropertyChanged += Npc_PropertyChanged;
            }
            base.InsertItem(index, item);
            if (suspendCollectionChangeNotification || _batch) { _added.Add(item); }
            else { CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, index)); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Npc_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The item, not the collection, is the sender, so handlers can tell which element
            // changed.
            PropertyChanged?.Invoke(sender, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddRange(IEnumerable<T> items)
        {
            // Throws before touching Suspended, so a null argument leaves the collection's state
            // unchanged.
            if (null == items)
            {
                throw new ArgumentNullException("items");
            }

            // Saving and restoring the prior state lets AddRange nest inside an outer suspension.
            // For example, adding three items to a non-suspended collection clears the lists,
            // records three adds, and on restore fires one BatchCollectionChanged with an Added
            // count of 3 plus one Reset; if the collection is already suspended, the adds simply
            // join the outer record.
            bool observationState = this.Suspended;
            this.Suspended = true;
            foreach (var item in items)
            {
                this.Add(item);

                if (item is INotifyPropertyChanged npc)
                {
                    npc.PropertyChanged -= Npc_PropertyChanged;
                    npc.PropertyChanged += Npc_PropertyChanged;
                }
            }
            this.Suspended = observationState;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveRange(IEnumerable<T> items)
        {
            if (null == items)
            {
                throw new ArgumentNullException("items");
            }

            // Uses the same save-and-restore as AddRange, so the whole range is reported as one
            // batch.
            bool observationState = this.Suspended;
            this.Suspended = true;
            foreach (var item in items)
            {
                if (item is INotifyPropertyChanged npc)
                {
                    npc.PropertyChanged -= Npc_PropertyChanged;
                }
                // Collection.Remove deletes only the first equal element and returns false for
                // items that are not present, so absent items are skipped silently.
                this.Remove(item);
                if (item == null)
                {
                    this.Remove(item);
                }
            }
            this.Suspended = observationState;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void RemoveItem(int index)
        {
            // Read before base.RemoveItem, which shifts later elements down and would make
            // this[index] refer to the next item.
            if (this[index] is INotifyPropertyChanged npc)
            {
                npc.PropertyChanged -= Npc_PropertyChanged;
            }
            T removedItem = this[index];
            base.RemoveItem(index);
            if (suspendCollectionChangeNotification || _batch) { _removed.Add(removedItem); }
            else { CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, removedItem, index)); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ClearItems()
        {
            foreach (var item in this)
            {
                if (item is INotifyPropertyChanged npc)
                {
                    npc.PropertyChanged -= Npc_PropertyChanged;
                }
            }
            // Copied before base.ClearItems empties the list; afterwards there would be nothing
            // left to record.
            if (suspendCollectionChangeNotification || _batch) { _removed.AddRange(this); }
            base.ClearItems();
            // An unsuspended clear raises Reset rather than Remove, because many items leave at
            // once.
            if (!(suspendCollectionChangeNotification || _batch)) { CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset)); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetItem(int index, T item)
        {
            // The outgoing item is unhooked and the incoming one hooked, so the replaced item
            // stops forwarding PropertyChanged.
            if (this[index] is INotifyPropertyChanged o)
            {
                o.PropertyChanged -= Npc_PropertyChanged;
            }
            if (item is INotifyPropertyChanged npc)
            {
                npc.PropertyChanged -= Npc_PropertyChanged;
                npc.PropertyChanged += Npc_PropertyChanged;
            }

            T oldItem = this[index];
            base.SetItem(index, item);
            // Under suspension a replace is recorded as one removal plus one addition; for
            // example, replacing a with b gives _removed [a] and _added [b].
            if (suspendCollectionChangeNotification || _batch) { _removed.Add(oldItem); _added.Add(item); }
            else { CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, item, oldItem, index)); }
        }

        /// <summary>
        /// A disposable scope: construction starts a batch with empty lists, and Dispose ends it
        /// and notifies only if something was recorded.
        /// </summary>
        private class BatchGate : IDisposable
        {
            BatchObservableCollection<T> _parent;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public BatchGate(BatchObservableCollection<T> parent)
            {
                this._parent = parent;
                this._parent._batch = true;
                this._parent._removed.Clear();
                this._parent._added.Clear();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Dispose()
            {
                this._parent._batch = false;
                // An empty batch raises nothing, so a scope that changed no items sends no Reset.
                if (this._parent._removed.Count > 0 || this._parent._added.Count > 0)
                {
                    this._parent.NotifyOfChanges();
                }
            }
        }

        /// <summary>
        /// Behaves like BatchGate, using _batch rather than the Suspended flag.
        /// </summary>
        private class SuspendGate : IDisposable
        {
            BatchObservableCollection<T> _parent;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public SuspendGate(BatchObservableCollection<T> parent)
            {
                this._parent = parent;
                this._parent._batch = true;
                this._parent._removed.Clear();
                this._parent._added.Clear();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Dispose()
            {
                this._parent._batch = false;
                if (this._parent._removed.Count > 0 || this._parent._added.Count > 0)
                {
                    this._parent.NotifyOfChanges();
                }
            }
        }

        private class BatchTimerGate
        {
            BatchObservableCollection<T> _parent;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public BatchTimerGate(BatchObservableCollection<T> parent, int milliseconds)
            {
                this._parent = parent;
                this._parent._batch = true;
                this._parent._removed.Clear();
                this._parent._added.Clear();
                Task.Run(async () =>
                {
                    await Task.Delay(milliseconds);
                });
            }
        }

        public bool Suspended
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return suspendCollectionChangeNotification; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The lists are cleared only on a false-to-true change, so setting true again
                // mid-suspension keeps what was already recorded.
                if (suspendCollectionChangeNotification != value && value) { _added.Clear(); _removed.Clear(); }
                suspendCollectionChangeNotification = value;
                //  We run NotifyOfChanges here this way
                //      it happens even if the suspend is set multiple times and forgotten about
                //      sometimes all the changes merely break everything in the process of recording them,
                //      just do a bulk reset after the fact.
                if (!suspendCollectionChangeNotification && !(_added.Count == 0 && _removed.Count == 0)) { NotifyOfChanges(); }
            }
        }

        public bool Batch { get; private set; }
        /// <summary>
        /// The backing field for Suspended; InsertItem, RemoveItem, ClearItems and SetItem all
        /// check it together with _batch.
        /// </summary>
        bool suspendCollectionChangeNotification;
    }
}
