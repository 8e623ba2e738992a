namespace BrireTo.SDK.LDDialogServiceStd.ViewModels
{
    public class OpenFileDialogViewModel { }
    public class DialogFilter { }
}
