namespace BrireTo.SDK.LDDialogServiceStd.Core
{
    public enum LDMessageBoxResult { none, ok, cancel, first, second }
    public enum LDMessageBoxImage { None, Warning }
}
