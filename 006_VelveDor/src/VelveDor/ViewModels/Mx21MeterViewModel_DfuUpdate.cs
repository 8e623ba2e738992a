/*
 * Switches the meter into DFU mode, then sends an options file through the DFU manager. On success
 * it rebuilds the model.
 */
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.ObviRa.Interface;
using BrireTo.SDK.BraviRa.Interface;
using BrireTo.SDK.SyleTo;
using BrireTo.SDK.TelvoTec;
using BrireTo.SDK.VelveDor.Interface;
using BrireTo.SDK.VelveDor.Utilities;
using Newtonsoft.Json.Linq;
using System;
using System.Threading;
using System.Threading.Tasks;
using BrireTo.SDK.MimeMex.Properties;
using BrireTo.SDK.LorvaDex.Interface;

namespace BrireTo.SDK.VelveDor.ViewModels
{
    public partial class Mx21MeterViewModel
    {
        public async Task<JsonResponse> UpdateMeterDfuOptions(string filePath)
        {
            JsonResponse response;
            response = await TurnOnDfuMode();

            // alreadyExists counts as usable, so a meter already in DFU mode still gets the
            // update.
            if (!response.isSuccessful() && response != JsonResponse.alreadyExists)
                return response;
            else
            {
                try
                {
                    // If either is null, the response from TurnOnDfuMode is returned unchanged.
                    if (md.ConnectionManager != null && MeterModel != null)
                    {
                        // Blocks the calling thread for two seconds before the protocol is reset
                        // and the DFU manager is requested.
                        System.Threading.Thread.Sleep(2000);
                        MeterModel.ResetProtocol();
                        var dfuManager = await md.ConnectionManager.GetDfuManagerAsync();
                        if (dfuManager != null)
                            response = await dfuManager.DfuUpdateAsync(filePath, false, string.Empty);
                        else
                            response = JsonResponse.unknownResponse;

                        // Started without awaiting, so the reboot runs alongside the code below
                        // and its exceptions are not observed here.
                        Task.Run(async () => await RebootMeterAsync());

                        if (response == JsonResponse.successfulUpdate)
                            await ReestablishModelAsync();
                        return response;
                    }
                }
                catch
                {
                    response = JsonResponse.errorOccurred;
                }

                return response;
            }
        }
    }
}
