using System.Threading.Tasks;

namespace BrireTo.SDK.VelveDor.Base
{
    public abstract partial class SlmMeterViewModelBase
    {
        /// <summary>
        /// The view model starts when it is given its model: the meter's status is read, then its readings and settings.
        /// </summary>
        protected SlmMeterViewModelBase()
        {
            _initialization = StartAsync();
        }

        async Task StartAsync()
        {
            await StartWithModelAsync();
            await ReadMeterValuesAsync();
        }
    }
}
