/*
 * Groups three TonePlot fields for a tone's critical band, regression line and centre frequency.
 */
using Newtonsoft.Json;
using BrireTo.SDK.LorvaDex.Interface;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    public class ToneMetrics
    {
        private TonePlot _critBand;
        private TonePlot _regLine;
        private TonePlot _centerFrq;

        public TonePlot CritBand { set {} }
        public TonePlot RegLine { set {} }
        public TonePlot CenterFrq { set {} }
    }
}
