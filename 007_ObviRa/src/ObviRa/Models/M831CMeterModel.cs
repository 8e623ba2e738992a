/*
 * Holds part of a meter model's reactive state and exposes it through setter-only properties that
 * raise change notifications. Four of the setters also queue a delegate through DispatchState that
 * copies the new value into an OPSTATE3_METRICS, OPSTATE0_RUN or OPSDIALOGS object, but only once
 * _activatedCount is above zero. Disposal releases TransmitIndicator before handing off to the
 * base class, and is guarded so repeated calls do nothing.
 */
using System;
using System.Linq;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.BraviRa.Utilities;
using BrireTo.SDK.ObviRa.Entities;
using BrireTo.SDK.ObviRa.Interface;
using BrireTo.SDK.MimeMex;
using BrireTo.SDK.SyleTo;
using BrireTo.SDK.TelvoTec;
using Newtonsoft.Json.Linq;
using NeoSmart.AsyncLock;
using ReactiveUI;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using System.Reactive.Disposables;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.BraviRa;
using Convert = System.Convert;
using System.Net.Http;

namespace BrireTo.SDK.ObviRa.Models
{
    public partial class M831CMeterModel : M831AMeterModel, I831CMeterModel, IMeterHasSD2Flash
    {
        #region Private Fields
        private System.Threading.Tasks.Task _initialization;
        private Indicator _indicatorFlags;
        private Indicator2 _indicatorFlags2;
        private NotificationID _notifyId;
        private NotificationFlag _notifyFlags;
        private bool _isRecoveryImageSet = false;
        private string _unbundlingMessages;
        private System.Reactive.Disposables.SerialDisposable _panelSub;
        private CoreState _coreSlmState = CoreState.NonSLMFunction;
        private int sockId;
        private bool hadConnectedWs;
        #endregion

        /// <summary>
        /// Overrides the base member by returning whatever task is held in _initialization.
        /// </summary>
        public override Task Initialization => _initialization;

        public Indicator IndicatorFlags
        {
            set
            {
                // RaiseAndSetIfChanged stores the value and notifies only when it differs, but the
                // dispatch below still runs on every set.
                this.RaiseAndSetIfChanged(ref _indicatorFlags, value);
                // The delegate ignores its argument and copies the value only while
                // _activatedCount is positive, so values set before activation are not copied
                // here.
                DispatchState((ss) => {
                    if (_activatedCount > 0)
                        OPSTATE3_METRICS.IndicatorFlags = value;
                });
            }
        }
        public Indicator2 IndicatorFlags2
        {
            set
            {
                this.RaiseAndSetIfChanged(ref _indicatorFlags2, value);
                // Same pattern as IndicatorFlags, but the value goes to OPSTATE0_RUN instead of
                // OPSTATE3_METRICS.
                DispatchState((ss) => {
                    if (_activatedCount > 0)
                        OPSTATE0_RUN.IndicatorFlags2 = value;
                });
            }
        }
        public NotificationID NotifyId
        {
            set
            {
                this.RaiseAndSetIfChanged(ref _notifyId, value);
                // NotifyId and NotifyFlags both write into the same OPSDIALOGS object, each under
                // the same activation check.
                DispatchState((ss) => {
                    if (_activatedCount > 0)
                        OPSDIALOGS.NotifyId = value;
                });
            }
        }
        public NotificationFlag NotifyFlags
        {
            set
            {
                this.RaiseAndSetIfChanged(ref _notifyFlags, value);
                DispatchState((ss) => {
                    if (_activatedCount > 0)
                        OPSDIALOGS.NotifyFlags = value;
                });
            }
        }
        public bool IsRecoveryImageSet
        {
            set => this.RaiseAndSetIfChanged(ref _isRecoveryImageSet, value);
        }
        public string UnbundlingMessages
        {
            set => this.RaiseAndSetIfChanged(ref _unbundlingMessages, value);
        }
        public System.Reactive.Disposables.SerialDisposable PanelSub
        {
            set => this.RaiseAndSetIfChanged(ref _panelSub, value);
        }
        public CoreState CoreState
        {
            set => this.RaiseAndSetIfChanged(ref _coreSlmState, value);
        }
        public int SockId
        {
            set => this.RaiseAndSetIfChanged(ref sockId, value);
        }
        public bool HadConnectedWebSocket
        {
            set => this.RaiseAndSetIfChanged(ref hadConnectedWs, value);
        }

        /// <summary>
        /// Readonly, so these can only be assigned in a constructor.
        /// </summary>
        readonly uint _uploadMaxRetries;
        readonly uint _uploadBlockSize;

        /// <summary>
        /// When this view model is activated, we want to request more information from the device
        /// By the same token, since all the underlying panels are view models that also activate, we
        /// cannot request until all of the underlying panels have been activated.
        /// </summary>
        int _activatedCount = 0;
        readonly int _cmdDelay;

        bool _isDisposed = false;
        /// <summary>
        /// A plain field backs this override, so any caller can set it, and a true value makes
        /// Dispose skip all cleanup.
        /// </summary>
        public override bool IsDisposed
        {
            get => _isDisposed;
            set => _isDisposed = value;
        }
        CompositeDisposable _disposables;

        #region IMeter implementation
        protected override void Dispose(bool disposing)
        {
            // Returns when called with disposing false or when already disposed, so a second call
            // neither disposes TransmitIndicator again nor reaches the base class.
            if (!disposing || IsDisposed)
                return;
            // TransmitIndicator is released before base.Dispose runs.
            TransmitIndicator.Dispose();
            base.Dispose(disposing);
        }
        #endregion
    }
}
