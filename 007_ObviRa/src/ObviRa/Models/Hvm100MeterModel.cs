/*
 * Models an HVM100 meter whose disposal releases its collected subscriptions. Create registers for
 * meter notifications, ties the given disposables to the model, sets a default standard and
 * weighting, applies device credentials, and then marks the model active from the connection
 * state.
 */
using System;
using System.Threading.Tasks;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using ReactiveUI;
using System.Reactive;
using System.Reactive.Disposables;

using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.ObviRa.Base;
using BrireTo.SDK.ObviRa.Interface;

namespace BrireTo.SDK.ObviRa.Models
{
    public partial class Hvm100MeterModel : HvmMeterModelBase, IHvm100MeterModel
	{
        #region Fields
        private readonly Task _initialization;
        private CompositeDisposable _disposables;
        private int _activatedCount;
        private bool _isDisposed;
        #endregion Fields

        #region Properties
        #region IAsyncInitialization
        /// <summary>
        /// While no own initialization task exists, the base one is reported.
        /// </summary>
        public override Task Initialization => _initialization ?? base.Initialization;
        #endregion IAsyncInitialization

        #region IDisposable Support
        public override bool IsDisposed { set => _isDisposed = value; }

        protected override void Dispose(bool disposing)
		{
            try
            {
                // Disposal errors are traced instead of thrown.
                _disposables.Dispose();
            }
            catch (Exception ex)
            {
                ex.Trace();
            }
        }
        #endregion IDisposable Support
        #endregion Properties

        #region Constructor
        private async void Create(CompositeDisposable d)
        {
            await Task.WhenAll();
            MessengerInstance.Register<NotificationMessage<IHvm100MeterModel>>(this, m => Notifications(m));

            // Adds d to Disposables so it is released along with the model.
            d.DisposeWith(Disposables);

            _activatedCount = 0;

//            Set the standard and weighting used unless we read otherwise
            Standard   = (int) Standards.IEC_204_60651_1979;
            Weighting = (int) Weightings.C;

//            Set user name and password for our data connection
            await UseDeviceCredentials();

            // Set after the credentials step, so it reflects the connection state at that point.
            IsActive = IsConnected;
        }
        #endregion Constructor
    }
}
