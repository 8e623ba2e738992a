/*
 * Describes the manifest meta block, tagged MFST by default. It records where meter data ends and
 * meta data records begin, where the next meta block lies, the file version, and a list of
 * MetaBlockInfo entries for the blocks. AppVersion is a public read-only field copied from
 * Constants.AppVersion when the object is created, apart from the set-only Version.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Utilities;

namespace BrireTo.SDK.LorvaDex.MetaData
{
    public class ManifestMetaBlock : IMetaBlock, IManifestMetaBlock
    {
        public readonly string AppVersion = Constants.AppVersion;

        private BlockTag _blockTag = BlockTag.MFST;
        /// <summary>
        /// Both positions are longs so offsets beyond the int range fit, and both start at 0.
        /// </summary>
        private long _endOfMeterDataPos = 0;   //	Start of meta data records
        private long _nextMetaBlockPos = 0;     //  next meta block position
        private string _version;               //  the current file version
        private IList<MetaBlockInfo> _blockList;

        #region Accessors

        public BlockTag BlockTag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _blockTag = value; }
        }

        public long EndOfMeterDataPos
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _endOfMeterDataPos = value; }
        }

        public long NextMetaBlockPos
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _nextMetaBlockPos = value; }
        }

        public string Version
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _version = value; }
        }

        public IList<MetaBlockInfo> BlockList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _blockList = value; }
        }

        #endregion

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ManifestMetaBlock()
        {
        }

        #endregion
    }
}
