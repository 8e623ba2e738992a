using System.Collections.Specialized;
using System.ComponentModel;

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
    }
}
