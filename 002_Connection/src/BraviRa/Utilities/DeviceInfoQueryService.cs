using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.BraviRa.Interface;
using BrireTo.SDK.BraviRa.Models;

using static BrireTo.SDK.BraviRa.Interface.IConstants;

namespace BrireTo.SDK.BraviRa.Utilities
{
    public partial class DeviceInfoQueryService : IDeviceInfoQueryService
    {
        private static LogType _logging;

        private static LogType Logging
        {
            set { _logging = value; SDKLogging.Logging = value; }
        }

        static DeviceInfoQueryService()
        {
            Logging = LogType.DEFAULT;
        }

        private HttpClient _client = null;
        private HttpClient Client => _client ??
           (_client = new HttpClient(SSLService.Service.Handler)
           {
               Timeout = TimeSpan.FromSeconds(_Timeout.TotalSeconds),
           });

        public DeviceInfoQueryService() { }

        public async Task<JObject> QueryDeviceInfoAsync(bool secure, string endpoint)
        {
            while (!await PingService.Service.IsAlive(secure, endpoint, 5))
            {
                await Task.Delay(endpoint.CompareTo("127.0.0.1") == 0 ? 100 : 1000);
            }

            //Cancel previous query since we should just have 1 at a time...
            _DevInfoCancelTokenSource?.Cancel();

            bool queryDone = false;
            _DevInfoCancelTokenSource = new CancellationTokenSource();
            CancellationToken token = _DevInfoCancelTokenSource.Token;      //if Cancel() already called, a Task is immediately Cancelled

            int retryCount = 0;
            _ = Task.Run(async () =>
            {
                DateTime loopTimer = DateTime.Now;
                string url = $"{(secure ? "https://" : "http://")}{endpoint}/ldfb/api/deviceInfo";
                while (!token.IsCancellationRequested && !queryDone)
                {
                    await Task.Delay(endpoint.CompareTo("127.0.0.1") == 0 ? 150 : 250).ConfigureAwait(false);

                    if (token.IsCancellationRequested) break;

                    loopTimer = DateTime.Now;
                    try
                    {
                        System.Diagnostics.Debug.WriteLine($"{url} try...");
                        string str = await Client.GetStringAsync(url).ConfigureAwait(false);
                        if (token.IsCancellationRequested)
                        {
                            break;
                        }

                        if (!string.IsNullOrEmpty(str))
                        {
                            try
                            {
                                System.Diagnostics.Debug.WriteLine($"{url} -> {str}");
                                JObject obj = JObject.Parse(str);
                                JToken resultObj = obj[ST_RESULT];
                                if (resultObj != null && JResult.OK == (JResult)(long)resultObj)
                                {
                                    JToken dataObj = obj[ST_DATA];
                                    if (dataObj != null)
                                    {
                                        obj = (JObject)dataObj;
                                        JToken infoObj = obj[ST_DEVICEINFO];

                                        if (infoObj != null)
                                        {
                                            JToken legacyInfoObj = ((JObject)infoObj)["legacyMeters"];
                                            var newInfoObj = new JObject();

                                            DaemonConnection daemon = Connection.Daemon;
                                            if (daemon != null && daemon.UsbDeviceId.CompareTo(0) != 0)
                                            {
                                                newInfoObj[GetInfoVendorJsonName(vendor: HOST)] = new JObject
                                                {
                                                    [ST_DEVICE] = daemon.UsbDeviceId,
                                                    [ST_METERS] = true,
                                                    [ST_HASH] = HashAlg.FromMask(HASHES)
                                                };
                                            }

                                            if (PingService.Service.IsAlive(false, RESTENDPOINT))
                                            {
                                                newInfoObj[GetInfoVendorJsonName(vendor: REST)] = new JObject { [ST_DEVICE] = 0, [ST_METERS] = true, [ST_HASH] = HashAlg.FromMask(HASHES) };
                                            }

                                            if (newInfoObj.HasValues)
                                            {
                                                obj.Remove(ST_DEVICEINFO);
                                                obj[ST_DEVICEINFO] = newInfoObj;
                                            }

                                            DeviceConfig.LegacyInfo = legacyInfoObj == null ? null : (JObject)legacyInfoObj;

                                            queryDone = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            catch (Exception ex)
                            {
                                System.Diagnostics.Debug.WriteLine("DAG-DX: " + ex);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
#if DEBUG
                        System.Diagnostics.Debug.WriteLine("QDI: " + ex.Message);
#endif
                    }
                    finally
                    {
                        System.Diagnostics.Debug.WriteLine($"DAG: Try: {retryCount++}");
                    }
                }
#if DEBUG
                System.Diagnostics.Debug.WriteLine($"QDI Done: {Connection.Daemon?.UsbDeviceId}.) {DeviceConfig.LegacyInfo}");
#endif
            }, token);
            var result = await DeviceConfig.WaitForLegacyInfo;
            while (result != null && !(bool)result[Constants.CN_READ_METERS])
            {
                result = await DeviceConfig.WaitForMeterRead;
            };
            return DeviceConfig.LegacyInfo;
        }

        public async Task<MeterType> QueryMeterTypeAsync(bool secure, string endpoint)
        {
            if (DeviceConfig.LegacyInfo == null)
            {
                await QueryDeviceInfoAsync(secure, endpoint);
            }

#if DEBUG
            System.Diagnostics.Debug.WriteLine($"QMT: Start {Connection.Daemon?.UsbDeviceId})");
#endif
            MeterType meterType = MeterType.MP290;
            // Get meter type from the first vendor of the legacy info

            JArray vendors = DeviceConfig.LegacyInfo?[ST_LEGACYINFO] as JArray;
            if (vendors == null || vendors.Count == 0)
            {
                return meterType;
            }
            JToken vendor = vendors[0];

            if ((long?)vendor[ST_VEND_ID] == (long)FTDI_VID && ((long?)vendor[ST_DEV_ID] == (long)PMCT01 || (long?)vendor[ST_DEV_ID] == (long)PMCT02))
            {
                meterType = MeterType.MP290;
            }
            else if ((long?)vendor[ST_VEND_ID] == (long)NEWARK_VID)   //M.E.E.
            {
                meterType = MeterType.MW360;
            }
            else if ((long?)vendor[ST_VEND_ID] == (long)MPS_LH)     //M.P.S.-
            {
                if ((long?)vendor[ST_DEV_ID] == (long)MP285)
                {
                    meterType = MeterType.MP285;
                }
                else
                {
                    meterType = MeterType.MW310;
                }
            }
            return meterType;
        }
    }
}
