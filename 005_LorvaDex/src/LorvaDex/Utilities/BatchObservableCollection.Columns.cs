using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public partial class BatchObservableCollection<T>
    {
        // A changed collection also has a changed count and changed items.
        private void Collection_CollectionChangedHandler(object sender, NotifyCollectionChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Count)));
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Item[]"));
        }

        /// <summary>
        /// Removes the items that match, in one batch; how many it removed
        /// </summary>
        public int RemoveAll(Predicate<T> match)
        {
            var items = this.Where(item => match(item)).ToList();
            RemoveRange(items);
            return items.Count;
        }

        /// <summary>
        /// The names of the item properties a list of the collection shows, in their order
        /// </summary>
        public IReadOnlyList<string> Columns { get; set; }

        /// <summary>
        /// The columns a list of connections shows: the meter's name, serial number, type, how it is connected and where
        /// </summary>
        public static IReadOnlyList<string> StandardColumns { get; } = new[] { "Name", "SerialNumber", "MeterType", "ConnectionType", "Host" };
    }
}
