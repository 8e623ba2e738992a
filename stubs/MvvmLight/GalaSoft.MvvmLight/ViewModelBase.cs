// Stand-in for GalaSoft.MvvmLight.ViewModelBase: the base of a view model, an ObservableObject that raises PropertyChanged.
namespace GalaSoft.MvvmLight
{
    public abstract class ViewModelBase : ObservableObject
    {
    }
}
