using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.ObviRa.Interface;
using BrireTo.SDK.ObviRa.Models;
using Splat;

namespace BrireTo.SDK.ObviRa.Base
{
    /// <summary>
    /// A dosimeter's connection as its view models use it: commands and settings sent to the meter, update
    /// files uploaded to it (<c>startUpload</c>, <c>upload</c> in blocks, <c>endUpload</c>), reconnection.
    /// </summary>
    public class MeterConnectionManager
    {
        const int UploadBlockSize = 4096;
        static readonly HttpClient _http = new HttpClient();

        readonly SpartanMeterModelBase _model;
        readonly Func<MeterCommunication> _connection;

        public MeterConnectionManager(SpartanMeterModelBase model, Func<MeterCommunication> connection)
        {
            _model = model;
            _connection = connection;
        }

        /// <summary>The meter's name, to head its messages.</summary>
        public string Prefix => _model.Name;

        public MeterCommunication Connection => _connection();

        public Task<JsonResponse> SendCommandAsync(string command, string data) => _model.SendCommandAsync(command, data);

        public Task<JsonResponse> SetFrequencyAsync(int freq) => SetSettingAsync("FREQUENCY", freq);
        public Task<JsonResponse> SetShowUnitsAsync(int showUnits) => SetSettingAsync("SHOWUNITS", showUnits);
        public Task<JsonResponse> SetNumberUnitsAsync(int units) => SetSettingAsync("NUMBERUNITS", units);

        /// <summary>Sets the meter's clock to date.</summary>
        public async Task<JsonResponse> SetSerialAndDateAsync(DateTime date)
        {
            var reply = await _model.CallSdkAsync(CommandDefinitions.SetMeterTimeDateCmdKey,
                new Dictionary<string, object> { ["cmd"] = $"T={new DateTimeOffset(date).ToUnixTimeSeconds()}" }).ConfigureAwait(false);
            return reply.Success ? JsonResponse.successfulCommand : reply;
        }

        /// <summary>Changes one of the meter's settings, then reads its settings again.</summary>
        async Task<JsonResponse> SetSettingAsync(string name, int value)
        {
            var reply = await _model.CallSdkAsync("setSettings",
                new Dictionary<string, object> { ["UNITS"] = new Dictionary<string, string> { [name] = value.ToString() } }).ConfigureAwait(false);
            if (!reply.Success)
                return reply;
            await Connection.Settings.InitializeAsync().ConfigureAwait(false);
            return JsonResponse.successfulCommand;
        }

        /// <summary>A new model of the meter over the model's connection, or null when it has none.</summary>
        public IMeterModel ReestablishProtocols(IMeterModel model) =>
            model?.Connection == null ? null
            : model is IMx21MeterModel ? new Mx21MeterModel(model.Connection) : (IMeterModel)new M730MeterModel(model.Connection);

        /// <summary>Copies a backup item (a file on the meter, or its forms) to backupPath.</summary>
        public JsonResponse Backup(ArrayIndex described, string backupPath)
        {
            string name = !string.IsNullOrEmpty(described.file) ? described.file
                : !string.IsNullOrEmpty(described.frms) ? described.frms + ".frm" : Path.GetFileName(backupPath);
            try
            {
                using (var dest = File.Create(backupPath))
                    _model.StartFileDownload(name, null, 0, dest).GetAwaiter().GetResult();
                return JsonResponse.successfulBackup;
            }
            catch (Exception ex)
            {
                LogHost.Default.Error(ex, $"{Prefix}: backup of {name} failed");
                return JsonResponse.errorOccurred;
            }
        }

        /// <summary>Closes the meter's session, connects again and reads its settings again.</summary>
        public async Task ReloadAndReconnectAsync()
        {
            _model.Connection.Disconnect();
            _model.OnMeterPortClosed();
            await _model.Connection.ConnectAsync().ConfigureAwait(false);
            await Connection.Settings.InitializeAsync().ConfigureAwait(false);
        }

        public Task<MeterConnectionManager> GetDfuManagerAsync() => ConnectedAsync();
        public Task<MeterConnectionManager> GetUpdateManagerAsync() => ConnectedAsync();

        async Task<MeterConnectionManager> ConnectedAsync()
        {
            if (!_model.Connection.IsConnected)
                await _model.Connection.ConnectAsync().ConfigureAwait(false);
            return this;
        }

        public Task<JsonResponse> UpdateFileAsync(string filePath) => UpdateSingleAsync(filePath, CancellationToken.None);

        public async Task<bool> UpdateMeterOptionsAsync(string filePath) =>
            await UpdateOptionsAsync(filePath, CancellationToken.None).ConfigureAwait(false) == JsonResponse.successfulUpdate;

        public async Task<bool> UpdateFilesAsync(UpdatePart part) =>
            await UpdateSingleAsync(part.model, CancellationToken.None).ConfigureAwait(false) == JsonResponse.successfulUpdate;

        public Task<JsonResponse> UpdateSingleAsync(string filePath, CancellationToken token) => UploadAsync(filePath, "firmware", null, token);
        public Task<JsonResponse> UpdateOptionsAsync(string filePath, CancellationToken token) => UploadAsync(filePath, "options", null, token);

        /// <summary>Sends a DFU (or, with bootloader, a bootloader) file, under name when one is given.</summary>
        public Task<JsonResponse> DfuUpdateAsync(string filePath, bool bootloader, string name) =>
            UploadAsync(filePath, bootloader ? "bootloader" : "dfu", string.IsNullOrEmpty(name) ? null : name, CancellationToken.None);

        public async Task<bool> StartBootloaderAsync() => (await _model.StartUpdateAsync("bootloader").ConfigureAwait(false)).Success;

        /// <summary>
        /// Uploads an update file (a local file or an http address) to the meter in blocks; a block the meter refuses
        /// is reported as missing and sent once more.
        /// </summary>
        async Task<JsonResponse> UploadAsync(string filePath, string utype, string name, CancellationToken token)
        {
            byte[] data = filePath.StartsWith("http", StringComparison.OrdinalIgnoreCase)
                ? await _http.GetByteArrayAsync(filePath, token).ConfigureAwait(false)
                : File.ReadAllBytes(filePath);
            var reply = await _model.StartUploadAsync(name ?? Path.GetFileName(filePath), utype, data.Length, 0, 0).ConfigureAwait(false);
            for (int sequence = 0, offset = 0; reply.Success && offset < data.Length; sequence++, offset += UploadBlockSize)
            {
                var block = new byte[Math.Min(UploadBlockSize, data.Length - offset)];
                Array.Copy(data, offset, block, 0, block.Length);
                reply = await _model.UploadBinaryDataAsync(block, block.Length, sequence, null, token).ConfigureAwait(false);
                if (!reply.Success)
                {
                    _model.OnMissingPacket(sequence);
                    reply = await _model.UploadBinaryDataAsync(block, block.Length, sequence, "resend", token).ConfigureAwait(false);
                }
                if (reply.Success)
                    _model.OnUpdateProgress(new ProgressEventArgs(Path.GetFileName(filePath), (int)(100L * (offset + block.Length) / data.Length)));
            }
            if (reply.Success)
                reply = await _model.EndUploadAsync("complete").ConfigureAwait(false);
            return reply.Success ? JsonResponse.successfulUpdate : JsonResponse.unsuccessfulUpdate;
        }
    }
}
