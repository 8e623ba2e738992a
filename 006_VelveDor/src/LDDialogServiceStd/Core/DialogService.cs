namespace BrireTo.SDK.LDDialogServiceStd.Core
{
    public static class DialogService { }
}
