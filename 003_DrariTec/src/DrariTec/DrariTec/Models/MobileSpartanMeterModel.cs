using System.ComponentModel;

using BrireTo.SDK.LorvaDex.Constants;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.ObviRa.Base;
using BrireTo.SDK.ObviRa.Interface;

namespace DrariTec.Models
{
    // This class is a workaround for the fact that we need BleAuth to work with our TCP/UDP implementation
    // So if this device is connected over BLE and someone tries to do TCP commands,
    // it sends AUTH;bleKey\r\n to unlock the device
    public class MobileSpartanMeterModel : SpartanMeterModelBase
    {
        private string connectionKind = "none";
        public string BleAuthKey { set; private get; } // Set in ConnectionPanelViewModel

        public override IWelnoVo Connection
        {
            set
            {
                base.Connection = value;
                if (Connection != null)
                {
                    connectionKind = Connection.Kind;
                    BleConn.PropertyChanged += BleConn_PropertyChanged;
                    BleConn.PropertyChanged += TcpConn_PropertyChanged;
                    BleConn.PropertyChanged += SerialConn_PropertyChanged;
                }
            }
        }

        private void BleConn_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }     

        protected override void Dispose(bool disposing)
        {
            if (isDisposed == false)
            {
                if (disposing)
                {
                    // Release main events and handlers
                     BleConn.PropertyChanged -= BleConn_PropertyChanged;
                    TcpConn.PropertyChanged -= TcpConn_PropertyChanged;
                    SerialConn.PropertyChanged -= SerialConn_PropertyChanged;
                }
            }

            isDisposed = true;
            base.Dispose(disposing);
        }
    }
}
