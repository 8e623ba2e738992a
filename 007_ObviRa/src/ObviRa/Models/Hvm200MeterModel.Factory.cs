using System;
using System.Collections.Concurrent;
using System.IO;
using System.Threading.Tasks;
using BrireTo.SDK.BraviRa.Services;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.ObviRa.Base;
using BrireTo.SDK.ObviRa.Interface;

namespace BrireTo.SDK.ObviRa.Models
{
    public partial class Hvm200MeterModel
    {
        readonly ConcurrentDictionary<string, MemoryStream> _downloads = new ConcurrentDictionary<string, MemoryStream>();
        IDisposable _logConfigLoadingPending;
        IDisposable _meterInformationPending;
        IDisposable _meterInformationPending2;
        IDisposable _exportBusyIndicatorContent;

        Hvm200MeterModel(IConnection connection)
        {
            Connection = connection;
            IsHvm = IsHvm200 = true;
            ConnectionManagerBase.Instance.DeviceType = DeviceTypes.HVM;
            _fmHelper = new FileManagerHelperBase();
            _initialization = base.Initialization;
        }

        /// <summary>A model for the HVM200 on the connection, with the meter's identity, status and clock set.</summary>
        public static async Task<IHvm200MeterModel> CreateModelFromModelReader(IConnection connection)
        {
            var model = new Hvm200MeterModel(connection);
            await model.Initialization.ConfigureAwait(false);
            return model;
        }

        /// <summary>The stream a download's blocks are gathered in, by the download's token.</summary>
        MemoryStream GetMemoryStream(string token) => _downloads.GetOrAdd(token, _ => new MemoryStream());

        /// <summary>Turns the meter off before its battery runs out.</summary>
        Task LowBatteryShutDown() => CallSdkAsync("powerOff");
    }
}
