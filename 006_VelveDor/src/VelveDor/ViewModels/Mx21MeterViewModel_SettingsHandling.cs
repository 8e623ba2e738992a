/*
 * Loads the model's settings and checks that the settings needed for the meter type arrived. It
 * also rebuilds the model after a reconnect or update.
 */
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.ObviRa.Interface;
using BrireTo.SDK.VelveDor.Interface;
using Newtonsoft.Json.Linq;
using ReactiveUI;
using System;
using System.Threading.Tasks;

namespace BrireTo.SDK.VelveDor.ViewModels
{
    public partial class Mx21MeterViewModel
    {
        async Task<bool> QueryModelSettings()
        {
            await MyModel.ReadSettingsAsync();

            // All three groups run whatever the meter type; the type only decides which results
            // are checked below.
            await Suspendable(new Func<Task>[]
                {md.GetMagReadFilterSettingsAsync, md.QueryDeviceIdAsync, md.GetMeterTypeAndRadioAsync, md.GetMeterConfigAsync});
            await Suspendable(new Func<Task>[]
                { md.GetEddyReadFilterSettingsAsync, md.GetEddyWidthFilterSettingsAsync, md.QueryDeviceIdAsync, md.GetMeterTypeAndRadioAsync, md.GetMeterConfigAsync});
            await Suspendable(async () => await md.GetMxCaseMaterialAsync());

            bool returnBool;

            // The result is true only when the objects this type needs are non-null. Unknown types
            // always give false.
            switch (MyModel.MxType)
            {
                case MetercatType.MxMagneticMx05:
                    returnBool = MeterSettings != null && MagneticRead != null;
                    if (returnBool)
                    {
                        SuperBand = MagneticRead.SuperBand;
                        // MeterType 6 sets location 2, 4 or 5 set 1, and 3 or below leave
                        // Sensor_Location as it was.
                        if (MeterSettings.MeterType > 3)
                            Sensor_Location = MeterSettings.MeterType == 6 ? 2 : 1;
                    }
                    break;
                case MetercatType.MxEddyMx12:
                    // Eddy meters also need EddyWidth, which supplies AsFoundMode.
                    returnBool = MeterSettings != null && EddyRead != null && EddyWidth != null;
                    if (returnBool)
                    {
                        SuperBand = EddyRead.SuperBand;
                        AsFoundMode = EddyWidth.ValuesAsFoundOn;
                    }
                    break;
                case MetercatType.Mx21:
                    returnBool = MeterSettings != null;
                    break;
                default:
                    returnBool = false;
                    break;
            }

            return returnBool;

        }

        /// <summary>
        /// Reads settings before asking the connection manager to rebuild protocols for the current
        /// model.
        /// </summary>
        async Task ReestablishModelAsync()
        {
            await MyModel.ReadSettingsAsync();
            IMeterModel meterModel = md.ConnectionManager.ReestablishProtocols(MyModel);
            // On null the old MeterModel stays in place and no re-query runs. The bool from
            // QueryModelSettings is discarded.
            if(meterModel != null)
            {
                MeterModel = meterModel;
                await QueryModelSettings();
            }
        }

    }
}
