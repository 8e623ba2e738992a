namespace BrireTo.SDK.LDDialogServiceStd.Interface
{
    public interface ICustomDialogViewModel { }
    public interface IDialogViewModel { }
}
