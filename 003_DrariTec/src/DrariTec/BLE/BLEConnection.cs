using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reactive.Disposables;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.BraviRa.Base;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Plugin.BLE;
using Plugin.BLE.Abstractions;
using Plugin.BLE.Abstractions.Contracts;
using Plugin.BLE.Abstractions.EventArgs;
using Plugin.BLE.Abstractions.Exceptions;

namespace DrariTec.BLE
{
    [DataContract]
    public partial class BLEConnection : ConnectionBase
    {
        #region Private Members

        private readonly Task _initialization;
        JObject _panelInfoJson;

        bool _statusInProgress = false;

        bool _isDownloadingBlock = false;
        bool _isConnecting = false;
        bool _isDisconnecting = false;

        string _bleAuthKey = null;

        DateTime _lastTimeActive = new DateTime();

        /// <summary>
        /// Datetime of the last activity on this connection.
        /// This will correspond to an attempted read/write or a received response.
        /// </summary>
        DateTime lastActivity = new DateTime();


        CompositeDisposable _disposables = new CompositeDisposable();

        readonly IBluetoothLE _bluetoothLe = CrossBluetoothLE.Current;
        readonly IAdapter _adapter = CrossBluetoothLE.Current.Adapter;
        IService _service;
        ICharacteristic _tx, _rx;
        IDevice _device;


        AutoResetEvent _resetEvent;

        ushort _blockLengthRemaining;
        ushort _expectedBlockId;
        ushort _curBlockId = 0;

        byte _downloadChecksum;
        int _expectedDownloadSize;
        int _bytesReceived;
        int _headerBytes, _footerBytes;
        readonly byte[] _blockHeader;
        readonly byte[] _blockFooter;
        const int DATA_BLOCK_HEADER_LEN = 5;
        const int DATA_BLOCK_FOOTER_LEN = 5;
        const int DATA_BLOCK_SIZE = 2048;

        const byte STX = 0x02; // Start of message
        const byte ETX = 0x03; // End of message
        const byte EOT = 0x04; // End of transmission
        const byte NACK = 0x15; // Negative Ack
        const byte ACK = 0x06; // Ack

        byte _lastCheckSum;
        bool _awaitingResponse;
        MemoryStream _rawResponseBytes;

        public static readonly Guid ServiceUUID = Guid.Parse("0000ffe0-0000-1000-8000-00805f9b34fb");
        public static readonly Guid TransmitUUID = Guid.Parse("0000ffe1-0000-1000-8000-00805f9b34fb");
        public static readonly Guid ReceiveUUID = Guid.Parse("0000ffe2-0000-1000-8000-00805f9b34fb");

        #region States & State-machine

        // Download state machine
        DownloadStates _downloadState = DownloadStates.ReceiveHeader;

        enum DownloadStates
        {
            ReceiveHeader, ReceiveData, ReceiveFooter
        }


        #endregion

        bool isDisposed = false;




        #endregion

        #region Deconstructor and Dispose Management


        // This code added to correctly implement the disposable pattern.
        protected override void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this._isDisposing)
            {
                // If disposing equals true, dispose all managed 
                // and unmanaged resources.
                if (disposing)
                {
                    // Dispose managed resources.
                    this._disposables.Dispose();
                }

                // Note disposing has been done.
                this._isDisposing = true;
            }
            isDisposed = true;
            base.Dispose(disposing);
        }

        #endregion

        #region Accessors & Properties

        [JsonIgnore]
        [IgnoreDataMember]
        public override Task Initialization { get => _initialization; }

        /// <summary>
        /// Concatenate the Json data received from clientQuery and toolQuery methods
        /// </summary>
        public JObject PanelInfoJson { set => MergeJsonData(value); }

        /// <summary>
        /// If This connection is currently downloading a block from the panel
        /// </summary>
        [JsonIgnore]
        [IgnoreDataMember]
        public bool IsDownloadingBlock { get => _isDownloadingBlock; private set => _isDownloadingBlock = value; }

        /// <summary>
        /// If this connection is currently connecting to a panel
        /// </summary>
        [JsonIgnore]
        [IgnoreDataMember]
        public bool IsConnecting { get => _isConnecting; private set => _isConnecting = value; }

        /// <summary>
        /// If this connection is currently disconnecting from the panel
        /// </summary>
        [JsonIgnore]
        [IgnoreDataMember]
        public bool IsDisconnecting { get => _isDisconnecting; private set => _isDisconnecting = value; }

        /// <summary>
        /// Authorization key used for the BLE connection.
        /// Pass this the password to accept the pairing request.
        /// </summary>
        [JsonIgnore]
        [IgnoreDataMember]
        public string BleAuthKey { set => _bleAuthKey = value; }

        /// <summary>
        /// Get datetime of the last activity on this connection.
        /// This will correspond to an attempted read/write or a received response.
        /// </summary>
        [JsonIgnore]
        [IgnoreDataMember]
        public DateTime LastTimeActive { set => _lastTimeActive = value; }

        /// <summary>
        /// Shorthand for the DateTime object above that represents the last time this comm was active
        /// </summary>
        [JsonIgnore]
        [IgnoreDataMember]
        public DateTime LastActivity { set => lastActivity = value; }

        #endregion

        #region Constructor and Initialization

        static BLEConnection()
        {

        }


        async void _adapter_DeviceDisconnected(object sender, DeviceEventArgs e)
        {
#if DEBUG
            Debug.WriteLine("Disconnected..");
#endif
            if (e.Device.Id.ToString() == ConnectionInfo.BleUuid)
            {
                if (!_isDisposing)
                {
                    try
                    {
                        await _adapter.ConnectToKnownDeviceAsync(Guid.Parse(ConnectionInfo.BleUuid), connectParameters: new ConnectParameters(autoConnect: true));
                        Debug.WriteLine("Reconnected to device " + ConnectionInfo.BleUuid + "!");
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Exception reconnecting to example device!");
                        Debug.WriteLine(ex.ToString());
                    }
                }
            } else
            {
                Debug.WriteLine("Device selected was " + e.Device.Id);
            }
        }

        void _rx_ValueUpdated(object sender, CharacteristicUpdatedEventArgs e)
        {
            LastActivity = DateTime.Now;
            var ch = sender as ICharacteristic;
            if (lastActivity.AddSeconds(monitorDelay).CompareTo(DateTime.Now) <= 0 && !ch.Uuid.Equals(TransmitUUID) && VirtualPanel != null)
            {
                Debug.WriteLine("Panel Change event triggered!");
            }
            var value = e.Characteristic.Value;
            if (_awaitingResponse)
            {
                // We are waiting for a response to a command
                // Cache these bytes into a memory stream
                _rawResponseBytes.Write(value,0,value.Length);

                if (_rawResponseBytes.Length > DATA_BLOCK_HEADER_LEN + DATA_BLOCK_FOOTER_LEN)
                {
                    // If there is atleast one complete block from panel
                    var bArr = _rawResponseBytes.ToArray();
                    for (int i = 0; i < bArr.Length - DATA_BLOCK_HEADER_LEN; i++)
                    {
                        if (bArr[i] == STX)
                        {
                            // Start of Header
                            var dsizeLoByte = bArr[i + 1]; // Low byte of the data size
                            var dsizeHiByte = bArr[i + 2]; // High byte of the data size
                            int dsize = ((dsizeHiByte << 8) | (dsizeLoByte)) & 0xFFFF; // Combine the byte to form data size
                            int plen = DATA_BLOCK_HEADER_LEN + dsize + DATA_BLOCK_FOOTER_LEN; // data size + header + footer

                            if ((i + plen) > bArr.Length)
                                break; // Incomplete packet

                            var packet = new byte[plen];
                            _rawResponseBytes = new MemoryStream(value.Length);
                            Array.Copy(bArr, i, packet, 0, plen); // complete packet
                            _awaitingResponse = false;
                            _lastCheckSum = checksumCalc(packet);

                            _resetEvent.Set();

                            Debugger.Break();
                            break;
                        }
                    }
                }
            }
        }

        async void SendCommandRaw(byte[] command)
        {
            try
            {
                await _rx.StopUpdatesAsync();
                await _tx.WriteAsync(command);
                await _rx.StartUpdatesAsync();

                LastActivity = DateTime.Now;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(new StringBuilder("Characteristic Write Failed: ").AppendLine(ex.ToString()));
            }
        }




        void NackDownload(ushort blockId)
        {
            var command = new byte[] { NACK, (byte)(blockId & 0xff), (byte)(blockId >> 8), (byte)NACK };
            command = command.Concat(BitConverter.GetBytes((short)checksumCalc(command))).ToArray();

            SendCommandRaw(command);
        }

        void AckDownload(int blockId)
        {
            var command = new byte[] { ACK, (byte)(blockId & 0xff), (byte)(blockId >> 8), (byte)ACK };
            command = command.Concat(BitConverter.GetBytes((short)checksumCalc(command))).ToArray();

            SendCommandRaw(command);
        }

        #endregion

        #region Panel Commands

        public void AllowNextCommand()
        {
            AckDownload(_curBlockId);
        }

        #endregion

        #region Query methods

        void MergeJsonData(JObject b)
        {
            JObject merged = new JObject(_panelInfoJson);

            foreach (JProperty feature in b.Properties())
            {
                if (merged.ContainsKey(feature.Name))
                    merged.GetValue(feature.Name).Replace(feature.Value);
                else
                    merged.Add(feature);
            }
            merged.TryAdd("BleUuid", ConnectionInfo.BleUuid);
            merged.TryAdd("ConnId", ConnectionInfo.ConnId);

            _panelInfoJson = new JObject(merged);
        }
        #endregion
    }
}
