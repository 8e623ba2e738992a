/*
 * Declares the Mx21 view model as a partial class over the M730 view model and holds its shared
 * state: display fields, command fields, an activation counter and a disposable container. Each
 * writable display property overrides only the setter and stores through RaiseAndSetIfChanged, so
 * bindings hear of a change only when the value differs. The read-only info blocks come from
 * ObservableAsPropertyHelper instances, which return the latest value of the observable they wrap.
 * The other partial files reach the device through MyModel and md.ConnectionManager. After an
 * update they call ReestablishModelAsync, which can replace MeterModel.
 */
using GalaSoft.MvvmLight.Command;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.BraviRa.Interface;
using BrireTo.SDK.ObviRa.Interface;
using BrireTo.SDK.ObviRa.Utilities;
using BrireTo.SDK.MimeMex.Properties;
using BrireTo.SDK.SyleTo;
using BrireTo.SDK.TelvoTec;
using BrireTo.SDK.VelveDor.Interface;
using BrireTo.SDK.VelveDor.Utilities;
using Newtonsoft.Json.Linq;
using System;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;
using ReactiveUI;

namespace BrireTo.SDK.VelveDor.ViewModels
{
    public partial class Mx21MeterViewModel
        : M730MeterViewModel, IMx21MeterViewModel 
    {
        /// <summary>
        /// Returned as the base Initialization task, so callers awaiting view model start-up get
        /// this field.
        /// </summary>
        readonly Task _initialization;
        public override Task Initialization => _initialization;

        private string _infoTag1;
        /// <summary>
        /// Only the setter is overridden; RaiseAndSetIfChanged stores the value and raises
        /// PropertyChanged only when it differs from the stored one.
        /// </summary>
        public override string InfoTag1 { set { this.RaiseAndSetIfChanged(ref _infoTag1, value); } }

        private string _infoTag2;
        public override string InfoTag2 { set { this.RaiseAndSetIfChanged(ref _infoTag2, value); } }

        private string _infoTag3;
        public override string InfoTag3 { set { this.RaiseAndSetIfChanged(ref _infoTag3, value); } }

        private string _infoTag4;
        public override string InfoTag4 { set { this.RaiseAndSetIfChanged(ref _infoTag4, value); } }

        /// <summary>
        /// Value yields the most recent item pushed by the observable this helper was built from.
        /// </summary>
        private readonly ObservableAsPropertyHelper<string> _infoBlock1;
        public override string InfoBlock1 => _infoBlock1.Value;

        private readonly ObservableAsPropertyHelper<string> _infoBlock2;
        public override string InfoBlock2 => _infoBlock2.Value;

        private readonly ObservableAsPropertyHelper<string> _infoBlock3;
        public override string InfoBlock3 => _infoBlock3.Value;

        private readonly ObservableAsPropertyHelper<string> _infoBlock4;
        public override string InfoBlock4 => _infoBlock4.Value;

        private string _block1String;
        public override string Block1String { set { this.RaiseAndSetIfChanged(ref _block1String, value); } }

        private string _block2String;
        public override string Block2String { set { this.RaiseAndSetIfChanged(ref _block2String, value); } }

        private string _block3String;
        public override string Block3String { set { this.RaiseAndSetIfChanged(ref _block3String, value); } }

        private string _block4String;
        public override string Block4String { set { this.RaiseAndSetIfChanged(ref _block4String, value); } }

        IObservable<bool> _canStartPanelUpdate;
        IObservable<bool> _canStopPanelUpdate;
        private CompositeDisposable _disposables = new CompositeDisposable();

        /// <summary>
        /// Raised by IncrementActivation once Activate has finished reading settings.
        /// </summary>
        int _activatedCount = 0;

        ReactiveCommand<Unit, Unit> _updateFirmwareCommand;
        ReactiveCommand<Unit, Unit> _updateOptionsCommand;
        ReactiveCommand<Unit, Unit> _updateDfuModeCommand;
        ReactiveCommand<Unit, Unit> _startPanelUpdateCommand;
        ReactiveCommand<Unit, Unit> _stopPanelUpdateCommand;

        /// <summary>
        /// A direct cast, so it throws InvalidCastException if MeterModel is not an
        /// IMx21MeterModel. It re-reads MeterModel on each access, so it follows any model swapped
        /// in by ReestablishModelAsync.
        /// </summary>
        public IMx21MeterModel MyModel => (IMx21MeterModel)MeterModel;

        public override void OnUpdateProgress(object sender, ProgressEventArgs e) { }

        private void UpdateMeterRunStateChange() { }

        public override bool IsDisposed { set => base.IsDisposed = value; }
        protected override void Dispose(bool disposing) { }

        private bool _isDisposed = false;

        /// <summary>
        /// Fixed to Mx21 whatever model object is attached.
        /// </summary>
        public override Interface.MeterModel DeviceModel => Interface.MeterModel.Mx21;
    }
}
