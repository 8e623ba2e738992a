namespace BrireTo.SDK.LDDialogServiceStd.Core
{
    /// <summary>The button a message dialog was closed with.</summary>
    public enum LDMessageBoxResult { ok, cancel, first, second }
    /// <summary>The picture a message dialog shows beside its text.</summary>
    public enum LDMessageBoxImage { Warning }
}
