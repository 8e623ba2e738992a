/*
 * Listens for TCP connections and presents itself as a channel server of JSON objects, offering a
 * NewConnection event, and disposing it stops the listener.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;

namespace BrireTo.SDK.BraviRa.Utilities
{
    public class JsonTcpServer : TcpListener, IChannelServer<JObject>, IDisposable
    {
        public JsonTcpServer(IPAddress localaddr, int port) : base(localaddr, port)
        {
        }

        public event EventHandler<Interface.ILDMessageChannel<JObject>> NewConnection;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void Dispose(bool disposing)
        {
            // Stop runs only on the disposing path, which the public Dispose always takes.
            if (disposing)
            {
                Stop();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            Dispose(true);
        }
    }
}
