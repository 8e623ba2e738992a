/*
 * Holds paired frequency and value lists for one plot. The two-argument constructor keeps the
 * given list references, and the empty constructor leaves both null.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using BrireTo.SDK.LorvaDex.Interface;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    public class TonePlot
    {
        private IList<float> _frqs;
        private IList<float> _vals;
        public TonePlot(IList<float> frqs, IList<float> vals)
        {
            _frqs = frqs;
            _vals = vals;
        }

        public TonePlot()
        {
        }

        public IList<float> Frqs { set {} }
        public IList<float>  Vals { set {} }
    }
}
