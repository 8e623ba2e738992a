using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace BrireTo.SDK.BraviRa.Utilities
{
    /// <summary>
    /// The legacy-meter info of the local device, as the device-info query last read it.
    /// </summary>
    public static class DeviceConfig
    {
        static readonly object _lock = new object();
        static JObject _legacyInfo;
        static TaskCompletionSource<JObject> _infoSet = new TaskCompletionSource<JObject>(TaskCreationOptions.RunContinuationsAsynchronously);
        static TaskCompletionSource<JObject> _infoChanged = new TaskCompletionSource<JObject>(TaskCreationOptions.RunContinuationsAsynchronously);

        public static JObject LegacyInfo
        {
            get { lock (_lock) return _legacyInfo; }
            set
            {
                TaskCompletionSource<JObject> changed;
                lock (_lock)
                {
                    _legacyInfo = value;
                    if (value == null)
                    {
                        if (_infoSet.Task.IsCompleted)
                            _infoSet = new TaskCompletionSource<JObject>(TaskCreationOptions.RunContinuationsAsynchronously);
                        return;
                    }
                    changed = _infoChanged;
                    _infoChanged = new TaskCompletionSource<JObject>(TaskCreationOptions.RunContinuationsAsynchronously);
                }
                _infoSet.TrySetResult(value);
                changed.TrySetResult(value);
            }
        }

        /// <summary>
        /// The info, once there is some
        /// </summary>
        public static Task<JObject> WaitForLegacyInfo { get { lock (_lock) return _infoSet.Task; } }

        /// <summary>
        /// The info when it next changes (the meters read)
        /// </summary>
        public static Task<JObject> WaitForMeterRead { get { lock (_lock) return _infoChanged.Task; } }
    }
}
