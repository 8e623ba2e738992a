/*
 * Declares the callback signature for events that report a batch of collection updates of type T.
 */
namespace BrireTo.SDK.LorvaDex.Utilities
{
    public delegate void NotifyBatchCollectionChangedEventHandler<T>(
        object sender, BatchCollectionUpdateEventArgs<T> e);
}
