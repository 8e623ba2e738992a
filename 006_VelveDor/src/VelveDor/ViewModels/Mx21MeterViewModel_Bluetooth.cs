/*
 * Backs up meter data and refreshes the Bluetooth link. Both use the connection manager; the
 * refresh also rebuilds the model through ReestablishModelAsync.
 */
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.VelveDor.Utilities;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace BrireTo.SDK.VelveDor.ViewModels
{
    public partial class Mx21MeterViewModel
    {
        public async Task<JsonResponse> StartBackupAsync(string saveDir)
        {
            JsonResponse backupResponse = JsonResponse.unknownResponse;
            UpdateMeter updated = await GetUpdateData();

            // With no update data or no backup commands the result stays unknownResponse.
            if (updated != null && updated.BackupCommands.Count() > 0)
            {
                backupResponse = JsonResponse.successfulBackup;

                foreach (var comm in updated.BackupCommands)
                {
                    string filePath = comm.Key;
                    ArrayIndex described = comm.Value;
                    string backupPath;
                    // Path choice: with a file name it goes under saveDir, or under the command
                    // key if saveDir is empty. Without one, the key is used as is, or key\frms.frm
                    // when frms is set. Example: key "K", frms "a" gives "K\a.frm".
                    if (!string.IsNullOrEmpty(described.file))
                        if (!string.IsNullOrEmpty(saveDir))
                            backupPath = string.Format("{0}\\{1}", saveDir, described.file);
                        else
                            backupPath = string.Format("{0}\\{1}", filePath, described.file);

                    else if (string.IsNullOrEmpty(described.frms))
                        backupPath = filePath;
                    else
                        backupPath = string.Format("{0}\\{1}.frm", filePath, described.frms);

                    JsonResponse commResponse = md.ConnectionManager.Backup(described, backupPath);
                    // Only the first non-success sticks: once backupResponse differs from
                    // successfulBackup it is never overwritten, yet the remaining commands still
                    // run.
                    if (backupResponse == JsonResponse.successfulBackup)
                        backupResponse = commResponse;
                }
            }

            return backupResponse;
        }

        public async Task<JsonResponse> BluetoothRefreshAsync()
        {
            bool returnValue = false;
            // Reconnect first so that ReestablishModelAsync reads settings over the new link. An
            // exception here reaches the caller; otherwise the result is always true.
            await md.ConnectionManager.ReloadAndReconnectAsync();
            await ReestablishModelAsync();
            returnValue = true;
            return returnValue.toJsonResponse();
        }
    }
}
