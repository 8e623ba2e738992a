/*
 * Turns an open meter connection into the meter model the app works with. CreateMeterImpl reads
 * the connection's meter type once and hands the connection to the matching model class, whose
 * CreateModelFromModelReader builds the model asynchronously.
 */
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
using BrireTo.SDK.LorvaDex.Utilities;
using BrireTo.SDK.LorvaDex.Legacy;
using DrariTec.Connection;

namespace BrireTo.Models
{
    public class MobileModelFactory : IModelFactory
    {
        public async Task<IMeterModel> CreateMeterImpl(IConnection conn)
        {
            MeterType type = conn.MeterType;

            if (type == MeterType.M831)
            {
                return await M831AMeterModel.CreateModelFromModelReader(conn);
            }
            else if (type == MeterType.HVM200)
            {
                return await Hvm200MeterModel.CreateModelFromModelReader(conn);
            }
            else if (type == MeterType.M831C)
            {
                return await M831CMeterModel.CreateModelFromModelReader(conn);
            }
            else
            {
                // Every meter type other than M831, HVM200 and M831C falls through to
                // NewMeterModel.
                return await NewMeterModel.CreateModelFromModelReader(conn);
            }
        }
    }
}
