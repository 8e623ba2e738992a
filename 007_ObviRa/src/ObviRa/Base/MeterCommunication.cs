using System;
using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Interface;
using Newtonsoft.Json.Linq;

namespace BrireTo.SDK.ObviRa.Base
{
    /// <summary>
    /// A model's requests over its meter connection: each request's JSON reply, or a <see cref="DeviceError"/>
    /// when the meter does not answer or answers with an error.
    /// </summary>
    public class MeterCommunication : IDisposable
    {
        readonly Func<string> _name;

        public MeterCommunication(IConnection connection, Func<string> name)
        {
            Connection = connection;
            _name = name;
        }

        public IConnection Connection { get; private set; }

        public event EventHandler<CommErrorEventArgs> DeviceError;

        /// <summary>Sends func with body; the reply's JSON, or null after raising DeviceError (unless quiet: a try that will be repeated).</summary>
        public async Task<JObject> RequestAsync(string func, JObject body, RequestPriority priority, bool quiet = false)
        {
            var connection = Connection ?? throw new ObjectDisposedException(nameof(MeterCommunication));
            try
            {
                var reply = await connection.MakeJsonRequest(func, body).ConfigureAwait(false);
                if (reply != null && reply.Success && reply.ResponseAsJson() != null)
                    return reply.ResponseAsJson();
                throw new InvalidOperationException($"{func}: {reply?.ErrorMsg ?? "no reply"}");
            }
            catch (Exception ex)
            {
                if (!quiet)
                    DeviceError?.Invoke(this, new CommErrorEventArgs(ex, _name()));
                return null;
            }
        }

        public void Dispose()
        {
            Connection = null;
            DeviceError = null;
        }

        MeterSettings _settings;

        /// <summary>The meter's settings as last read over this connection.</summary>
        public MeterSettings Settings => _settings ?? (_settings = new MeterSettings(this));
    }
}
