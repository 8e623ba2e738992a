namespace BrireTo.SDK.LDDialogServiceStd.Core
{
    public enum LDMessageBoxResult { }
    public enum LDMessageBoxImage { }
}
