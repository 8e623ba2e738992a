namespace BrireTo.SDK.ObviRa.Base
{
    public enum RequestPriority
    {
        Unspecified,
        Normal,
        Burst
    }

    public enum MeterStatusModeType
    {
        Normal,
        CommunicationError
    }
}
