/*
 * Stamps the meter with the current UTC time through SetSerialAndDateAsync and returns the
 * device's response.
 */
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.ObviRa.Interface;
using BrireTo.SDK.VelveDor.Interface;
using ReactiveUI;
using System;
using System.Threading.Tasks;

namespace BrireTo.SDK.VelveDor.ViewModels
{
    public partial class Mx21MeterViewModel
    {
        public async Task<JsonResponse> ResetInformationAsync()
        {
            DateTime now = DateTime.UtcNow;
            return await MyModel.ConnectionManager.SetSerialAndDateAsync(now);
        }
    }
}
