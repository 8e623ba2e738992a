/*
 * Supplies state for the partial Hvm200 meter view model on HvmMeterViewModelBase, which also
 * implements IKeyGenOptionUpdate. That state is the initialization task, the firmware and options
 * commands, the cancel and reboot flags, the connection type kept for a reboot, an UpdateMeter
 * instance, and two observable properties for access-point mode and update type.
 */
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.ObviRa.Interface;
using BrireTo.SDK.VelveDor.Base;
using BrireTo.SDK.VelveDor.Interface;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ReactiveUI;
using BrireTo.SDK.LDDialogServiceStd.Core;
using BrireTo.SDK.VelveDor.ViewModels.Dialogs;
using BrireTo.SDK.VelveDor.Utilities;
using Humanizer;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.MimeMex;
using BrireTo.SDK.LorvaDex.Logging;

namespace BrireTo.SDK.VelveDor.ViewModels
{
    public partial class Hvm200MeterViewModel : HvmMeterViewModelBase, IHvm200MeterViewModel, IKeyGenOptionUpdate
    {
        public void UpdateProcess()
        {
        }

        private readonly Task _initialization;
        public override Task Initialization { get => _initialization; }

        #region Event Handlers

        /// <summary>
        /// Write-only flags: setting CancelUpdate or IsRebootComplete stores the value in its
        /// backing field and raises no change notification.
        /// </summary>
        private bool _cancelUpdate = false;
        public bool CancelUpdate { set => _cancelUpdate = value; }

        private bool _isRebootComplete = false;
        public bool IsRebootComplete { set => _isRebootComplete = value; }

        #endregion

        #region Command Accessors

        private ReactiveCommand<Unit, Unit> _updateFirmwareCommand;
        public override ReactiveCommand<Unit, Unit> UpdateFirmwareCommand => _updateFirmwareCommand;

        private ReactiveCommand<Unit, Unit> _updateOptionsCommand;

        #endregion

        #region Helpers

        private LorvaDex.Legacy.ConnectionType _rebootConnType;

        private bool isAccessPoint;
        /// <summary>
        /// RaiseAndSetIfChanged stores the value and raises a change notification only when it
        /// differs, so setting true twice notifies once. The private setter limits changes to this
        /// class.
        /// </summary>
        public bool IsAccessPoint
        {
            get { return isAccessPoint; }
            private set { this.RaiseAndSetIfChanged(ref isAccessPoint, value); }
        }

        private UpdateType updateType;
        public UpdateType UpdateType
        {
            get { return updateType; }
            private set { this.RaiseAndSetIfChanged(ref updateType, value); }
        }

        private UpdateMeter _updateMeter;

        #endregion

        private CompositeDisposable _disposables = null;
        private int _activatedCount;

        /// <summary>
        /// Null when MeterModel is null or not an IHvm200MeterModel, because the as cast does not
        /// throw.
        /// </summary>
        public IHvm200MeterModel MyModel => MeterModel as IHvm200MeterModel;

        private bool _isDisposed = false;
        public override bool IsDisposed { set => _isDisposed = value; }

        protected override void Dispose(bool disposing) { }

        private void AddCommandExceptionHandler(CompositeDisposable d) { }
    }
}
