/*
 * Base class for meters whose Initialization task loads the meter's properties, sends the current
 * clock to the meter and then hooks activation through a ViewModelActivator. The first counted
 * activation starts the comms monitor, a 20-second status poll that feeds the queue count and
 * MeterStatusHeader, and a device-error handler. Every activation increments _activatedCount and
 * queues the matching decrement. Dispose closes the connection and tells listeners the model is
 * inactive, and a failed initialization marks the model disposed.
 */
using System;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.BraviRa.Models;
using BrireTo.SDK.ObviRa.Interface;
using BrireTo.SDK.SyleTo;
using BrireTo.SDK.SyleTo.Interface;
using Newtonsoft.Json.Linq;
using ReactiveUI;
using Splat;
using BrireToFileType = BrireTo.SDK.LorvaDex.Core.FileSystem.FileType;
using static BrireTo.SDK.LorvaDex.Core.CommandDefinitions;

namespace BrireTo.SDK.ObviRa.Base
{
    [DataContract]
    public abstract partial class HvmMeterModelBase : MeterModelBase, IHvmMeterModel
    {
        private Task _initialization;
        private System.Reactive.Disposables.CompositeDisposable _disposables;
        private int _activatedCount;
        private readonly int _cmdDelay;
        private const int EraseAllDataFiles = 262164;
        private bool _isDisposed;
        /// <summary>
        /// The first read starts InitializeAsync and caches its task, so every later read awaits
        /// that same run, including its exception if it failed.
        /// </summary>
        public override Task Initialization => _initialization ?? (_initialization = InitializeAsync());

        public override bool IsDisposed { set => _isDisposed = value; }

        /// <summary>
        /// Exceptions are logged and not rethrown; if the connection's Dispose throws, the
        /// remaining steps are skipped and _isDisposed stays false.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                _connection?.Dispose();
                OnActivated?.Invoke(this, new ActivationEventArgs {Activated = false});
                _isDisposed = true;
                GC.Collect();
                _activatedCount = 0;
            }
            catch (Exception ex)
            {
                LogHost.Default.Error(ex, $"Failed to dispose {Name}");
            }
        }

        /// <summary>
        /// WhenActivated calls this once per activation and passes in that activation's disposable
        /// set, which shadows the field of the same name; the shared setup runs only while no
        /// activation is counted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private async void StartActivatable(System.Reactive.Disposables.CompositeDisposable _disposables)
        {
            if (_activatedCount == 0)
            {
                await InitiateCommsMonitorAsync();

                // SelectMany does not wait for a previous request, so a status call slower than 20
                // seconds overlaps the next one; responses without a header, or whose parsed
                // header is invalid, are dropped.
                var meterStatusTimer = Observable.Interval(TimeSpan.FromSeconds(20), RxApp.MainThreadScheduler)
                    .SelectMany(_ => GetMeterStatusInternalAsync(RequestPriority.Burst, 10, 0.5))
                    .Where(response => response.HasProperty("header"))
                    .Select(Mx2HeaderHelper.Create)
                    .Where(helper => helper.IsValid)
                    .Subscribe(
                        helper =>
                        {
                            CommunicationQueue.UpdateEnqueuedCount((int) helper.CommandQueueLength);
                            MeterStatusHeader = helper;
                        });

                _disposables.Add(meterStatusTimer);

                void OnDeviceError(object sender, CommErrorEventArgs eventArgs)
                {
                    try
                    {
                        UpdateMeterStatusMode(MeterStatusModeType.CommunicationError);
                        var error = new CommErrorEventArgs(eventArgs.Exception, Name);
                        HandleDeviceError(this, error);
                        OnDeviceCommunicationError?.Invoke(this, error);
                        // Disposing the activation's set stops the status poll, detaches this
                        // handler and runs the counter decrement; any exception here is swallowed
                        // so it never reaches the connection that raised the event.
                        _disposables.Dispose();
                    }
                    catch
                    {
                    }
                }

                // The local copy lets the unsubscribe lambda detach from this exact connection
                // even if _connection is replaced later.
                var connection = _connection;
                if (connection != null)
                {
                    connection.DeviceError += OnDeviceError;
                    _disposables.Add(System.Reactive.Disposables.Disposable.Create(() => connection.DeviceError -= OnDeviceError));
                }
            }

            _activatedCount++;
            _disposables.Add(System.Reactive.Disposables.Disposable.Create(() => _activatedCount--));
            OnActivated?.Invoke(this, new ActivationEventArgs {Activated = true});
        }

        private async Task<IHvmMeterModel> InitializeAsync()
        {
            if (_isDisposed)
                throw new ObjectDisposedException(GetType().Name, $"{GetType()} has been disposed.");
            try
            {
                if (!_initialized)
                    await InitializeMeterPropertiesAsync();
                await SetTimeAsync();
                _initialized = true;
                // WhenActivated registers with this Activator, so the Activator must exist first.
                Activator = new ViewModelActivator();
                this.WhenActivated(StartActivatable);
                OnInitialized?.Invoke(this, EventArgs.Empty);
                return this;
            }
            catch
            {
                _isDisposed = true;
                throw;
            }
            finally
            {
                // Runs on both success and failure, so IsInitialized only means an attempt
                // finished; the log line uses _initialized to tell the two cases apart.
                IsInitialized = true;
                LogHost.Default.Info(_initialized
                    ? $"After Initialization [PID:{ProductId}][Serial Number:{SerialNumber}][Firmware Version:{FirmwareVersion}]"
                    : $"{this} failed to initialize.");
            }
        }

        #region Meter Time

        private async Task<Newtonsoft.Json.Linq.JObject> SetTimeAsync()
        {
            var utcTicks = (long)(DateTime.UtcNow.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0,
                                      DateTimeKind.Utc)).TotalMilliseconds; // Convert to delta (from Unix Time)
            // Integer division truncates, so 5,999 ms gives 5 and the payload is _writeTimeCommand
            // followed by 5.
            var normalizedTicks = utcTicks / 1000; // Converts from milli-seconds to seconds
            var command = $"{_writeTimeCommand}{normalizedTicks}";
            var cmd = CommandFactory(SetMeterTimeDateCmdKey, new PayloadCommand {PayloadCmd = command});
            return JObject.FromObject(await SetTimeInternalAsync(cmd, 100));
        }

        #endregion
    }
}
