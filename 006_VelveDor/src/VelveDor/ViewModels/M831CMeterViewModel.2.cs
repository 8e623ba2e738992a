using System.Reactive.Linq;
using System.Reactive.Subjects;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using Newtonsoft.Json.Linq;
using ReactiveUI;

namespace BrireTo.SDK.VelveDor.ViewModels
{
    public partial class M831CMeterViewModel
    {
        /// <summary>The firmware version replies, on their way to the panel's data.</summary>
        readonly Subject<JsonResponse> _resultFwDataSubject = new Subject<JsonResponse>();

        /// <summary>The info blocks show the panel's values: Leq, Lpeak, the event count and the run time.</summary>
        public M831CMeterViewModel()
        {
            _initialization = base.Initialization;
            _infoBlock1 = this.WhenAnyValue(x => x.Leq).Select(v => $"{v:0.0} dB").ToProperty(this, x => x.InfoBlock1);
            _infoBlock2 = this.WhenAnyValue(x => x.Lpeak).Select(v => $"{v:0.0} dB").ToProperty(this, x => x.InfoBlock2);
            _infoBlock3 = this.WhenAnyValue(x => x.NumEvents).Select(v => $"{v}").ToProperty(this, x => x.InfoBlock3);
            _infoBlock4 = this.WhenAnyValue(x => x.RunTime).Select(v => $"{v:0} s").ToProperty(this, x => x.InfoBlock4);
        }

        /// <summary>The meter's connection.</summary>

        /// <summary>
        /// Besides the SLM values, the panel's: the readings LEQ, LPEAK, EVENTNUMBER and RUNTIME (a value the meter did not
        /// send keeps the one shown).
        /// </summary>
        protected override void TakeMeterValues(JObject readings, JObject settings)
        {
            base.TakeMeterValues(readings, settings);
            Leq = readings.Value<float?>("LEQ") ?? _leq;
            Lpeak = readings.Value<float?>("LPEAK") ?? _lpeak;
            NumEvents = readings.Value<int?>("EVENTNUMBER") ?? _numEvents;
            RunTime = readings.Value<float?>("RUNTIME") ?? _runTime;
        }
    }
}
