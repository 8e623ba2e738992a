#define dev
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.BraviRa.Base;
using BrireTo.SDK.BraviRa.Interface;
using BrireTo.SDK.BraviRa.Utilities;
using BrireTo.SDK.BraviRa.Services;
using Newtonsoft.Json;
using NeoSmart.AsyncLock;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;

namespace BrireTo.SDK.BraviRa.Monitors
{
    public partial class LocalMonitor : IMonitor, IDisposable
    {
        #region Private Fields

        private AsyncLock _lock;
        private AsyncLock _detectorLock;
        private bool _showHLD;
        private EventHandler<ConnectionEventArgs> _deviceFound;
        private AsyncEventHandler<ConnectionEventArgs> _deviceLost;
        private Dictionary<int, IDaemonConnection> _foundDevices;
        private HashSet<int> _toProcess;
        public KnownMeterManager _deviceManager;
        private IDeviceDetector _detector;
        private IDaemonFactory _daemonFactory;

        private static bool _shuttingDown;

        private bool _isDisposed;

        #endregion

        #region Public Events

        public event EventHandler<ConnectionEventArgs> DeviceFound
        {
            add { _deviceFound += value; }
            remove { _deviceFound -= value; }
        }

        public event AsyncEventHandler<ConnectionEventArgs> DeviceLost
        {
            add { _deviceLost += value; }
            remove { _deviceLost -= value; }
        }

        #endregion

        #region Public Properties

        public ConnectionType ConnectionType => ConnectionType.LOCAL;

        public static bool ShuttingDown
        {
            set { _shuttingDown = value; }
        }

        public LogType Logging { get; }
        #endregion

        #region Constructors

        public LocalMonitor(KnownMeterManager devMan, IDeviceDetector detector, IDaemonFactory daemonFactory, bool showHLD = false)
        {
            _deviceManager = devMan;
            _daemonFactory = daemonFactory;

            _foundDevices = new Dictionary<int, IDaemonConnection>();
            _toProcess = new HashSet<int>();
            _lock = new AsyncLock();
            _detectorLock = new AsyncLock();

            _detector = detector;
            _showHLD = showHLD;
        }

        #endregion

        #region Public Methods

        public void Refresh()
        {
            if (_detector != null)
            {
                _detector.Start();
            }
        }

        /// <summary>
        /// Starts searching for devices. This should only be inded if there is a device detector hooked up
        /// </summary>
        public void StartMonitoring()
        {
            _detector.Attached += _detector_Attached;
            _detector.Detached += _detector_Detached;
            _detector.Start();
        }

        /// <summary>
        /// Disposes of all instances of devices and releases as much memory as possible
        /// </summary>
        public void Stop()
        {
            foreach (var conn in _foundDevices.Values)
            {
                conn.DiedCompletely -= Conn_DiedCompletely;
                conn.Dispose();
            }
            _foundDevices.Clear();
            _toProcess.Clear();
            _deviceManager.list.Clear();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Gets the information on the removed device from the detector and fires the DeviceLost event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _detector_Detached(object sender, DeviceDetectionEventArgs e)
        { 
            System.Diagnostics.Debug.WriteLine("detached " + e.DeviceInfo);
            Task.Run(() =>  //ups this method to background priority so that it can check other devices
            {
                var vals = e.DeviceInfo.Split('?');
                LostDevice(new KnownMeterEntry
                {
                    Id = Convert.ToInt32(vals[0]),
                    STATE = "DISCONNECTED"   
                });
            });

            if (_deviceLost != null)
            {
                var evs = _deviceLost.GetInvocationList();
                var t = new Task[evs.Length];
                var i = 0;
                foreach (AsyncEventHandler<ConnectionEventArgs> ev in evs)
                {
                    t[i] = Task.Run(() => ev.Invoke(sender, new ConnectionEventArgs
                    {
                        sender = this,
                        DeviceInfo = e.DeviceInfo
                    }));
                    ++i;
                }
                Task.WaitAll(t,500);
            }
        }

        /// <summary>
        /// Makes a connection to a newly attached device
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void _detector_Attached(object sender, DeviceDetectionEventArgs e)
        {
            using (await _detectorLock.LockAsync())
            {
                System.Diagnostics.Debug.WriteLine("attached " + e.DeviceInfo);
                var vals = e.DeviceInfo.Split('?');
                var id = Int32.Parse(vals[0]);
                var serial = vals[1];
                var type = (MeterType)Enum.Parse(typeof(MeterType), vals[2]);
                var authreq = Convert.ToBoolean(vals[3]);
                var dtype = (DeviceType)Enum.Parse(typeof(DeviceType), vals[4]);

                using (await _lock.LockAsync())
                {
                    _toProcess.Add(id);
                }
                var conn = await _daemonFactory.GetFixedPortDaemonConnection((ushort)id, false, _showHLD); 
                conn.DiedCompletely += Conn_DiedCompletely;
                conn.FactorySerialReceived += (senderobj, args) =>
                {
#if dev
                    System.Diagnostics.Debug.WriteLine($"{String.Concat(serial.Take(2)).PadRight(8)}{Convert.ToString(id, 2).PadLeft(4, '0')}{args.Split(':')[0]}");
#endif
                };
                Tuple<int, bool> findings;
                if (_showHLD)
                {
                    await conn.SetHLDMode(!_showHLD);
                    { var result = await conn.Lookup(password: Globals.generalPassword).ConfigureAwait(false);
                        findings = await HLDModeLookup(result, Int32.Parse(vals[0]), conn, type);
                    }
                    using (await _lock.LockAsync())
                    {
                        if (!findings.Item2)
                        {
                            _foundDevices.Remove(id);
                            return;
                        }
                    }
                }
                else
                    findings = new Tuple<int, bool>(id, true);

                using (await _lock.LockAsync())
                {
                    if (await _deviceManager.RemoveFromSingleSites(findings.Item1, serial, dtype))
                    {
                        await conn.Shutdown();
                        conn.Dispose();
                        return;
                    }
                    await _deviceManager.AddOrUpdateEntryAsync(id, entry =>
                    {
                        entry.SerialNumber = serial;
                        entry.AUTHREQ = authreq;
                        entry.UID = "";
                        entry.ActivePort = (ushort)id;
                        entry.PARENTID = findings.Item1;
                        entry.DEVICETYPE = dtype;
                        entry.STATE = "";
                    });
                    _foundDevices[id] = conn;
                    if (_deviceFound != null)
                    {
                        _deviceFound.Invoke(sender, new ConnectionEventArgs
                        {
                            sender = this,
                            DeviceInfo = new JsonResponse(JsonResponse.ResponseType.STANDARD)
                            {
                                WasSuccessful = true,
                                Subject = id.ToString()
                            }.JSON
                        });
                    }
                    _toProcess.Remove(id);
                }
            }
        }

        private void Conn_DiedCompletely(object sender, EventArgs e)
        {
            lock (_foundDevices)
            {
                foreach (var key in _foundDevices.Where(x => ReferenceEquals(x.Value, sender)).Select(x => x.Key).ToList())
                    _foundDevices.Remove(key);
            }
        }

        /// <summary>
        /// Removes the device from the known meters and fires the DeviceLost event, if any exists
        /// </summary>
        /// <param name="entry"></param>
        private async void LostDevice(KnownMeterEntry entry)
        {
            using (await _lock.LockAsync())
            {
                var result = await _deviceManager.RemoveFromSingleSites(entry.PARENTID, entry.SerialNumber, entry.DEVICETYPE);
                if (!result)
                    result = await _deviceManager.RemoveMeter(entry.SerialNumber);
                if (result)
                {
                    entry.DiedCompletely -= Conn_DiedCompletely;
                    entry.Dispose();
                    if (_deviceLost != null)
                    {
                        var evs = _deviceLost.GetInvocationList();
                        foreach (AsyncEventHandler<ConnectionEventArgs> ev in evs)
                        {
                            await ev.Invoke(this, new ConnectionEventArgs
                            {
                                sender = this,
                                DeviceInfo = "{\"ID\":" + entry.Id + ",\"KEY\":\"" + entry.KEY + "\",\"DEVTYPE\":\"" + entry.DEVTYPE +
                                    "\",\"HOST\":\"" + DaemonFactory.DaemonHost + "\",\"PORT\":0,\"SN\":\"" + entry.SerialNumber + "\" }"
                            });
                        }
                    }
                }
                else
                {
#if dev
                    System.Diagnostics.Debug.WriteLine("ERROR: COULD NOT REMOVE " + entry.Id);
#endif
                }
            }
        }

        #region Dispose Pattern
        //https://docs.microsoft.com/en-us/dotnet/standard/garbage-collection/implementing-dispose

        protected virtual void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                if (disposing)
                {
                    Stop();
                }

                _lock = null;
                _detectorLock = null;
                _detector = null;
                _detectorLock = null;
                _deviceManager = null;

                _isDisposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
        #endregion
    }
}
