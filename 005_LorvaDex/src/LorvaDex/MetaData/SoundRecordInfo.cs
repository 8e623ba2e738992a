/*
 * Sound-record metadata entry that adds no members beyond MetaBlockInfo.
 */
using BrireTo.SDK.LorvaDex.Interface;

namespace BrireTo.SDK.LorvaDex.MetaData
{
    public class SoundRecordInfo : MetaBlockInfo, ISoundRecordInfo
    {
    }
}
