namespace BrireTo.SDK.LDDialogServiceStd.Interface
{
    /// <summary>A dialog shown through DialogService.ShowDialog: what it was closed with is its Result (true for OK).</summary>
    public interface ICustomDialogViewModel
    {
        bool? Result { get; }
    }
    public interface IDialogViewModel { }
}
