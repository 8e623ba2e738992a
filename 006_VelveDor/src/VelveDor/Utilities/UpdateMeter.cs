/*
 * Holds the data for one firmware update prompt: the meter view model, progress stage, update
 * type, target host and port, and old and new versions, each raising a change notification when
 * set. It also carries optional flash, DFU and bonding parts, whose presence the Has properties
 * report, and a table of backup commands. HvmMeterViewModelBase builds one with the versions and
 * itself as the view model, then opens it.
 */
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.LorvaDex.MVVM;
using BrireTo.SDK.VelveDor.Base;
using BrireTo.SDK.VelveDor.Interface;
using Newtonsoft.Json.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace BrireTo.SDK.VelveDor.Utilities
{
    public class UpdateMeter : ReactiveObservableBase
    {
        /// <summary>
        /// Completed in the constructor, so awaiting it returns at once.
        /// </summary>
        public virtual Task Initialization => _initialization;

        private readonly Task _initialization;

        /// <summary>
        /// Neither argument is kept by the constructor; callers set UpdateViewModel, the versions
        /// and other inputs through the properties afterward.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UpdateMeter(IMeterViewModel mvm, UpdateType utype)
        {
            _initialization = Task.CompletedTask;
        }

        #region Input Data

        /// <summary>
        /// Each input setter goes through RaiseAndSetIfChanged, so listeners hear only real
        /// changes; setting Port to 502 twice notifies once.
        /// </summary>
        public IMeterViewModel UpdateViewModel
        {
            set
            {
                RaiseAndSetIfChanged(ref _updateViewModel, value);
            }
        }
        private IMeterViewModel _updateViewModel;

        public UpdateProgressStage UpdateStage
        {
            set
            {
                RaiseAndSetIfChanged(ref _updateStage, value);
            }
        }
        private UpdateProgressStage _updateStage;

        public UpdateType UpdateType
        {
            set
            {
                RaiseAndSetIfChanged(ref _updateType, value);
            }
        }
        private UpdateType _updateType;

        public string ModelKey
        {
            set
            {
                RaiseAndSetIfChanged(ref _modelKey, value);
            }
        }
        private string _modelKey;

        public MeterType MeterType
        {
            set
            {
                RaiseAndSetIfChanged(ref _meterType, value);
            }
        }
        private MeterType _meterType;

        public string SerialNumber
        {
            set
            {
                RaiseAndSetIfChanged(ref _serialNumber, value);
            }
        }
        private string _serialNumber;

        public string Host
        {
            set
            {
                RaiseAndSetIfChanged(ref _host, value);
            }
        }
        private string _host;

        public int Port
        {
            set
            {
                RaiseAndSetIfChanged(ref _port, value);
            }
        }
        private int _port;

        public string OldVersion
        {
            set
            {
                RaiseAndSetIfChanged(ref _oldVersion, value);
            }
        }
        private string _oldVersion;

        public string NewVersion
        {
            set
            {
                RaiseAndSetIfChanged(ref _newVersion, value);
            }
        }
        private string _newVersion;

        #endregion

        public bool IsDisposed
        {
            set
            {
                RaiseAndSetIfChanged(ref _isDisposed, value);
            }
        }
        private bool _isDisposed;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The guard sets the flag once; later calls do nothing.
            if (!_isDisposed)
            {
                IsDisposed = true;
            }
        }

        /// <summary>The update's parts: flash, DFU and bonding (Bluetooth); and the items a backup copies, by where they go.</summary>
        public UpdatePart Flash { get; set; }
        public UpdatePart DfuVersion { get; set; }
        public UpdatePart Ble { get; set; }
        /// <summary>
        /// Computed on each read from the part properties, which are plain auto-properties, so
        /// replacing a part raises no change notification for these flags.
        /// </summary>
        public bool HasFlash => Flash != null;
        public bool HasDfu => DfuVersion != null;
        public bool HasBonding => Ble != null;
        /// <summary>
        /// Created once and getter-only, so callers fill it rather than replace it; Add with an
        /// existing key throws, while the indexer overwrites.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, ArrayIndex> BackupCommands { get; } = new System.Collections.Generic.Dictionary<string, ArrayIndex>();
    }
}
