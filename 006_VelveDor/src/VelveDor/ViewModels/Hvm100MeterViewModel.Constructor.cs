namespace BrireTo.SDK.VelveDor.ViewModels
{
    public partial class Hvm100MeterViewModel
    {
        public Hvm100MeterViewModel()
        {
            _initialization = base.Initialization;
        }
    }
}
