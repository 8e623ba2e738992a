using System;
using System.ComponentModel;
using System.Threading.Tasks;

using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.ObviRa.Base;
using BrireTo.SDK.ObviRa.Interface;
using Newtonsoft.Json.Linq;

namespace DrariTec.Models
{
    // This class is a workaround for the fact that we need BleAuth to work with our TCP/UDP implementation
    // So if this device is connected over BLE and someone tries to do TCP commands,
    // it sends AUTH;bleKey\r\n to unlock the device
    public class MobileSpartanMeterModel : SpartanMeterModelBase
    {
        private string connectionKind = "none";
        public string BleAuthKey { set; private get; } // Set in ConnectionPanelViewModel

        public MobileSpartanMeterModel(IConnection connection) : base(connection)
        {
        }

        public override IConnection Connection
        {
            set
            {
                base.Connection = value;
                if (Connection != null)
                {
                    connectionKind = Connection.ConnectionType.ToString();
                    BleConn.PropertyChanged += BleConn_PropertyChanged;
                    BleConn.PropertyChanged += TcpConn_PropertyChanged;
                    BleConn.PropertyChanged += SerialConn_PropertyChanged;
                }
            }
        }

        private void BleConn_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }     

        private void TcpConn_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        private void SerialConn_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// The model's connection, which carries its BLE, TCP or serial traffic
        /// </summary>
        private INotifyPropertyChanged BleConn => Connection as INotifyPropertyChanged;
        private INotifyPropertyChanged TcpConn => Connection as INotifyPropertyChanged;
        private INotifyPropertyChanged SerialConn => Connection as INotifyPropertyChanged;

        private bool isDisposed;

        /// <summary>
        /// Reads a block of a file on the dosimeter
        /// </summary>
        protected override async Task<byte[]> GetDataBlock(string filename, int offset, int blockSize)
        {
            var reply = await Connection.MakeJsonRequest("block", new JObject { ["name"] = filename, ["offset"] = offset, ["size"] = blockSize });
            var data = reply?.ResponseAsJson()?["data"]?.ToString();
            return data == null ? new byte[0] : Convert.FromBase64String(data);
        }

        protected override void Dispose(bool disposing)
        {
            if (isDisposed == false)
            {
                if (disposing)
                {
                    // Release main events and handlers
                    if (BleConn != null)
                    {
                        BleConn.PropertyChanged -= BleConn_PropertyChanged;
                        TcpConn.PropertyChanged -= TcpConn_PropertyChanged;
                        SerialConn.PropertyChanged -= SerialConn_PropertyChanged;
                    }
                }
            }

            isDisposed = true;
            base.Dispose(disposing);
        }
    }
}
