using System;
using System.Reactive.Disposables;
using System.Threading.Tasks;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.ObviRa.Interface;

namespace BrireTo.SDK.ObviRa.Models
{
    public partial class M831CMeterModel
    {
        public M831CMeterModel()
        {
            Is831C = true;
        }

        /// <summary>A model for the 831C on the connection, with the meter's identity and status read.</summary>
        public static new async Task<I831CMeterModel> CreateModelFromModelReader(IWelnoVo connection)
        {
            var model = new M831CMeterModel();
            await model.ComposeAMeterModel(connection, new CompositeDisposable()).ConfigureAwait(false);
            model._initialization = model.BaseInitialization;
            await model.Initialization.ConfigureAwait(false);
            return model;
        }

        Task BaseInitialization => base.Initialization;

        /// <summary>The meter's run, metrics and dialog state, as the panels show it.</summary>
        public SlmPanelState OPSTATE0_RUN { get; } = new SlmPanelState();
        public SlmPanelState OPSTATE3_METRICS { get; } = new SlmPanelState();
        public SlmPanelState OPSDIALOGS { get; } = new SlmPanelState();

        /// <summary>The indicator shown while the model sends to the meter.</summary>
        public SerialDisposable TransmitIndicator { get; } = new SerialDisposable();

        /// <summary>Runs a change of the panels' state on the main thread, with the meter's core state.</summary>
        void DispatchState(Action<CoreState> change) => LDMD.App.RunOnMainThread(() => change(_coreSlmState));
    }

    public class SlmPanelState
    {
        public Indicator IndicatorFlags { get; set; }
        public Indicator2 IndicatorFlags2 { get; set; }
        public NotificationID NotifyId { get; set; }
        public NotificationFlag NotifyFlags { get; set; }
    }
}
