/*
 * Holds the firmware update entry points. The chunked path hands a remote file to the connection
 * manager's update manager and rebuilds the model on success.
 */
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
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

namespace BrireTo.SDK.VelveDor.ViewModels
{
    public partial class Mx21MeterViewModel
    {
        public async Task<JsonResponse> UpdateFlashAsync(string filePath)
        {
            return JsonResponse.unknownResponse;
        }

        public async Task<JsonResponse> UpdateBluetoothAsync(object sender, string filePath)
        {
            return JsonResponse.unknownResponse;
        }

        /// <summary>
        /// Same steps as UpdateFileChunksAsync. It returns unknownResponse when there is no
        /// connection manager.
        /// </summary>
        async Task<JsonResponse> UpdateFirmwareChunksAsync(string updateFilePath)
        {
            JsonResponse response = JsonResponse.none;
            // A default token is never cancelled, so the update runs until the manager finishes or
            // throws.
            CancellationToken token = new CancellationToken();
            if (md.ConnectionManager == null)
                return JsonResponse.unknownResponse;

            var updateManager = await md.ConnectionManager.GetUpdateManagerAsync();
            response = await updateManager.UpdateSingleAsync(updateFilePath, token);
            if (response == JsonResponse.successfulUpdate)
                await ReestablishModelAsync();

            return response;
        }
    }
}
