using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.ObviRa.Base;
using BrireTo.SDK.VelveDor.Base;

namespace BrireTo.SDK.VelveDor.ViewModels
{
    public partial class M730MeterViewModel : SpartanMeterViewModelBase
    {
        protected override Task SetAlertStateColor() => Task.CompletedTask;

        /// <summary>The meter's connection, through its model.</summary>
        public MeterConnectionManager ConnectionManager => MyModel?.ConnectionManager;

        public virtual Task<JsonResponse> SetFrequencyAsync(int freq) => ConnectionManager.SetFrequencyAsync(freq);
        public virtual Task<JsonResponse> SetShowUnitsAsync(int showUnits) => ConnectionManager.SetShowUnitsAsync(showUnits);
        public virtual Task<JsonResponse> SetNumberUnitsAsync(int units) => ConnectionManager.SetNumberUnitsAsync(units);

        public override Interface.MeterModel DeviceModel => Interface.MeterModel.Mx25;
    }
}
