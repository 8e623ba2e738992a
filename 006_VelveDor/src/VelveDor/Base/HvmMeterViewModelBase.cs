/*
 * Checks the link when OnActivated runs. It sends the current run state and requires the reply to
 * carry the handshake marker and a true success flag. It then fetches firmware versions and opens
 * an update prompt when an old version comes back. Disposal here only flips an observable flag.
 */
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.VelveDor.Interface;
using BrireTo.SDK.VelveDor.Utilities;
using Newtonsoft.Json.Linq;
using ReactiveUI;
using System;
using System.Diagnostics;
using System.Reactive.Disposables;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace BrireTo.SDK.VelveDor.Base
{
    public abstract partial class HvmMeterViewModelBase : MeterViewModelBase, IHvmMeterViewModel
    {
        public override Task Initialization { get; }

        private readonly Task _initialization;

        private CompositeDisposable _disposables;

        /// <summary>
        /// The setter raises a change notification only when the value actually differs, so setting
        /// true twice notifies once.
        /// </summary>
        public override bool IsDisposed
        {
            set
            {
                RaiseAndSetIfChanged(ref _isDisposed, value);
            }
        }
        private bool _isDisposed;

        /// <summary>
        /// Being async void, nothing can await this or see its errors, so every exception is
        /// caught, written to debug output and flagged by Debug.Fail in debug builds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private async void OnActivated(CompositeDisposable d)
        {
            try
            {
                LorvaDex.Core.RunState state = RunState;
                LorvaDex.Core.JsonResponse response = await SendRunStateAsync(state);

                // Checked only in debug builds; release builds carry on with whatever response
                // type came back.
                System.Diagnostics.Debug.Assert(LorvaDex.Core.JsonResponse.ResponseType.Response == response.Type);
                string match = Strings.ConnectHandshake;
                Newtonsoft.Json.Linq.JObject json = await ProcessResponseAsync(response.JSON);
                // A missing or null success field casts to null and fails the HasValue check
                // below.
                bool? success = (bool?)json["success"];
                // Both must hold: some raw item matches the handshake text ignoring case, and
                // success is true.
                if (System.Linq.Enumerable.Any(response.Raw, (x) => match.Equals(x.ToString(), System.StringComparison.OrdinalIgnoreCase)) && (success.HasValue && success == true))
                {
                    // The seconds and microseconds from the reply are passed along to fetch the
                    // old and new version pair.
                    System.Tuple<string, string> versions = await GetFirmwareVersionsAsync((uint)json["seconds"], (uint)json["microseconds"]);
                    // A null or empty old version means no update prompt is shown.
                    if (!string.IsNullOrEmpty(versions.Item1))
                    {
                        UpdateMeter updateViewModelOldVersion0NewVersion1 = new UpdateMeter(this, LorvaDex.Core.UpdateType.OldVersion0NewVersion1)
                        {
                            OldVersion = versions.Item1,
                            NewVersion = versions.Item2
                        };
                        updateViewModelOldVersion0NewVersion1.UpdateViewModel = this;
                        this.OnOpenUpdateMeter(updateViewModelOldVersion0NewVersion1);
                    }
                }
            }
            catch (System.Exception e)
            {
                System.Diagnostics.Debug.WriteLine(e);
                Debug.Fail("Add Error!");
            }
            // Runs after the try/catch, so the disposables are released on both success and
            // failure; the IsDisposed check skips a second dispose.
            lock (_disposables)
            {
                if (!_disposables.IsDisposed)
                {
                    _disposables.Dispose();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (!IsDisposed)
            {
                IsDisposed = true;
            }
        }

        private int _activatedCount;
    }
}
