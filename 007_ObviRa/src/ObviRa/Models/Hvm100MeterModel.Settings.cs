using System.Reactive.Disposables;
using System.Threading.Tasks;
using BrireTo.SDK.ObviRa.Base;
using BrireTo.SDK.ObviRa.Interface;
using GalaSoft.MvvmLight.Messaging;
using ReactiveUI;

namespace BrireTo.SDK.ObviRa.Models
{
    public partial class Hvm100MeterModel
    {
        public enum Standards
        {
            IEC_204_60651_1979
        }

        public enum Weightings
        {
            C
        }

        bool _isActive;

        public int Standard { get; set; }
        public int Weighting { get; set; }
        public bool IsActive { get => _isActive; set => this.RaiseAndSetIfChanged(ref _isActive, value); }
        protected CompositeDisposable Disposables => _disposables;

        /// <summary>A notification for this meter reads its status again.</summary>
        void Notifications(NotificationMessage<IHvm100MeterModel> message)
        {
            if (ReferenceEquals(message.Content, this))
                _ = GetMeterStatusInternalAsync(RequestPriority.Normal, 1, 0);
        }

        /// <summary>Opens the meter's session (its cookie is the data connection's credentials) if it is not open.</summary>
        async Task UseDeviceCredentials()
        {
            if (!Connection.IsConnected)
                await Connection.ConnectAsync().ConfigureAwait(false);
        }
    }
}
