/*
 * Declares the contract for a meter model that holds a meter's reported state and sends commands
 * to it. It joins ReactiveUI activation, async initialization, authentication, disposal and the
 * IMeterProperties and IMeter contracts with its own members. State lives in settable properties:
 * the connection, run state, flag words, model-type booleans and the latest status and panel JSON.
 * Most commands come as a synchronous method and a Task-returning twin that both yield a
 * JsonResponse. Status can be fetched once through RefreshStatus or observed as a stream from
 * StartStatusUpdateRx, and ConnectionChanged, UpdateProgress and AudioStreamEnded report changes
 * to subscribers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.LorvaDex.Utilities;
using LDStrings;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ReactiveUI;

namespace BrireTo.SDK.LorvaDex.Interface
{
	/// <summary>
	/// Every implementer must also satisfy all six inherited interfaces, so code that holds an
	/// IMeterModel can use it as an activatable view model, an async-initialized object, an
	/// authentication target and an IDisposable as well as a meter.
	/// </summary>
	public interface IMeterModel : IActivatableViewModel, IMeterProperties, IAsyncInitialization, IAuthentication, IDisposable, IMeter
	{
		/// <summary>
		/// Both connection slots are settable and typed alike; nothing here ties SavedConnection to
		/// Connection, so an implementation decides when one is copied into the other.
		/// </summary>
		IConnection Connection { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		IConnection SavedConnection { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		/// <summary>
		/// Typed with the Legacy ConnectionType, fully qualified here so that it resolves to that
		/// namespace's type.
		/// </summary>
		BrireTo.SDK.LorvaDex.Legacy.ConnectionType LastConnectionType { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		string ModelName { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		/// <summary>
		/// Holds the current run state next to two further RunState slots of the same type; the
		/// interface does not define how the three relate, so read the implementation before
		/// assuming an order.
		/// </summary>
		RunState MeterRunState { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		RunState MeterRunStateChange1 { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		RunState MeterRunStateChange2 { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		bool IsActiveMeter { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		/// <summary>
		/// Read-only, unlike the settable FileCount below; the interface does not state that the
		/// two agree.
		/// </summary>
		bool HasFiles { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		int FileCount { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		string FirmwareVersion { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		float RSSI { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		float BatteryPercent { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		/// <summary>
		/// Four raw unsigned flag words kept as reported; GetMeterRunState takes such a word and
		/// returns a RunState, and ClearErrorFlags takes a mask of the same width.
		/// </summary>
		uint MeterRunFlags { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		uint MeterErrorFlags { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		uint MeterLxTFlags { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		uint MeterStatusFlags { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		/// <summary>
		/// Model-type booleans are independent settable properties; nothing in the contract keeps
		/// them mutually exclusive or consistent with ModelName, so any code that sets one owns
		/// that consistency.
		/// </summary>
		bool Is831 { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		bool Is831A { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		bool Is831C { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		bool IsLxT { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		bool IsLxTse { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		bool IsSlm { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		bool IsHvm { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		bool IsHvm100 { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		bool IsHvm200 { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		bool IsIntEt { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		bool IsSpartan { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		/// <summary>
		/// Data-state booleans are likewise separate setters, so a caller can observe any
		/// combination of them.
		/// </summary>
		bool IsDataReset { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		bool IsDataStored { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		bool IsDataUnsaved { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		bool IsDataWaiting { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		bool SuspendStatus { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		/// <summary>
		/// Whole JObjects, so consumers reach individual values by key rather than through typed
		/// properties.
		/// </summary>
		JObject StatusJson { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		JObject PanelInfoJson { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		/// <summary>
		/// Read-only, with no setter that callers could use to change the time it reports.
		/// </summary>
		DateTime PcTime { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		string StatusUpdateFunc { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		/// <summary>
		/// Read-only, unlike ModelName, which callers may set.
		/// </summary>
		string ModelKey { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		bool IsBleConnection { [MethodImpl(MethodImplOptions.NoInlining)] get; }
		bool InterfaceOpen { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		string Preamp { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		bool MeterIsStreamingAudio { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		bool StreamingAudio { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		/// <summary>
		/// Keeps its lower-case name; refer to it exactly as spelled.
		/// </summary>
		RefreshSettingsFlags flagRefreshSettings { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        /// <summary>
        /// Observable rather than an event, so subscribers use Rx operators and must dispose their
        /// subscription to stop receiving ConnectionChangedInfo values.
        /// </summary>
        IObservable<ConnectionChangedInfo> ConnectionChanged { [MethodImpl(MethodImplOptions.NoInlining)] get; }

		/// <summary>
		/// Progress is reported through ProgressEventArgs; handlers are attached with += and must
		/// be removed to stop notifications.
		/// </summary>
		event EventHandler<ProgressEventArgs> UpdateProgress;
        /// <summary>
        /// Returns an observable of status responses built from the given interval; the second
        /// overload lets a caller pass an IScheduler, which under Rx conventions controls the
        /// timing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] IObservable<JsonResponse> StartStatusUpdateRx(int interval);
        [MethodImpl(MethodImplOptions.NoInlining)] IObservable<JsonResponse> StartStatusUpdateRx(int interval, IScheduler scheduler);
        /// <summary>
        /// Five overloads cover selecting status by StatusInfo, by a function-name string, or both,
        /// with or without a CancellationToken.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] Task<JsonResponse> RefreshStatus(StatusInfo type);
        [MethodImpl(MethodImplOptions.NoInlining)] Task<JsonResponse> RefreshStatus(StatusInfo type, CancellationToken token);
        [MethodImpl(MethodImplOptions.NoInlining)] Task<JsonResponse> RefreshStatus(string func);
        [MethodImpl(MethodImplOptions.NoInlining)] Task<JsonResponse> RefreshStatus(string func, StatusInfo type);
        [MethodImpl(MethodImplOptions.NoInlining)] Task<JsonResponse> RefreshStatus(string func, StatusInfo type, CancellationToken token);
        /// <summary>
        /// ParseJson takes a whole object, while ExtractJsonProperty handles a single key and token
        /// pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] Task ParseJson(JObject json);
        [MethodImpl(MethodImplOptions.NoInlining)] Task ExtractJsonProperty(KeyValuePair<string, JToken> pair);
        [MethodImpl(MethodImplOptions.NoInlining)] Task GetAllProperties();
        [MethodImpl(MethodImplOptions.NoInlining)] Task<JObject> GetProperties(PropSetType propSet);
        /// <summary>
        /// Maps a raw flag word to a RunState, asynchronously.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] Task<RunState> GetMeterRunState(uint flags);
        [MethodImpl(MethodImplOptions.NoInlining)] Task OnMeterRunStateChange(RunState runState);
        /// <summary>
        /// Both take an int option; ChangeMeterState also takes the caller's view of the current
        /// state and returns the reply as a JObject rather than a JsonResponse.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] Task ToggleMeterRunState(int option);
        [MethodImpl(MethodImplOptions.NoInlining)] Task<JObject> ChangeMeterState(int option, RunState curState);
        /// <summary>
        /// Run, Pause, Stop, Store, Reset, Restore, Format and Reboot each have a blocking form and
        /// an Async form returning the same JsonResponse type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] JsonResponse Run();
        [MethodImpl(MethodImplOptions.NoInlining)] Task<JsonResponse> RunAsync();
        [MethodImpl(MethodImplOptions.NoInlining)] JsonResponse Pause();
        [MethodImpl(MethodImplOptions.NoInlining)] Task<JsonResponse> PauseAsync();
        [MethodImpl(MethodImplOptions.NoInlining)] JsonResponse Stop();
        [MethodImpl(MethodImplOptions.NoInlining)] Task<JsonResponse> StopAsync();
        [MethodImpl(MethodImplOptions.NoInlining)] JsonResponse Store();
        [MethodImpl(MethodImplOptions.NoInlining)] Task<JsonResponse> StoreAsync();
        /// <summary>
        /// The fileName overloads let a caller name the stored file instead of using the
        /// parameterless Store.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] JsonResponse Store(string fileName);
        [MethodImpl(MethodImplOptions.NoInlining)] Task<JsonResponse> StoreAsync(string fileName);
        [MethodImpl(MethodImplOptions.NoInlining)] JsonResponse Reset();
        [MethodImpl(MethodImplOptions.NoInlining)] Task<JsonResponse> ResetAsync();
        [MethodImpl(MethodImplOptions.NoInlining)] JsonResponse Restore();
        [MethodImpl(MethodImplOptions.NoInlining)] Task<JsonResponse> RestoreAsync();
        [MethodImpl(MethodImplOptions.NoInlining)] JsonResponse Format();
        [MethodImpl(MethodImplOptions.NoInlining)] Task<JsonResponse> FormatAsync();
        /// <summary>
        /// Returns the list as a raw JArray, so callers read each entry by key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] Task<JArray> GetDataFileList();
        [MethodImpl(MethodImplOptions.NoInlining)] JsonResponse Reboot();
        [MethodImpl(MethodImplOptions.NoInlining)] Task<JsonResponse> RebootAsync();
        /// <summary>
        /// The upload members carry a file name, an upload type, a total size in a long, int flags
        /// and a uint CRC at the start, then per-chunk data with a length, a sequence number and a
        /// resend string, then a cause string at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] JsonResponse StartUpload(string filename, string utype, long totalSize, int flags, uint crc);
        [MethodImpl(MethodImplOptions.NoInlining)] Task<JsonResponse> StartUploadAsync(string filename, string utype, long totalSize, int flags, uint crc);
        /// <summary>
        /// The synchronous form names its buffer parameter date and the async form names it data,
        /// so callers using named arguments must match each form; only the async form accepts a
        /// CancellationToken.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] JsonResponse UploadBinaryData(byte[] date, int length, int sequence, string resend);
        [MethodImpl(MethodImplOptions.NoInlining)] Task<JsonResponse> UploadBinaryDataAsync(byte[] data, int length, int sequence, string resend, CancellationToken token);
        [MethodImpl(MethodImplOptions.NoInlining)] JsonResponse EndUpload(string cause);
        [MethodImpl(MethodImplOptions.NoInlining)] Task<JsonResponse> EndUploadAsync(string cause);
		[MethodImpl(MethodImplOptions.NoInlining)] JsonResponse GetUploadStatus(string utype);
		[MethodImpl(MethodImplOptions.NoInlining)] Task<JsonResponse> GetUploadStatusAsync(string utype);
		/// <summary>
		/// The update members each take the same utype string except FinishUpdate, which has none.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] JsonResponse StartUpdate(string utype);
		[MethodImpl(MethodImplOptions.NoInlining)] Task<JsonResponse> StartUpdateAsync(string utype);
		[MethodImpl(MethodImplOptions.NoInlining)] JsonResponse GetUpdateStatus(string utype);
		[MethodImpl(MethodImplOptions.NoInlining)] Task<JsonResponse> GetUpdateStatusAsync(string utype);
		[MethodImpl(MethodImplOptions.NoInlining)] JsonResponse FinishUpdate();
		[MethodImpl(MethodImplOptions.NoInlining)] Task<JsonResponse> FinishUpdateAsync();
		[MethodImpl(MethodImplOptions.NoInlining)] JsonResponse ClearErrorFlags(uint mask);
		[MethodImpl(MethodImplOptions.NoInlining)] Task<JsonResponse> ClearErrorFlagsAsync(uint mask);
		/// <summary>
		/// Unlike the other status calls this returns a plain string, not a JsonResponse.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] Task<string> CheckUpdateStatusFlagsAsync();
		[MethodImpl(MethodImplOptions.NoInlining)] Task<JsonResponse> DisconnectAsync();
		/// <summary>
		/// DisconnectAllAsync sits beside DisconnectAsync with the same return type; the contract
		/// does not define the difference in scope.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] Task<JsonResponse> DisconnectAllAsync();
		/// <summary>
		/// Writes the downloaded file into the caller's Stream; the caller owns that stream and its
		/// disposal.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] Task<JObject> StartFileDownload(string filename, string type, int storage, Stream dest);
		[MethodImpl(MethodImplOptions.NoInlining)] Task<JObject> DeleteFile(string filename, string type, int storage);
		/// <summary>
		/// DeleteFiles takes FileNode entries rather than name, type and storage values, and
		/// DeleteAllFiles takes no selector at all.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] Task<JObject> DeleteFiles(List<FileNode> toDelete);
		[MethodImpl(MethodImplOptions.NoInlining)] Task<JObject> DeleteAllFiles();
		/// <summary>
		/// KillAudioStream takes the same AudioStreamKillCause type that AudioStreamEnded carries
		/// to its handlers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] void KillAudioStream(AudioStreamKillCause cause);
		event EventHandler<AudioStreamKillCause> AudioStreamEnded;

		/// <summary>
		/// ReadCalHistories names its tuple elements ldStatus and histories, while
		/// ReadCalCheckHistories leaves them unnamed, so callers reach the second tuple's parts as
		/// Item1 and Item2 or by deconstruction.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] Task<(LDError ldStatus, BrireTo.SDK.LorvaDex.Legacy.CalHistory2_t histories)> ReadCalHistories();
		[MethodImpl(MethodImplOptions.NoInlining)] Task<(LDError, BrireTo.SDK.LorvaDex.Legacy.CalCheckHistory_t)> ReadCalCheckHistories();
		[MethodImpl(MethodImplOptions.NoInlining)] string GetBase64String(string command, string postData);
		[MethodImpl(MethodImplOptions.NoInlining)] IQueryResponse StartZModemDownload(string tempDir, string fileName, int index, uint fileSize);
		/// <summary>
		/// Reports progress through the two out parameters as well as returning an IQueryResponse,
		/// so a caller needs both to know whether the transfer has finished.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] IQueryResponse GetZModemProgress(uint fileSize, out bool finished, out int bytesDownloaded);
		[MethodImpl(MethodImplOptions.NoInlining)] IQueryResponse CancelZModem();
		[MethodImpl(MethodImplOptions.NoInlining)] Task EndDownload(int downloadSessionId);
		/// <summary>
		/// Takes the caller's output stream and a DownloadStatusUpdate callback for progress,
		/// together with a file index and a uint size.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] Task StreamDownload(int fileIndex, uint fileSize, Stream outStream, DownloadStatusUpdate updateProgressBar);

        /// <summary>
        /// The CallSdkAsync overloads add an argument dictionary and then a CancellationToken;
        /// values in the dictionary are typed as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] JsonResponse CallSdk(string function);
        [MethodImpl(MethodImplOptions.NoInlining)] Task<JsonResponse> CallSdkAsync(string function);
        [MethodImpl(MethodImplOptions.NoInlining)] Task<JsonResponse> CallSdkAsync(string function, Dictionary<string, object> args);
        [MethodImpl(MethodImplOptions.NoInlining)] Task<JsonResponse> CallSdkAsync(string function, Dictionary<string, object> args, CancellationToken token);

        /// <summary>
        /// The six SendCommandAsync overloads build up from a command alone to a command with a key
        /// and a raw byte body, each with or without a CancellationToken.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] Task<JsonResponse> SendCommandAsync(string command);
        [MethodImpl(MethodImplOptions.NoInlining)] Task<JsonResponse> SendCommandAsync(string command, CancellationToken token);
        [MethodImpl(MethodImplOptions.NoInlining)] Task<JsonResponse> SendCommandAsync(string command, string key);
        [MethodImpl(MethodImplOptions.NoInlining)] Task<JsonResponse> SendCommandAsync(string command, string key, CancellationToken token);
        [MethodImpl(MethodImplOptions.NoInlining)] Task<JsonResponse> SendCommandAsync(string command, string key, byte[] body);
        [MethodImpl(MethodImplOptions.NoInlining)] Task<JsonResponse> SendCommandAsync(string command, string key, byte[] body, CancellationToken token);

        /// <summary>
        /// Returns a plain bool that callers use to decide whether to list this model.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] bool ShouldShowInSetupManager();
        [MethodImpl(MethodImplOptions.NoInlining)] void ResetProtocol();

        /// <summary>This model, taking over the source model's connection.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)] IMeterModel Clone(IMeterModel source);
	}
}
