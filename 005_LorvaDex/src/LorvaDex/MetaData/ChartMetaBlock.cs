/*
 * Represents the chart meta block, tagged CHAR by default, which groups ChartInfo entries in a
 * list. Both the tag and the list are replaced through set-only properties.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Legacy;

namespace BrireTo.SDK.LorvaDex.MetaData
{
    public class ChartMetaBlock : IMetaBlock, IChartMetaBlock
    {
        /// <summary>
        /// Starts as CHAR so a new block is tagged as a chart block without a call to the BlockTag
        /// setter.
        /// </summary>
        BlockTag _blockTag = BlockTag.CHAR;
        private IList<ChartInfo> _charts;

        #region Accessors

        public BlockTag BlockTag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _blockTag = value; }
        }

        public IList<ChartInfo> Charts
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _charts = value; }
        }

        #endregion

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ChartMetaBlock()
        {
        }

        #endregion
    }
}
