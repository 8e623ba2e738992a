using System;
using System.Linq;
using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.ObviRa.Base;
using BrireTo.SDK.ObviRa.Interface;

namespace BrireTo.SDK.ObviRa.Models
{
    public partial class Mx21MeterModel
    {
        public Mx21MeterModel(IConnection connection) : base(connection)
        {
        }

        /// <summary>The kind of Mx meter its type names (Mx21 for a type of no other kind).</summary>
        public MetercatType MxType =>
            Enum.GetValues(typeof(MetercatType)).Cast<MetercatType>().FirstOrDefault(type => ModelName != null && type.ToString().EndsWith(ModelName));

        public bool IsRunning => MeterRunState == RunState.Running;

        /// <summary>Reads the meter's settings into its connection's <c>Settings</c>.</summary>
        public Task ReadSettingsAsync() => ConnectionManager.Connection.Settings.InitializeAsync();

        // The read and width filters, the meter's configuration and its case material are among its settings.
        public Task GetMagReadFilterSettingsAsync() => ReadSettingsAsync();
        public Task GetEddyReadFilterSettingsAsync() => ReadSettingsAsync();
        public Task GetEddyWidthFilterSettingsAsync() => ReadSettingsAsync();
        public Task GetMeterConfigAsync() => ReadSettingsAsync();
        public Task GetMxCaseMaterialAsync() => ReadSettingsAsync();

        // The meter's id, type and radio come with its status.
        public Task QueryDeviceIdAsync() => GetMeterStatusInternalAsync(RequestPriority.Normal, 1, 0);
        public Task GetMeterTypeAndRadioAsync() => GetMeterStatusInternalAsync(RequestPriority.Normal, 1, 0);
    }
}
