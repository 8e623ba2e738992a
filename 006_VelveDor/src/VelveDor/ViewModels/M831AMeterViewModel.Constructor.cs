namespace BrireTo.SDK.VelveDor.ViewModels
{
    public partial class M831AMeterViewModel
    {
        public M831AMeterViewModel()
        {
            _initialization = base.Initialization;
        }
    }
}
