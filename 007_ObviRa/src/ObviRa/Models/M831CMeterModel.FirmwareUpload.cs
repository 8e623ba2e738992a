using System;
using System.IO;
using System.Reactive.Disposables;
using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.ObviRa.Interface;

namespace BrireTo.SDK.ObviRa.Models
{
    public partial class M831CMeterModel
    {
        public M831CMeterModel()
        {
            Is831C = true;
            _uploadBlockSize = 4096;
            _uploadMaxRetries = 3;
        }

        /// <summary>
        /// Uploads a firmware file to the meter in blocks (<c>startUpload</c>, <c>upload</c>, <c>endUpload</c>), each block
        /// tried up to the retries, its progress reported through <see cref="MeterModelBase.UpdateProgress"/>.
        /// </summary>
        public async Task<JsonResponse> UploadFirmwareAsync(string filePath)
        {
            var data = File.ReadAllBytes(filePath);
            var name = Path.GetFileName(filePath);
            var reply = await StartUploadAsync(name, "firmware", data.Length, 0, 0).ConfigureAwait(false);
            for (int sequence = 0, offset = 0; reply.Success && offset < data.Length; sequence++, offset += (int)_uploadBlockSize)
            {
                var length = Math.Min((int)_uploadBlockSize, data.Length - offset);
                var block = new byte[length];
                Array.Copy(data, offset, block, 0, length);
                reply = await UploadBinaryDataAsync(block, length, sequence, null, System.Threading.CancellationToken.None).ConfigureAwait(false);
                for (uint retry = 1; !reply.Success && retry < _uploadMaxRetries; retry++)
                    reply = await UploadBinaryDataAsync(block, length, sequence, "resend", System.Threading.CancellationToken.None).ConfigureAwait(false);
                if (reply.Success)
                    OnUpdateProgress(new ProgressEventArgs(name, (int)(100L * (offset + length) / data.Length)));
            }
            if (reply.Success)
                reply = await EndUploadAsync("complete").ConfigureAwait(false);
            return reply.Success ? JsonResponse.successfulUpdate : JsonResponse.unsuccessfulUpdate;
        }

        /// <summary>A model for the 831C on the connection, with the meter's identity and status read.</summary>
        public static new async Task<I831CMeterModel> CreateModelFromModelReader(IConnection connection)
        {
            var model = new M831CMeterModel();
            await model.ComposeAMeterModel(connection, new CompositeDisposable()).ConfigureAwait(false);
            model._initialization = model.BaseInitialization;
            await model.Initialization.ConfigureAwait(false);
            return model;
        }

        Task BaseInitialization => base.Initialization;

        /// <summary>The meter's run, metrics and dialog state, as the panels show it.</summary>
        public SlmPanelState OPSTATE0_RUN { get; } = new SlmPanelState();
        public SlmPanelState OPSTATE3_METRICS { get; } = new SlmPanelState();
        public SlmPanelState OPSDIALOGS { get; } = new SlmPanelState();

        /// <summary>The indicator shown while the model sends to the meter.</summary>
        public SerialDisposable TransmitIndicator { get; } = new SerialDisposable();

        /// <summary>Runs a change of the panels' state on the main thread, with the meter's core state.</summary>
        void DispatchState(Action<CoreState> change) => LDMD.App.RunOnMainThread(() => change(_coreSlmState));
    }

    public class SlmPanelState
    {
        public Indicator IndicatorFlags { get; set; }
        public Indicator2 IndicatorFlags2 { get; set; }
        public NotificationID NotifyId { get; set; }
        public NotificationFlag NotifyFlags { get; set; }
    }
}
