/*
 * Wraps one GeneralInfo in a meta block tagged GENL by default; both the tag and the GeneralInfo
 * are replaced through set-only properties.
 */
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Legacy;

namespace BrireTo.SDK.LorvaDex.MetaData
{
    public class GeneralMetaBlock : IMetaBlock, IGeneralMetaBlock
    {
        BlockTag _blockTag = BlockTag.GENL;
        /// <summary>
        /// Null until the GeneralInfo setter runs, since no instance is created here.
        /// </summary>
        GeneralInfo _generalInfo;

        #region Accessors

        public BlockTag BlockTag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _blockTag = value; }
        }

        public GeneralInfo GeneralInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _generalInfo = value; }
        }

        #endregion

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GeneralMetaBlock()
        {
            
        }

        #endregion

    }
}
