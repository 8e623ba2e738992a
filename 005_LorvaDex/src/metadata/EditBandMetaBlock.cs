using System.Collections.Generic;
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Legacy;

namespace BrireTo.SDK.LorvaDex.MetaData
{
    public class EditBandMetaBlock : IMetaBlock, IEditBandMetaBlock
    {
        BlockTag _blockTag = BlockTag.EDIT;
        private SortedList<int, EditBandInfo> _editBands;
        private bool _endAdjusted;

        #region Accessors

        public BlockTag BlockTag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _blockTag = value; }
        }

        public SortedList<int, EditBandInfo> EditBands
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _editBands = value; }
        }

        public bool EndAdjusted
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _endAdjusted = value; }
        }

        #endregion

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EditBandMetaBlock()
        {
            
        }

        #endregion
    }
}
