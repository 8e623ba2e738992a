/*
 * Describes one entry of a meta block directory: the block's tag, its offset, its length and extra
 * text such as JSON data. ManifestMetaBlock keeps these entries in its BlockList. All four values
 * are written through set-only properties.
 */
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Legacy;

namespace BrireTo.SDK.LorvaDex.MetaData
{
    public class MetaBlockInfo : IMetaBlock, IMetaBlockInfo
    {
        //	file information items
        private BlockTag _blockTag;    //	meta block tag
        /// <summary>
        /// Offset and Length are longs so positions and sizes past the int range fit.
        /// </summary>
        private long _offset;           //	position of this info on this segment
        private long _length;           //	The metatag length ( not including its content )
        private string _extraInfo;            //  info such as json data

        #region Accessors

        public BlockTag BlockTag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _blockTag = value; }
        }

        public long Offset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _offset = value; }
        }

        public long Length
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _length = value; }
        }

        public string ExtraInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _extraInfo = value; }
        }

        #endregion

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MetaBlockInfo()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MetaBlockInfo(BlockTag tag)
        {
        }

        #endregion
    }
}
