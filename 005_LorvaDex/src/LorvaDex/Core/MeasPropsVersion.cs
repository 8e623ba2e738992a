namespace BrireTo.SDK.LorvaDex.Core
{
    public enum MeasPropsVersion
    {
        /// <summary>
        /// Numbering starts at 17, so a zero value matches no version.
        /// </summary>
        Base = 17,
        RunningLeq = 18,
        TriggerSource = 19,
        XducerEnable = 20
    }
}
