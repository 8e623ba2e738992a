using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.BraviRa.Interface;
using BrireTo.SDK.ObviRa.Utilities;
using BrireTo.SDK.VelveDor.Interface;
using BrireTo.SDK.VelveDor.Utilities;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Reactive;
using BrireTo.SDK.SyleTo;
using BrireTo.SDK.TelvoTec;
using BrireTo.SDK.ObviRa.Interface;
using BrireTo.SDK.MimeMex.Properties;

namespace BrireTo.SDK.VelveDor.ViewModels
{
    public partial class Mx21MeterViewModel
    {
        public async Task<string> GetUpdateFileAsync()
        {
            UpdateMeter updated = await GetUpdateData();
            string returnString;

            try
            {
                if (updated == null)
                {
                    return null;
                }

                if (updated.HasFlash)
                {
                    returnString = string.Format("{0}: {1} v{2}{3}", tr.Translate("FlashUpdateHeader"),
                        updated.Flash.model.Length > 20 ? updated.Flash.model.Substring(0, 20) : updated.Flash.model,
                        updated.Flash.version, Environment.NewLine);
                }
                else
                {
                    returnString = string.Format("{0}: ***{1}***{2}", tr.Translate("FlashUpdateHeader"),
                        tr.Translate("NoVersionFound"),
                        Environment.NewLine);
                }

                if (updated.HasDfu)
                {
                    string version = updated.DfuVersion.version;
                    int result;
                    if (int.TryParse(version, out result))
                    {
                        version = Convert.ToUInt32(version).ToString("X");
                    }

                    returnString += string.Format("{0}: {1}{2}", tr.Translate("DfuUpdateHeader"),
                        version,
                        Environment.NewLine);
                }
                else
                {
                    returnString += string.Format("{0}: ***{1}***{2}", tr.Translate("DfuUpdateHeader"),
                        tr.Translate("NoVersionFound"),
                        Environment.NewLine);
                }

                if (updated.HasBonding)
                {
                    returnString += string.Format("{0}: {1}{2}", tr.Translate("BondingUpdateHeader"),
                        updated.Ble.model.Length > 20 ? updated.Ble.model.Substring(0, 20) : updated.Ble.model,
                        Environment.NewLine);
                }
                else
                {
                    returnString += string.Format("{0}: ***{1}***{2}", tr.Translate("BondingUpdateHeader"),
                        tr.Translate("NoVersionFound"),
                        Environment.NewLine);
                }

                return returnString;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public async Task<Tuple<bool, bool>> UpdateToVersionAsync(string dfuVersion, string bleVersion)
        {
            JsonResponse dfuResponse = JsonResponse.unknownResponse;
            JsonResponse flashResponse = JsonResponse.unknownResponse;
            UpdateMeter updated = await GetUpdateData();
            md.MeterPortClosed -= OnMeterPortClosed;
            try
            {
                md.MeterPortClosed += OnMeterPortClosed;

                if (updated == null)
                    return new Tuple<bool, bool>(false, false);

                if (updated.HasDfu && dfuVersion == updated.DfuVersion.version)
                    md.MissingPacket += MissingFirmware;

                if (updated.HasBonding || updated.HasFlash)
                    md.UpdateProgress += OnUpdateProgress;

                if (updated.HasBonding && bleVersion == updated.Ble.version)
                {
                    byte[] shaBonding = ComputeSHA256(updated.Ble.model);
                    if (shaBonding.SequenceEqual(updated.Ble.sha))
                    {
                        if (await md.ConnectionManager.StartBootloaderAsync())
                        {
                            var bleTask = md.ConnectionManager.UpdateFilesAsync(updated.Ble);
                            bool result = await bleTask;
                            if (result)
                                flashResponse = JsonResponse.successfulUpdate;
                            else
                                flashResponse = JsonResponse.unsuccessfulUpdate;
                        }
                    }
                }
                else
                    flashResponse = JsonResponse.successfulUpdate;

                if (updated.HasFlash && dfuVersion == updated.DfuVersion.version)
                {
                    var flashTask = md.ConnectionManager.UpdateFilesAsync(updated.Flash);
                    bool result = await flashTask;
                    if (result)
                        dfuResponse = JsonResponse.successfulUpdate;
                    else
                        dfuResponse = JsonResponse.unsuccessfulUpdate;
                }
                else
                    dfuResponse = JsonResponse.successfulUpdate;

                bool flashBool = flashResponse == JsonResponse.successfulUpdate;
                bool dfuBool = dfuResponse == JsonResponse.successfulUpdate;
                if (flashBool)
                {
                    await md.ConnectionManager.ReloadAndReconnectAsync();
                    await ReestablishModelAsync();
                }
                return new Tuple<bool, bool>(dfuBool, flashBool);
            }
            catch (Exception ex)
            {
#if DEBUG
                LogService.Current.Log(null, ex);
#endif
                return new Tuple<bool, bool>(false, false);
            }
            finally
            {
                md.UpdateProgress -= OnUpdateProgress;
                md.MissingPacket -= MissingFirmware;
                md.MeterPortClosed -= OnMeterPortClosed;
            }
        }

    }
}
