/*
 * Builds a meter model around a connection and keeps its preference properties in step with the
 * meter and the connection. ComposeAMeterModel sets up connection data and binds app data, then
 * starts BindDataAsync without waiting for it, then binds the connection parameters. BindDataAsync
 * binds each meter parameter, waits for the other parameters, loads the last data, and then
 * reports later changes to the listed properties through OnTablesValueChanged.
 * BindConnectionParams copies the connection's baud, port and transmit strategy into the matching
 * preference properties.
 */
using BrireTo.SDK.LorvaDex.Exceptions;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.ObviRa.Interface;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ReactiveUI;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading.Tasks;

namespace BrireTo.SDK.ObviRa.Models
{
    public partial class M831AMeterModel : SlmMeterModelBase, I831AMeterModel
    {
        private Task _initialization;
        private CompositeDisposable _disposables;
        int _activatedCount = 0;
        bool _isDisposed = false;

        /// <summary>
        /// BindDataAsync is async void, so this method returns before that binding finishes, and
        /// callers can't await it or catch its exceptions.
        /// </summary>
        public async override Task<I831AMeterModel> ComposeAMeterModel(IConnection c, CompositeDisposable d)
        {
            SetupConnectionData(c);
            BindAppData();
            BindDataAsync(d);
            BindConnectionParams();
            return this;
        }

        public override Task Initialization => _initialization ?? Task.CompletedTask;

        public override bool IsDisposed
        {
            set
            {
                _isDisposed = value;
            }
        }
        /// <summary>
        /// The _isDisposed guard makes repeat calls do nothing, so _activatedCount drops by at most
        /// one and never below zero.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_isDisposed) return;
            if (_activatedCount > 0)
                _activatedCount--;


            _isDisposed = true;
        }
        #region Bindings
        private async void BindDataAsync(CompositeDisposable d)
        {
            // Each meter binding is started without being awaited, so these bindings can still be
            // running while BindOtherParamsAsync runs.
            foreach (var pair in MeterParams)
            {
                BindMeterToLDAsync(pair);
            }

            await BindOtherParamsAsync();

            // WhenAnyValue emits the current values as soon as it is subscribed, and Skip(1) drops
            // that first emission. Only later changes call OnTablesValueChanged.
            GetLastData();

            // bind data changes to repository
            this
                .WhenAnyValue(
                    x => x.MeterParams,
                    x => x.PrefMeterSN,
                    x => x.PrefModel,
                    x => x.PrefBaud,
                    x => x.PrefPopup,
                    x => x.PrefIsOld86x,
                    x => x.PrefPort,
                    x => x.PrefUseModem,
                    x => x.PrefTxStrategy,
                    x => x.CurrentFileName
                )
                .Skip(1)
                .Subscribe(x => OnTablesValueChanged())
                .DisposeWith(d);
        }
        #endregion
        

        [Description("Set up the meter connection.  Code is the same for all meters.")]

        private void BindConnectionParams()
        {
            // A change to any one of Baud, Port or TxStrategy copies all three values. The first
            // emission on subscribe copies them once when the binding is made.
            Connection
                .WhenAnyValue(
                    x => x.Baud,
                    x => x.Port,
                    x => x.TxStrategy)
                .Subscribe((x) =>
                {
                    PrefBaud = Connection.Baud;
                    PrefPort = Connection.Port; ;
                    PrefTxStrategy = Connection.TxStrategy;
                })
                .DisposeWith(_disposables);

        }
        #region Methods
        /// <summary>
        /// Conditional("DEBUG") removes calls to this method from builds where DEBUG is not
        /// defined.
        /// </summary>
        [Conditional("DEBUG")]
        public void LDTestSimpleSql()
        {
            LDPut($"{this.GetType().Name}: TestSimpleSql");
            _repo.TestAddDriveOperation();
            _repo.TestAddArchiveOperation();
        }
#endregion
    }
}
