/*
 * Carries JSON objects over a TcpClient. The host-and-port constructor connects in the background
 * once a caller-supplied task finishes, and exposes that work as Initialization. Received bytes,
 * together with any bytes held over from earlier reads, are decoded as UTF-8 and parsed into a
 * JObject. A message carrying "response" is routed by its clientMessageId to the pending
 * TaskCompletionSource in _awaitingResponse, which completes that caller's wait. Dispose releases
 * the writer and then closes the socket.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.IO;
using System.Collections.Concurrent;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.BraviRa.Interface;

namespace BrireTo.SDK.BraviRa.Utilities
{
    public partial class JsonTcpClient
        : ILDMessageChannel<JObject>, IAsyncInitialization, IDisposable
    {
        /// <summary>
        /// Only the host-and-port constructor sets this, so it stays null after the TcpClient
        /// constructor.
        /// </summary>
        public Task Initialization { get; private set; }

        private uint _msgIdCounter = 0;
        /// <summary>
        /// Keyed by message id. An entry is removed when its response arrives, so a second response
        /// with the same id finds nothing and is dropped.
        /// </summary>
        private Dictionary<uint, TaskCompletionSource<JObject>> _awaitingResponse = new Dictionary<uint, TaskCompletionSource<JObject>>();

        private const int PING_CYCLE_MAX = 20;

        private TcpClient _client;
        private object _lock = new object();
        private StreamWriter _writer;
        /// <summary>
        /// Holds bytes held over from earlier reads. The Logging setter creates it only when the
        /// Raw flag is set.
        /// </summary>
        private List<byte> _rtxBuffer;

        private bool _doPings = false;

        private Task _processing;
        private LogType _logType;
        private bool _listening;
        private ChannelMessageHandler<JObject> _received;
        private EventHandler _disconnected;
        private bool _isDisposed;

        public LogType Logging
        {
            get { return _logType; }
            set
            {
                _logType = value;

                // The buffer is created once; clearing Raw later keeps the existing list.
                if (_logType.HasFlag(LogType.Raw) && (_rtxBuffer == null))
                    _rtxBuffer = new List<byte>();
            }
        }

        public event ChannelMessageHandler<JObject> Received
        {
            add { _received += value; }

            remove { _received -= value; }
        }

        public bool Listening
        {
            get { return _listening; }
            set
            {
                _listening = value;
            }
        }


        public event EventHandler Disconnected
        {
            add { _disconnected += value; }

            remove { _disconnected -= value; }
        }

        public JsonTcpClient(TcpClient client, LogType logType = default(LogType))
        {
            this.Logging = logType;

            _client = client;
        }

        public JsonTcpClient(string host, int port, Task initWaiter, bool listening = false, LogType logType = default(LogType))
        {
            this.Logging = logType;

            _listening = listening;

            // _client stays null until this task finishes, so callers must await Initialization
            // before use. A failed connect surfaces through this task.
            Initialization = Task.Run(async () =>
            {
                await initWaiter;
                _client = new TcpClient(host, port);
            });

        }

        private void ParseWholeMessage(int ending, out string msgStr, out JObject message)
        {
            byte[] msgAsBytes;
            // Example: with 10 held-over bytes and an ending of 5, the message is those 10 bytes
            // plus the first 5 of _buffer. The held-over list is then cleared so it is not
            // prepended twice.
            if (_rtxBuffer.Count > 0)
            {
                msgAsBytes = _rtxBuffer.Concat(_buffer.Take(ending)).ToArray();
                _rtxBuffer.Clear();
            }
            else
            {
                msgAsBytes = _buffer.Take(ending).ToArray();
            }

            msgStr = Encoding.UTF8.GetString(msgAsBytes);

            // On a parse failure the caller gets this empty object rather than null.
            message = new JObject();
            try
            {
                message = JObject.Parse(msgStr);
            }
            catch (JsonReaderException)
            {
                Debug.Print("");
                Debug.Print("Error: {0}", msgStr);
                Debug.Print("");

                if (_logType.HasFlag(LogType.Error))
                    Debug.Print("Invalid Message at JSON reader");
            }
        }

        private void SendResponseToClient(int messageId, JObject response)
        {
            // An unknown id yields null. A negative id wraps when cast, so -1 looks up 4294967295.
            var responder = _awaitingResponse.GetValueOrDefault((uint)messageId);

            if (responder != null)
            {
                // The entry is removed before SetResult, so it is gone even if completing the task
                // throws.
                _awaitingResponse.Remove((uint)messageId);

                try
                {
                    responder.SetResult(response);
                }
                catch (System.InvalidOperationException ex)
                {
                    // Other InvalidOperationExceptions are caught here without any logging.
                    if (ex.Message == "The source has been disposed.")
                    {
                        if (_logType.HasFlag(LogType.Error))
                        {
                            Debug.Print(" ");
                            Debug.Print("***** ERROR SetResult on disposed source * **");
                            Debug.Print(response.ToString());
                            Debug.Print(" ");
                        }
                    }

                }
            }
        }

        private void ProcessMessageAsResponse(JObject message)
        {
            // Messages without "response" are not routed to any waiter by this method.
            if (message["response"] != null)
            {
                var clientMessageId = message["clientMessageId"].ToObject<int>();
                // The response token is turned back into text and reparsed, so an object response
                // reaches the waiter as that inner object.
                var response = message["response"].ToString();

                try
                {
                    var responseMessage = JObject.Parse(response);

                    if (_logType.HasFlag(LogType.Verbose))
                        Debug.Print("Response as Message: {0}", responseMessage);

                    SendResponseToClient(clientMessageId, responseMessage);
                }
                catch (JsonReaderException ex)
                {
                    // Example: for {"clientMessageId":3,"response":"ok"}, the text "ok" fails to
                    // parse, so waiter 3 receives the whole envelope.
                    if (_logType.HasFlag(LogType.Verbose))
                        Debug.Print("Response is not Message: {0}", response);

                    SendResponseToClient(clientMessageId, message);
                }
                catch (Exception ex)
                {
                    Debug.Print(ex.ToString());
                }
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!this._isDisposed)
            {
                if (disposing)
                {
                    // When processing is still running, this branch only writes log lines.
                    if (_processing != null && !_processing.IsCompleted && !_processing.IsCanceled && !_processing.IsFaulted)
                    {
                        if (_logType.HasFlag(LogType.Verbose))
                            Debug.WriteLine("====> try: JsonTcpClient.Dispose() _processing.Wait");

                        if (_logType.HasFlag(LogType.Verbose))
                            Debug.WriteLine("====> try: JsonTcpClient.Dispose() _processing.Wait Done");

                    }

                    // The writer is disposed before the client is closed.
                    _writer?.Dispose();
                    _client?.Close();
                }
            }

            // This is set outside the disposing check, so Dispose(false) also marks the object as
            // disposed.
            this._isDisposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
        }
    }
}
