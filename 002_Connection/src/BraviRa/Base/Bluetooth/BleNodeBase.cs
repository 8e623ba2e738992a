/*
 * Base for one BLE peripheral: it holds the device's address, route id and latest advertisement,
 * and turns incoming bytes into Receive events tagged with the node's Id. Setting
 * CurrentAdvertsingData is what gives the node its Id. Data raised before that carries a null Id,
 * unless a derived class sets it. Derived classes implement Connect, Disconnect and Send for the
 * platform.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Utilities;

namespace BrireTo.SDK.BraviRa.Base.Bluetooth
{
    using BrireTo.SDK.BraviRa.Interface.Bluetooth;

    public abstract class BleNodeBase : IBleNode
    {
        public static readonly Guid ServiceUUID = new Guid("91bad492-b950-4226-aa2b-4ede9fa42f59");
        public static readonly Guid TransmitUUID = new Guid("f412a242-c643-49df-be94-2fa90375c1c7");
        public static readonly Guid ReceiveUUID = new Guid("aec9793f-b054-4c07-82fd-fc4bfaf0f1d7");

        public event EventHandler<LorvaDex.Utilities.BleDataIdEventArgs> Receive;

        public bool Connected
        {
            get { return _connected; }
            set { _connected = value; }
        }
        public string BleAddress
        {
            get; set;
        }

        

        public string RouteId { get; set; }

        public string Id { get; protected set; }
        private bool _connected;
        private string _blank;
        private string _serialNumber;
        private string _longAddress;
        private LDBleAdvData _currentAdvertisingData;
        protected DateTime _lastTimeActive;
        protected DateTime _lastTimeSent;

        public LDBleAdvData CurrentAdvertsingData
        {
            get
            {
                return _currentAdvertisingData;
            }
            // The value is stored first, then its fields are copied in order. A null value or null
            // field throws inside the try and is dropped, so the fields copied before it are
            // updated and Id keeps its old value. A longAddr of "AA:BB:CC" is kept as "AABBCC".
            set
            {
                _currentAdvertisingData = value;
                try
                {
                    _blank = _currentAdvertisingData.blank;
                    _serialNumber = _currentAdvertisingData.sn;
                    _longAddress = _currentAdvertisingData.longAddr.Replace(":", "");
                    Id = _serialNumber;
                }
                catch (Exception ex)
                {

                }
            }
        }

        public BleNodeBase(string address, string routeId)
        {
            RouteId = routeId;
            BleAddress = address;
        }

        /// <summary>
        /// The activity time is recorded before the subscriber check, so it updates even when
        /// nobody is listening.
        /// </summary>
        protected void RaiseReceive(byte[] data)
        {
            _lastTimeActive = DateTime.Now;
            var handler = Receive;
            if (handler == null)
                return;


            handler(this, new LorvaDex.Utilities.BleDataIdEventArgs
            {
                Data = data,
                Id = Id
            });

        }

        public abstract Task Connect();

        public abstract void Disconnect();
        public abstract Task Send(byte[] data);
    }

    /// <summary>
    /// Fixed-layout record; MarshalAs makes serial_num marshal as an inline array of exactly 8
    /// elements.
    /// </summary>
    public struct CustomBleData
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 08)]
        public char[] serial_num;
        public uint run_time;
        public ushort dos1_dose;
        public ushort leq;
        public byte batt_perc;
        public byte status;
    }
}
