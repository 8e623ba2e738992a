/*
 * Edits a meter connection (host, port, secure flag, default-port choice and password) and
 * validates it reactively while the dialog is open. The constructor wires host and port checks
 * into derived properties that gate Okay. On first activation it fetches a KnownMeterReader from
 * the Splat locator, seeds the port for a new connection and keeps an Okay tooltip explaining what
 * is invalid. Changing UseSecure while modifying moves Port between the meter type's secure and
 * non-secure defaults. The commands only set Result, and after Dispose most setters become no-ops.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using ReactiveUI;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.BraviRa.Utilities;
using BrireTo.SDK.LorvaDex.MVVM;
using Splat;
using System.Reactive.Linq;
using System.Reactive;
using System.Reactive.Disposables;

using BrireTo.SDK.MimeMex;
using BrireTo.SDK.LDDialogServiceStd.Interface;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LDDialogServiceStd.Core;

namespace BrireTo.SDK.VelveDor.ViewModels.Dialogs
{
    public partial class ModifyConnectionDialogViewModel : ReactiveObservableBase, ICustomDialogViewModel
    {
        CompositeDisposable _disposables;

        int _activatedCount;
        bool _isModifying;
        bool _fixedSite;
        bool _origFixedSite;
        bool _useSecureEnabled;
        bool _useSecure;
        Int32 _id;
        MeterType _type;
        string _serialNumber;

        KnownMeterReader _knownMeterList;
        ushort _origPort;
        string _origHost;

        string _okToolTip;

        private readonly Task _initialization;
        private string _title;
        private string _meterName;
        private string _host;
        private ushort _port;
        private string _useSecureContent;
        private string _useSecureContentTemplate;
        private string _useSecureToolTip;
        private bool _useDefaultPort;
        private string _useDefaultPortContent;
        private string _useDefaultPortToolTip;
        private ushort _customPortOverride;
        private string _password;
        private string _testConnectionResult;
        private IObservable<bool> _okayEnabled;
        private readonly ObservableAsPropertyHelper<bool> _isPortEnabled;
        private readonly ObservableAsPropertyHelper<bool> _isHostValid;
        private readonly ObservableAsPropertyHelper<bool> _isPortValid;
        private readonly ObservableAsPropertyHelper<bool> _isHostAndPortValid;

        private bool? _result;
        private bool _isModal;
        private bool _requestReset;

        /// <summary>
        /// The view answers this interaction with a resolution for a fixed-site conflict about the
        /// given known meter entry.
        /// </summary>
        private readonly Interaction<KnownMeterEntry, FixedSiteConflictResolution> _requestFixedSiteChangeResolution = new Interaction<KnownMeterEntry, FixedSiteConflictResolution>();

        private FixedSiteConflictResolution _resolution;

        DevicePanelViewModel _devPanel;

        private bool _isDisposed;

        private ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> _testConnectionCommand;
        private ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> _cancelCommand;
        private ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> _okayCommand;
        private ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> _resetCommand;

        public virtual Task Initialization { get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModifyConnectionDialogViewModel(DevicePanelViewModel devPanel)
        {
            _devPanel = devPanel;

            _isHostValid = this.WhenAnyValue(x => x.Host, h => Uri.CheckHostName(h) != UriHostNameType.Unknown).ToProperty(this, x => x.IsHostValid);
            // Port is unsigned, so 0 is the only value this check rejects.
            _isPortValid = this.WhenAnyValue(x => x.Port, p => p > 0).ToProperty(this, x => x.IsPortValid);
            _isPortEnabled = this.WhenAnyValue(x => x.UseDefaultPort, d => !d).ToProperty(this, x => x.IsPortEnabled);
            // This combined flag is the only gate on the Okay command below, and Okay stays
            // disabled until both the host and the port pass.
            _isHostAndPortValid = this.WhenAnyValue(x => x.IsHostValid, x => x.IsPortValid, (h, p) => h && p).ToProperty(this, x => x.IsHostAndPortValid);
            _okayCommand = ReactiveCommand.Create(OnOkay, this.WhenAnyValue(x => x.IsHostAndPortValid));
            _cancelCommand = ReactiveCommand.Create(OnCancel);
            _resetCommand = ReactiveCommand.Create(OnReset);

            // Type and IsModifying must be set before activation, because this block reads them
            // once to pick the starting port.
            this.WhenActivated((CompositeDisposable d) =>
            {
                _activatedCount++;

                // The assert only fires in debug builds, so the early return is what stops a
                // second activation from redoing the setup and replacing _disposables.
                System.Diagnostics.Debug.Assert(_activatedCount == 1, "ModifyConnectionDialogViewModel activations count: " + _activatedCount);
                if (_activatedCount > 1) return;

                _disposables = d;

                if (_knownMeterList == null)
                {
                    // If no reader is registered, the lookup gives null and the call to
                    // GetPortDefaults below throws. Later uses of the PortDefaults property also
                    // depend on this field having been set here.
                    _knownMeterList = Locator.Current.GetService<KnownMeterReader>();

                    
                    // A new connection starts on the non-secure default port for the meter type,
                    // and CustomPortOverride is given the same value. A modified connection keeps
                    // the Port that was assigned before activation.
                    if (!_isModifying)
                    {
                        PortDefaults pd = _knownMeterList.GetPortDefaults(_type, false);
                        this.Port = pd.NonSecure;
                        this.CustomPortOverride = _port;
                    }
                    
                }

                // This stream writes the field directly and does not go through the OkayEnabled
                // setter, so no change is raised. It exists for its side effect on OkToolTip. The
                // host is checked first, so when both the host and the port are invalid the
                // tooltip names the host.
                this._okayEnabled = this.WhenAnyValue<ModifyConnectionDialogViewModel, bool, bool, bool>(x => x.IsHostValid, x => x.IsPortValid, (z, p) =>
                    {
                        if (!z)
                        {
                            this.OkToolTip = "Current host address is not valid";
                            return false;
                        }

                        if (!p)
                        {
                            this.OkToolTip = "Current port number is not valid";
                            return false;
                        }

                        this.OkToolTip = null;
                        return true;
                    }
                );

                // Subscribing is what makes the tooltip update; the subscription goes into the
                // activation's disposables, so it stops when the view deactivates.
                d.Add(this._okayEnabled.Subscribe());
            });

            BrireTo.SDK.LorvaDex.Logging.Log.WriteLine("ModifyConnectionDialogViewModel()");
        }

        public string Title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.RaiseAndSetIfChanged(ref _title, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        async private void ActivateAsync(CompositeDisposable d)
        {
            await this.Initialization;
        }

        public string MeterName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.RaiseAndSetIfChanged(ref _meterName, value);
        }

        /// <summary>
        /// IsModifying skips port seeding on activation and enables the port switching in
        /// UseSecure.
        /// </summary>
        public bool IsModifying
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _isModifying = value;
        }

        public string Host
        {
            get => _host;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.RaiseAndSetIfChanged(ref _host, value);
        }

        public UInt16 Port
        {
            get => _port;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.RaiseAndSetIfChanged(ref _port, value);
        }

        /// <summary>
        /// The value is stored without change notification, so a bound view is not told when it
        /// changes.
        /// </summary>
        public bool FixedSite
        {
            get => _fixedSite;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _fixedSite = value;
        }

        public UInt16 CustomPortOverride
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => this.RaiseAndSetIfChanged(ref _customPortOverride, value);
        }

        public bool UseSecureEnabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.RaiseAndSetIfChanged(ref _useSecureEnabled, value);
            }
        }

        public bool UseSecure
        {
            get => _useSecure;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // After Dispose, all of this setter is skipped, including the content refresh
                // below.
                if (_isDisposed) return;

                if (!Equals(_useSecure, value))
                {
                    this.RaiseAndSetIfChanged(ref _useSecure, value);

                    // Port follows the secure flag only when modifying. With UseDefaultPort it
                    // always moves to the matching default. Otherwise it moves only if _origPort
                    // equals the other protocol's default. For example, with defaults 80 and 443,
                    // turning secure on with a custom port and _origPort 80 sets Port to 443,
                    // while _origPort 8080 leaves Port alone.
                    if (_isModifying)
                    {
                        ushort port;

                        if (_useSecure)
                        {
                            // PortDefaults reads _knownMeterList, so this path needs activation to
                            // have run first.
                            port = this.PortDefaults.Secure;

                            if (_useDefaultPort)
                            {
                                Port = port;
                            }
                            else
                            {
                                if (_origPort == this.PortDefaults.NonSecure)
                                {
                                    Port = port;
                                }
                            }
                        }
                        else
                        {
                            port = this.PortDefaults.NonSecure;

                            if (_useDefaultPort)
                            {
                                Port = port;
                            }
                            else
                            {
                                if (_origPort == this.PortDefaults.Secure)
                                {
                                    Port = port;
                                }
                            }
                        }
                    }
                }

                // This refresh runs even when the value did not change. It formats the stored
                // template with the current port; for example, a template of "Secure ({0})" and
                // port 443 shows "Secure (443)". It needs both UseSecureEnabled and a template set
                // through UseSecureContent.
                if (_useSecureEnabled)
                {
                    if (_useSecureContentTemplate != null)
                        this.RaiseAndSetIfChanged(ref _useSecureContent, string.Format(_useSecureContentTemplate, _port), nameof(UseSecureContent));
                }
            }
        }

        public string UseSecureContent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_isDisposed) return;
                // The raw value is kept as the format template and shown unformatted until the
                // next UseSecure set fills in the port.
                _useSecureContentTemplate = value;
                this.RaiseAndSetIfChanged(ref _useSecureContent, value);
            }
        }

        public string UseSecureToolTip
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_isDisposed) return;
                this.RaiseAndSetIfChanged(ref _useSecureToolTip, value);
            }
        }

        public bool UseDefaultPort
        {
            get => _useDefaultPort;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_isDisposed) return;

                this.RaiseAndSetIfChanged(ref _useDefaultPort, value);
            }
        }

        public string UseDefaultPortContent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_isDisposed) return;
                this.RaiseAndSetIfChanged(ref _useDefaultPortContent, value);
            }
        }

        public string UseDefaultPortToolTip
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_isDisposed) return;
                this.RaiseAndSetIfChanged(ref _useDefaultPortToolTip, value);
            }
        }

        public string Password
        {
            get => _password;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_isDisposed) return;
                this.RaiseAndSetIfChanged(ref _password, value);
            }
        }

        public string TestConnectionResult
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_isDisposed) return;
                this.RaiseAndSetIfChanged(ref _testConnectionResult, value);
            }
        }

        public string OkToolTip
        {
            get => _okToolTip;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_isDisposed) return;
                this.RaiseAndSetIfChanged(ref _okToolTip, value);
            }
        }

        /// <summary>
        /// Activation overwrites the backing field without going through this setter, so a value
        /// assigned here before activation is replaced.
        /// </summary>
        public IObservable<bool> OkayEnabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_isDisposed) return;
                this.RaiseAndSetIfChanged(ref _okayEnabled, value);
            }
        }

        /// <summary>
        /// These read the cached values of the reactive helpers built in the constructor, so each
        /// one reflects the last value that its source emitted.
        /// </summary>
        public bool IsPortEnabled { [MethodImpl(MethodImplOptions.NoInlining)] get => _isPortEnabled.Value; }
        public bool IsHostValid { [MethodImpl(MethodImplOptions.NoInlining)] get => _isHostValid.Value; }
        public bool IsPortValid { [MethodImpl(MethodImplOptions.NoInlining)] get => _isPortValid.Value; }
        public bool IsHostAndPortValid { [MethodImpl(MethodImplOptions.NoInlining)] get => _isHostAndPortValid.Value; }

        public bool? Result { get => _result; [MethodImpl(MethodImplOptions.NoInlining)] set => this.RaiseAndSetIfChanged(ref _result, value); }

        public bool IsModal { [MethodImpl(MethodImplOptions.NoInlining)] set => _isModal = value; }

        public bool RequestReset { [MethodImpl(MethodImplOptions.NoInlining)] set => _requestReset = value; }

        public Int32 Id { [MethodImpl(MethodImplOptions.NoInlining)] set => _id = value; }

        public MeterType Type { [MethodImpl(MethodImplOptions.NoInlining)] set => _type =  value; }

        public string SerialNumber { [MethodImpl(MethodImplOptions.NoInlining)] set => _serialNumber = value; }

        /// <summary>
        /// This is set privately and raises no change notification, so a bound view is not told
        /// when it changes.
        /// </summary>
        public FixedSiteConflictResolution Resolution { get => _resolution; [MethodImpl(MethodImplOptions.NoInlining)] private set => _resolution = value; }

        public DevicePanelViewModel DevicePanel { [MethodImpl(MethodImplOptions.NoInlining)] get => _devPanel; }

        public bool IsDisposed { [MethodImpl(MethodImplOptions.NoInlining)] set => _isDisposed = value; }

        public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> TestConnectionCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _testConnectionCommand;
        }

        public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> CancelCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _cancelCommand;
        }

        public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> OkayCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _okayCommand;
        }

        public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> ResetCommand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _resetCommand;
        }


        public Interaction<KnownMeterEntry, FixedSiteConflictResolution> RequestFixedSiteChangeResolution { [MethodImpl(MethodImplOptions.NoInlining)] get => _requestFixedSiteChangeResolution; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnCancel()
        {
            BrireTo.SDK.LorvaDex.Logging.Log.WriteLine("ModifyConnectionDialogViewModel.OnCancel()");

            Result = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnOkay()
        {
            Result = true;
        }

        /// <summary>
        /// UseSecure is cleared before UseDefaultPort is set, so any port move it triggers uses the
        /// old default-port choice. The empty host makes IsHostValid false, but Result is still set
        /// to true. After Dispose, the two guarded setters do nothing while Host, FixedSite and
        /// Result are still written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnReset()
        {
            UseSecure = false;
            UseDefaultPort = true;
            Host = String.Empty;
            FixedSite = false;
            Result = true;
        }

        /// <summary>
        /// The defaults are queried from the reader on every access rather than cached, and this
        /// throws until activation has loaded _knownMeterList.
        /// </summary>
        PortDefaults PortDefaults => _knownMeterList.GetPortDefaults(_type, false);

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The base cleanup runs first. Then the flag is raised that turns the guarded setters
            // above into no-ops.
            base.Dispose(disposing);

            this.IsDisposed = true;
        }
    }
}
