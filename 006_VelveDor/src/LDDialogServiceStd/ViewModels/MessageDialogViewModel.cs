namespace BrireTo.SDK.LDDialogServiceStd.ViewModels
{
    public class MessageDialogViewModel { }
}
