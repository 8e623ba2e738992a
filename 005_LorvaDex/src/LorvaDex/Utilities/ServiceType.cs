using System;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    /// <summary>
    /// What a connection change asks of the program's services
    /// </summary>
    [Flags]
    public enum ServiceType
    {
        None = 0,
        MeterDestroy = 1 << 0,
        Delete = 1 << 1,
        M831C = 1 << 2
    }
}
