// Stand-in for GalaSoft.MvvmLight.Views.INavigationService: the navigation a host app implements.
namespace GalaSoft.MvvmLight.Views
{
    public interface INavigationService
    {
        string CurrentPageKey { get; }

        void GoBack();

        void NavigateTo(string pageKey);

        void NavigateTo(string pageKey, object parameter);
    }
}
