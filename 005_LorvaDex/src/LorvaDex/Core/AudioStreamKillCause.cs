/*
 * Reasons an audio stream was ended, from a settings change to a closed connection.
 */
using Newtonsoft.Json;

namespace BrireTo.SDK.LorvaDex.Core
{
    public enum AudioStreamKillCause
    {
        Unknown,
        SettingsChanged,
        StreamEndedNicely,
        StreamEndedBadly,
        ConnectionClosed
    }
}
