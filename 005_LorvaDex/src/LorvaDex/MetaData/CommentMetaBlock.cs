/*
 * Represents the comment meta block, tagged COMM by default, which groups a record's CommentInfo
 * entries in a List set through a set-only property.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Legacy;

namespace BrireTo.SDK.LorvaDex.MetaData
{
    public class CommentMetaBlock : IMetaBlock, ICommentMetaBlock
    {
        /// <summary>
        /// The default tag marks a new block as the comment block until the setter replaces it.
        /// </summary>
        private BlockTag _blockTag = BlockTag.COMM;
        private List<CommentInfo> _comments;

        #region Accessors

        public BlockTag BlockTag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _blockTag = value; }
        }

        public List<CommentInfo> Comments
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _comments = value; }
        }

        #endregion

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CommentMetaBlock()
        {
        }

        #endregion

    }
}
