using System;
using System.Threading.Tasks;
using Xamarin.Forms;

using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.BraviRa.Interface;
using BrireTo.SDK.ObviRa.Interface;
using BrireTo.SDK.ObviRa.Models;
using BrireTo.SDK.ObviRa.Utilities;
using BrireTo.SDK.BraviRa.Utilities;
using BrireTo.SDK.ObviRa.Hvm200;
using BrireTo.SDK.LorvaDex.Utilities;
using DrariTec.Connection;

namespace BrireTo.Models
{
    public class MobileModelFactory : IModelFactory
    {
        public async Task<IMeterModel> CreateMeterImpl(IWelnoVo conn)
        {
            KnownMeterReader reader = conn.Reader;

            if (reader.HasTag(KnownMeterReader.DeviceCommands.MODEL_831A))
            {
                return await M831AMeterModel.CreateModelFromModelReader(conn);
            }
            else if (reader.HasTag(KnownMeterReader.DeviceCommands.MODEL_HVM200))
            {
                return await Hvm200MeterModel.CreateModelFromModelReader(conn);
            }
            else if (reader.HasTag(KnownMeterReader.DeviceCommands.MODEL_831C))
            {
                return await M831CMeterModel.CreateModelFromModelReader(conn);
            }
            else
            {
                return await NewMeterModel.CreateModelFromModelReader(conn);
            }
        }
    }
}
