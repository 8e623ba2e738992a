using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.VelveDor.Base;

namespace BrireTo.SDK.VelveDor.ViewModels
{
    public partial class M730MeterViewModel : SpartanMeterViewModelBase
    {
        protected override Task SetAlertStateColor() => Task.CompletedTask;

        public virtual Task<JsonResponse> SetFrequencyAsync(int freq) => Task.FromResult<JsonResponse>(null);
        public virtual Task<JsonResponse> SetShowUnitsAsync(int showUnits) => Task.FromResult<JsonResponse>(null);
        public virtual Task<JsonResponse> SetNumberUnitsAsync(int units) => Task.FromResult<JsonResponse>(null);
    }
}
