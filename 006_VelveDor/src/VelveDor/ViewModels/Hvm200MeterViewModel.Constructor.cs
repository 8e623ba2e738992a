namespace BrireTo.SDK.VelveDor.ViewModels
{
    public partial class Hvm200MeterViewModel
    {
        public Hvm200MeterViewModel()
        {
            _initialization = base.Initialization;
        }
    }
}
