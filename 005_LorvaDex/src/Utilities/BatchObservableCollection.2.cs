using System;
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
    }
}
