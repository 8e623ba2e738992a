/*
 * Exposes, for one part of the partial Hvm100 meter view model on HvmMeterViewModelBase, the
 * initialization task, the firmware-update command, a typed model and a disposed flag, all as
 * overrides of base members.
 */
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.ObviRa.Interface;
using BrireTo.SDK.VelveDor.Base;
using BrireTo.SDK.VelveDor.Interface;
using ReactiveUI;
using BrireTo.SDK.VelveDor.Utilities;
using Newtonsoft.Json.Linq;
using BrireTo.SDK.MimeMex;
using BrireTo.SDK.LorvaDex.Logging;

namespace BrireTo.SDK.VelveDor.ViewModels
{
    public partial class Hvm100MeterViewModel : HvmMeterViewModelBase, IHvm100MeterViewModel
    {
        /// <summary>
        /// Readonly, so only a field initializer or a constructor can assign it, and Initialization
        /// hands out this same task on every read.
        /// </summary>
        private readonly Task _initialization;
        private CompositeDisposable _disposables = null;
        private int _activatedCount;

        public override Task Initialization { get => _initialization; }

        #region Command Accessors

        private ReactiveCommand<Unit, Unit> _updateFirmwareCommand;
        public override ReactiveCommand<Unit, Unit> UpdateFirmwareCommand => _updateFirmwareCommand;

        #endregion

        /// <summary>
        /// The as cast yields null instead of throwing when MeterModel is null or not an
        /// IHvm100MeterModel, so callers must check for null.
        /// </summary>
        public IHvm100MeterModel MyModel => MeterModel as IHvm100MeterModel;

        private bool _isDisposed = false;
        public override bool IsDisposed { set => _isDisposed = value; }

        protected override void Dispose(bool disposing) { }

        private void AddCommandExceptionHandler(CompositeDisposable d) { }
    }
}
