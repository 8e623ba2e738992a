/*
 * Holds a block tag and the sound-record entries for one metadata block. The list is kept in a
 * private field exposed through SoundRecords.
 */
using System.Collections.Generic;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Legacy;

namespace BrireTo.SDK.LorvaDex.MetaData
{
    public class SoundRecordMetaBlock : IMetaBlock, ISoundRecordMetaBlock
    {
        public BlockTag BlockTag { set; get; }

        public IList<SoundRecordInfo> SoundRecords
        {
            set { _soundRecords = value; }
            get { return this._soundRecords; }
        }

        /// <summary>
        /// Not initialised here, so SoundRecords returns null until a list is assigned.
        /// </summary>
        private IList<SoundRecordInfo> _soundRecords;
    }
}
