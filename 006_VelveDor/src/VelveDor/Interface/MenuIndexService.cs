using ReactiveUI;

namespace BrireTo.SDK.VelveDor.Interface
{
    /// <summary>Which menu of the device panel shows: 0 the meters menu, 1 the projects menu.</summary>
    public class MenuIndexService : ReactiveObject
    {
        int _menuIndex;

        public int MenuIndex
        {
            get => _menuIndex;
            set => this.RaiseAndSetIfChanged(ref _menuIndex, value);
        }
    }
}
