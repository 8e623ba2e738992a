using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.BraviRa.Interface;
using BrireTo.SDK.ObviRa.Interface;
using BrireTo.SDK.VelveDor.Interface;
using System;
using System.Threading.Tasks;

namespace BrireTo.SDK.VelveDor.ViewModels
{
    public partial class Mx21MeterViewModel
    {
        /// <summary>
        /// Sends the frequency, then re-reads the read-filter settings for the meter type, but only
        /// when the command succeeded.
        /// </summary>
        public async override Task<JsonResponse> SetFrequencyAsync(int freq)
        {
            var response = await MyModel.ConnectionManager.SetFrequencyAsync(freq);
            // Only the magnetic and eddy types re-read settings; any other type returns the
            // response as is.
            switch (MyModel.MxType)
            {
                case MetercatType.MxMagneticMx05:
                    if (response == JsonResponse.successfulCommand)
                        await md.GetMagReadFilterSettingsAsync();
                    break;
                case MetercatType.MxEddyMx12:
                    if (response == JsonResponse.successfulCommand)
                        await md.GetEddyReadFilterSettingsAsync();
                    break;
            }
            return response;
        }

        /// <summary>
        /// Always returns true once ReadSettingsAsync completes; its exceptions propagate.
        /// </summary>
        async Task<bool> QueryNumberSettings()
        {
            await MyModel.ReadSettingsAsync();
            return true;
        }

        private void messageControl(int ind)
        {
        }
    }
}
