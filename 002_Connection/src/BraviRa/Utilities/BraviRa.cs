/*
 * Defines a disposable server that raises an event carrying a new typed message channel.
 */
using System;
using System.Runtime.CompilerServices;

namespace BrireTo.SDK.BraviRa.Utilities
{
    public interface IChannelServer<T> : IDisposable
    {
        event EventHandler<Interface.ILDMessageChannel<T>> NewConnection;
    }
}
