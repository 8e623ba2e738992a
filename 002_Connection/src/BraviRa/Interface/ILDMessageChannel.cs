/*
 * Two-way typed message channel: Send returns the reply, and each Received handler returns a Task
 * of T. If several handlers subscribe, invoking the event yields only the last handler's task.
 */
namespace BrireTo.SDK.BraviRa.Interface
{
    using System;
    using System.Threading.Tasks;
    using BrireTo.SDK.LorvaDex.Interface;
    using BrireTo.SDK.LorvaDex.Utilities;

    public delegate Task<T> ChannelMessageHandler<T>(object sender, T msg);

    public interface ILDMessageChannel<T> : IDisposable, IAsyncInitialization
    {
        event ChannelMessageHandler<T> Received;
        event EventHandler Disconnected;

        Task<T> Send(T message);

        LogType Logging { get; set; }

        bool Listening { get; set; }
    }
}
