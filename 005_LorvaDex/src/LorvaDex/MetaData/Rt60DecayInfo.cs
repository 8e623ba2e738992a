/*
 * Carries the index of one RT60 decay and a flag saying whether it is excluded, set after default
 * construction or both at once.
 */
using BrireTo.SDK.LorvaDex.Interface;

namespace BrireTo.SDK.LorvaDex.MetaData
{
    public class Rt60DecayInfo : IRt60DecayInfo
    {
        public int WhichDecay { set; get; }
        public bool Excluded { set; get; }

        public Rt60DecayInfo()
        {
        }

        public Rt60DecayInfo(int whichDecay, bool excluded)
        {
            WhichDecay = whichDecay;
            Excluded = excluded;
        }
    }
}
