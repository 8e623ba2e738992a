/*
 * Instrument core states as ints: Recovery is -1, Error 0, and the rest count up from Initializing
 * at 1.
 */
namespace BrireTo.SDK.LorvaDex.Core
{
    public enum CoreState
    {
        Recovery = -1,
        Error = 0,
        Initializing,
        Stopped,
        StopReset,
        StopStored,
        Waiting,
        Running,
        Paused,
        /// <summary>
        /// PrevOk shares Paused's value 7, so Sleeping continues at 8 and naming 7 may give either.
        /// </summary>
        PrevOk = Paused,
        Sleeping,
        Calibrating,
        Recording,
        RecordDone,
        Playing,
        CheckingCal,
        USBRC0,
        WaitFileRecovery,
        Maintenance,
        RestorePrev,
        NonSLMFunction
    }
}
