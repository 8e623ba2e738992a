/*
 * Declares the handler signature for time update events, which takes the sender and a
 * TimeUpdateEventArgs.
 */
namespace BrireTo.SDK.LorvaDex.Utilities
{
    public delegate void TimeUpdates(object sender,
        TimeUpdateEventArgs e);
}
