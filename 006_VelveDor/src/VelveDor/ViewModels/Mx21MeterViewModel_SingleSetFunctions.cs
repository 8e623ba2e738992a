/*
 * Sends single display settings to the meter and raises PropertyChanged on success so bound views
 * re-read them. Any exception becomes errorOccurred.
 */
using BrireTo.SDK.LorvaDex.Core;
using ReactiveUI;
using System;
using System.Threading.Tasks;

namespace BrireTo.SDK.VelveDor.ViewModels
{
    public partial class Mx21MeterViewModel
    {
        public async override Task<JsonResponse> SetShowUnitsAsync(int showUnits)
        {
            try
            {
                var response = await MyModel.ConnectionManager.SetShowUnitsAsync(showUnits);

                // Raised only on success, so a failed write leaves views showing the old value.
                if (response.isSuccessful())
                    this.RaisePropertyChanged(nameof(ShowUnits));

                return response;
            }
            catch (Exception ex)
            {
                return JsonResponse.errorOccurred;
            }
        }

        /// <summary>
        /// Same flow as SetShowUnitsAsync, but exceptions are also logged before errorOccurred is
        /// returned.
        /// </summary>
        public async override Task<JsonResponse> SetNumberUnitsAsync(int units)
        {
            try
            {
                var response = await MyModel.ConnectionManager.SetNumberUnitsAsync(units);

                if (response.isSuccessful())
                    this.RaisePropertyChanged(nameof(NumberUnits));

                return response;
            }
            catch (Exception ex)
            {
                LogService.Current.Log(null, ex);
                return JsonResponse.errorOccurred;
            }
        }
    }
}
