using System.Net.Http;
using System.Net.Http.Headers;
using System.Reactive.Disposables;
using System.Runtime.Serialization;
using System.Security.Authentication;
using System.Threading.Tasks;

using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.BraviRa.Base;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


using static BrireTo.SDK.BraviRa.Interface.IConstants;

using HashAlg = BrireTo.SDK.LorvaDex.Utilities.HashAlg;

namespace BrireTo.SDK.BraviRa.Models
{
    /// <summary>
    /// Connection.
    /// </summary>
    [DataContract]
    public partial class Connection : ConnectionBase
    {
        /// <summary>
        /// The initialization.
        /// </summary>
        private readonly Task _initialization = null;

        /// <summary>
        /// The disposable.
        /// </summary>
        private CompositeDisposable _disposables = null;

        /// <summary>
        /// The is disposed.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// Gets or sets a value indicating whether this instance is initialized.
        /// </summary>
        /// <value><c>true</c> if this instance is initialized; otherwise, <c>false</c>.</value>
        [JsonIgnore, IgnoreDataMember]
        public override Task Initialization
        {
            get { return _initialization; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BrireTo.SDK.BraviRa.Models.Connection"/> class.
        /// </summary>
        public Connection()
            : this(new ConnectionParams())
        { }

        public Connection(ConnectionParams connParams)
            : this(connParams, null)
        { }

        public Connection(ConnectionParams connParams, HttpMessageHandler handler)
            : base(connParams, handler)
        {
            _initialization = InitializeAsync(Handler);

#if DEBUG
            System.Diagnostics.Debug.WriteLine($"Construct Connection {Name}");
#endif
        }

        private void Replicate(JObject json, string a, string b)
        {
            json[a] = json[b];
            json.Remove(b);
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is disposed.
        /// </summary>
        /// <value><c>true</c> if this instance is disposed; otherwise, <c>false</c>.</value>
        [JsonIgnore, IgnoreDataMember]
        public override bool IsDisposed
        {
            set { _isDisposed = value; }
        }

        /// <summary>
        /// Dispose the specified disposing.
        /// </summary>
        /// <param name="disposing">If set to <c>true</c> disposing.</param>
        protected override void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!_isDisposed)
            {
                System.Diagnostics.Debug.WriteLine($"{this.GetType().Name}-{_Endpnt.Host}:{_Endpnt.Port} :: Dispose Connection");

                // If disposing is true, dispose all managed resources.
                if (disposing)
                {
                    if (_disposables != null) _disposables.Dispose(); _disposables = null;
                }
                // Now, set the boolean.
                _isDisposed = true;

                base.Dispose(disposing);
            }
        }
    }
}
