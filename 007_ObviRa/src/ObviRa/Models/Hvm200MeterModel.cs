/*
 * Partial meter model that exposes the device's indicator and notification state as reactive
 * properties and mirrors notification values into Settings. When battery flags arrive and
 * Settings.AutoPowerOn is set, it starts a low-battery shutdown. File read callbacks write each
 * received block into the memory stream chosen by the event's token and publish download progress
 * to Settings. Disposal always calls the base first, then releases the pending-operation resources
 * and clears the file list once.
 */
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.BraviRa;
using BrireTo.SDK.ObviRa.Base;
using BrireTo.SDK.ObviRa.Interface;
using BrireTo.SDK.MimeMex;
using BrireTo.SDK.SyleTo;
using BrireTo.SDK.TelvoTec;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NeoSmart.AsyncLock;
using ReactiveUI;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using static BrireTo.SDK.ObviRa.Base.HvmMeterModelBase;

namespace BrireTo.SDK.ObviRa.Models
{
    public partial class Hvm200MeterModel
        : HvmMeterModelBase, IHvm200MeterModel
    {
        #region Field
        private Task _initialization;
        private Indicator _indicatorFlags;
        private Indicator2 _indicatorFlags2;
        private NotificationID _notifyId;
        private NotificationFlag _notifyFlags;
        private bool _isRecoveryImageSet;
        private JArray _FileList;
        private CompositeDisposable _disposables;
        private int _activatedCount;
        public static readonly int FileListPageSize;
        private FileManagerHelperBase _fmHelper;
        private int _oldFileCount;
        private bool _inGettingListing;
        private readonly int _cmdDelay;

        #endregion
        public override Task Initialization
        {
            get
            {
                return _initialization;
            }
        }
        public Indicator IndicatorFlags
        {
            set
            {
                this.RaiseAndSetIfChanged(ref _indicatorFlags, value);
                // The new flags are stored and announced before this check, so observers see the
                // battery state before the shutdown starts.
                if (value.HasAnyFlag2(Indicator.CRITICAL_BATTERY, Indicator.LOW_BATTERY))
                {
                    if (Settings.AutoPowerOn)
                        LowBatteryShutDown();
                }
            }
        }
        public Indicator2 IndicatorFlags2
        {
            set
            {
                this.RaiseAndSetIfChanged(ref _indicatorFlags2, value);
            }
        }
        public NotificationID NotifyId
        {
            set
            {
                this.RaiseAndSetIfChanged(ref _notifyId, value);
                // Settings is written on every set, even when RaiseAndSetIfChanged finds the value
                // unchanged and raises nothing.
                Settings.NotificationID = value;
            }
        }
        public NotificationFlag NotifyFlags
        {
            set
            {
                this.RaiseAndSetIfChanged(ref _notifyFlags, value);
                Settings.NotificationFlag = value;
            }
        }
        public bool IsRecoveryImageSet { set => this.RaiseAndSetIfChanged(ref _isRecoveryImageSet, value); }
        public JArray FileList { get => _FileList; private set => this.RaiseAndSetIfChanged(ref _FileList, value); }

        private void OnNotifyRead(object sender, FileReadEventArgs e)
        {
            DateTime dt = DateTime.Now;

            // The token picks which memory stream receives this block, so reads for different
            // tokens go to separate streams.
            _fmHelper.WriteToStream(e, GetMemoryStream(e.Token));

            System.Diagnostics.Debug.Write("\nOnNotifyRead total secs elapsed : " + DateTime.Now.Subtract(dt).TotalSeconds+"\n");
            // Progress is the block count times the block size, for example 10 blocks of 512 gives
            // 5120.
            Settings.RecordsDownloadStatus = e.Count * e.BlockSize;
        }
        #region IsDisposed
        private bool _isDisposed;
        public override bool IsDisposed
        {
            get => _isDisposed;
            set { this.RaiseAndSetIfChanged(ref _isDisposed, value); }
        }
        protected override void Dispose(bool disposing)
        {
            // The base dispose runs on every call, before the guard, so only this class's cleanup
            // is limited to the first call.
            base.Dispose(disposing);
            if (IsDisposed)
                return;

            System.Diagnostics.Debug.WriteLine($"Disposing {nameof(Hvm200MeterModel)}");

            // Managed resources are released only on the disposing path, but IsDisposed is set on
            // both paths.
            if (disposing)
            {
                _logConfigLoadingPending?.Dispose();
                _logConfigLoadingPending = null;

                _meterInformationPending?.Dispose();
                _meterInformationPending = null;

                _meterInformationPending2?.Dispose();
                _meterInformationPending2 = null;

                _exportBusyIndicatorContent?.Dispose();
                _exportBusyIndicatorContent = null;

                // Going through the property raises a change notification, so bound views see the
                // list cleared.
                FileList = null;
                _oldFileCount = 0;
                _disposables?.Dispose();
                _disposables = null;
            }

            IsDisposed = true;
        }

        #endregion
    }
}
