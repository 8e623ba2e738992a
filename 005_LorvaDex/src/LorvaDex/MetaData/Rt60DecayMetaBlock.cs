/*
 * Groups a list of RT60 decay entries under a block tag; Decays stays null until assigned.
 */
using System.Collections.Generic;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Legacy;

namespace BrireTo.SDK.LorvaDex.MetaData
{
    public class Rt60DecayMetaBlock : IMetaBlock, IRt60DecayMetaBlock
    {
        public List<Rt60DecayInfo> Decays { set; get; }
        public BlockTag BlockTag { set; get; }
    }
}
