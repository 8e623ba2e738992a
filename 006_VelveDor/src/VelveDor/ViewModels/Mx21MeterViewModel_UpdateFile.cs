/*
 * Routes an update request by kind and source: remote paths go to the update manager in chunks,
 * local ones to the connection manager or the DFU routines. A successful update rebuilds the
 * model. Cancellation maps to downloadTimeout and other exceptions to fileCorrupt.
 */
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.ObviRa.Interface;
using BrireTo.SDK.SyleTo;
using BrireTo.SDK.TelvoTec;
using BrireTo.SDK.VelveDor.Interface;
using Newtonsoft.Json.Linq;
using System;
using System.Threading;
using System.Threading.Tasks;
using BrireTo.SDK.VelveDor.Utilities;
using BrireTo.SDK.MimeMex.Properties;

namespace BrireTo.SDK.VelveDor.ViewModels
{
    public partial class Mx21MeterViewModel
    {
        public async Task<JsonResponse> UpdateFileAsync(UpdateFileType uft, string filePath)
        {
            // A running meter is refused before any file handling.
            if (md.IsRunning)
                return JsonResponse.meterRunning;

            // Any path containing "http" counts as remote. A null filePath throws here, outside
            // the try, so the exception reaches the caller.
            bool isRemote = filePath.Contains("http");
            try
            {
                switch (uft)
                {
                    case UpdateFileType.Update:
                        string fileName;
                        if (isRemote)
                        {
                            // For a remote file the name is taken from after the last '/', but the
                            // chunked update returns before the name is checked.
                            fileName = filePath.Substring(filePath.LastIndexOf('/') + 1);
                            return await UpdateFileChunksAsync(filePath);
                        }
                        else
                            fileName = filePath.Substring(filePath.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);

                        // The ".upd" check applies only to local files; the comparison is
                        // case-sensitive.
                        if (!fileName.EndsWith(".upd"))
                            return JsonResponse.invalidUpdate;

                        JsonResponse jsonResponse = JsonResponse.unknownResponse;

                        // Example: a local name "m730_x.upd" goes to UpdateDfuFileAsync;
                        // "other.upd" goes to the connection manager.
                        if (fileName.Contains("m730"))
                            jsonResponse = await UpdateDfuFileAsync(filePath);
                        else
                            jsonResponse = await md.ConnectionManager.UpdateFileAsync(filePath);

                        // A successful local update reconnects before rebuilding the model; the
                        // chunked paths below only rebuild it.
                        if (jsonResponse == JsonResponse.successfulUpdate)
                        {
                            await md.ConnectionManager.ReloadAndReconnectAsync();
                            await ReestablishModelAsync();
                        }

                        return jsonResponse;

                    case UpdateFileType.Options:
                        if (isRemote)
                        {
                            return await UpdateMeterOptionsChunks(filePath);
                        }
                        else
                        {
                            var bleResponse = (await md.ConnectionManager.UpdateMeterOptionsAsync(filePath)).toJsonResponse();

                            // Settings are cleared and reinitialized so the next reads reflect the
                            // new options. Any failure here is swallowed, so the options result is
                            // still returned.
                            try
                            {
                                var connMgr = md.ConnectionManager;
                                if (connMgr != null)
                                {
                                    if (connMgr.Connection != null)
                                    {
                                        connMgr.Connection.Settings.ClearExisting();
                                        await connMgr.Connection.Settings.InitializeAsync();
                                    }
                                }
                            }
                            catch { }

                            return bleResponse;
                        }
                    case UpdateFileType.DfuOptions:
                        return await UpdateMeterDfuOptions(filePath);

                }

                // Reached only for an UpdateFileType value that no case handles.
                return JsonResponse.unknownResponse;
            }
            catch (TaskCanceledException)
            {
                return JsonResponse.downloadTimeout;
            }
            catch (Exception ex)
            {
                return JsonResponse.fileCorrupt;
            }
        }

        /// <summary>
        /// Sends a remote firmware file through the update manager. It rebuilds the model only on
        /// successfulUpdate.
        /// </summary>
        async Task<JsonResponse> UpdateFileChunksAsync(string updateFilePath)
        {
            JsonResponse response = JsonResponse.none;
            // A default CancellationToken never signals, so the update cannot be cancelled from
            // here.
            CancellationToken token = new CancellationToken();
            if (md.ConnectionManager == null)
                return JsonResponse.unknownResponse;

            var updateManager = await md.ConnectionManager.GetUpdateManagerAsync();
            response = await updateManager.UpdateSingleAsync(updateFilePath, token);
            if (response == JsonResponse.successfulUpdate)
                await ReestablishModelAsync();

            return response;
        }

        /// <summary>
        /// Same flow as UpdateFileChunksAsync, but it calls UpdateOptionsAsync for option files.
        /// </summary>
        async Task<JsonResponse> UpdateMeterOptionsChunks(string updateFilePath)
        {
            JsonResponse response = JsonResponse.none;
            CancellationToken token = new CancellationToken();
            if (md.ConnectionManager == null)
                return JsonResponse.unknownResponse;

            var updateManager = await md.ConnectionManager.GetUpdateManagerAsync();
            response = await updateManager.UpdateOptionsAsync(updateFilePath, token);
            if (response == JsonResponse.successfulUpdate)
                await ReestablishModelAsync();

            return response;
        }
    }
}
