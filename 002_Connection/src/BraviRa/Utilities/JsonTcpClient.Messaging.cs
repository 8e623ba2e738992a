using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.BraviRa.Interface;

namespace BrireTo.SDK.BraviRa.Utilities
{
    /// <summary>
    /// Messages are JSON objects, one a line. A request carries "clientMessageId"; the reply to it carries the same
    /// id and "response". Any other message is a push, raised as Received while the client is listening.
    /// </summary>
    public partial class JsonTcpClient
    {
        private const int BUFFER_SIZE = 4096;
        private byte[] _buffer = new byte[BUFFER_SIZE];
        private readonly SemaphoreSlim _writeGate = new SemaphoreSlim(1, 1);

        private async Task WriteLineGatedAsync(string line)
        {
            await _writeGate.WaitAsync().ConfigureAwait(false);
            try
            {
                await _writer.WriteLineAsync(line).ConfigureAwait(false);
                await _writer.FlushAsync().ConfigureAwait(false);
            }
            finally
            {
                _writeGate.Release();
            }
        }

        /// <summary>
        /// Sends the message and waits for the reply to it
        /// </summary>
        public async Task<JObject> Send(JObject message)
        {
            await EnsureStartedAsync().ConfigureAwait(false);
            var tcs = new TaskCompletionSource<JObject>(TaskCreationOptions.RunContinuationsAsynchronously);
            string line;
            lock (_lock)
            {
                var id = ++_msgIdCounter;
                message["clientMessageId"] = id;
                _awaitingResponse[id] = tcs;
                line = message.ToString(Formatting.None);
            }
            if (_logType.HasFlag(LogType.Verbose))
                Debug.Print("Send: {0}", line);
            await WriteLineGatedAsync(line).ConfigureAwait(false);
            return await tcs.Task.ConfigureAwait(false);
        }

        private async Task EnsureStartedAsync()
        {
            if (Initialization != null)
                await Initialization.ConfigureAwait(false);
            lock (_lock)
            {
                if (_writer == null)
                    _writer = new StreamWriter(_client.GetStream(), new UTF8Encoding(false)) { NewLine = "\n" };
                if (_processing == null)
                    _processing = Task.Run(ReadLoop);
            }
        }

        /// <summary>
        /// Starts reading the server's messages
        /// </summary>
        public Task StartAsync() => EnsureStartedAsync();

        private async Task ReadLoop()
        {
            var stream = _client.GetStream();
            if (_rtxBuffer == null)
                _rtxBuffer = new List<byte>();
            try
            {
                while (!_isDisposed)
                {
                    int read = await stream.ReadAsync(_buffer, 0, _buffer.Length).ConfigureAwait(false);
                    if (read == 0)
                        break;

                    int count = read;
                    int ending;
                    while ((ending = Array.IndexOf(_buffer, (byte)'\n', 0, count)) >= 0)
                    {
                        ParseWholeMessage(ending, out string msgStr, out JObject message);
                        if (message.HasValues)
                            await DispatchAsync(message).ConfigureAwait(false);
                        count -= ending + 1;
                        Array.Copy(_buffer, ending + 1, _buffer, 0, count);
                    }
                    _rtxBuffer.AddRange(_buffer.Take(count));
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            _disconnected?.Invoke(this, EventArgs.Empty);
        }

        private async Task DispatchAsync(JObject message)
        {
            if (message["response"] != null && message["clientMessageId"] != null)
            {
                ProcessMessageAsResponse(message);
            }
            else if (_listening && _received != null)
            {
                foreach (ChannelMessageHandler<JObject> handler in _received.GetInvocationList())
                {
                    var reply = await handler(this, message).ConfigureAwait(false);
                    if (reply != null && message["serverMessageId"] != null)
                    {
                        reply["serverMessageId"] = message["serverMessageId"];
                        await WriteLineGatedAsync(reply.ToString(Formatting.None)).ConfigureAwait(false);
                    }
                }
            }
        }
    }
}
