/*
 * Adds an RTA header record and a flags word to MeasureBase and moves them through either archive
 * type. Each overload first checks the type name, then handles the header, then the flags, then
 * the base class state. The MfcArchive overload acts only when loading.
 */
using System;
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Archive;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    [Serializable]
    public class MeasureRta : MeasureBase
    {
        private RtaRecord_t _rtaHeader;

        private uint flags;

        public RtaRecord_t RtaHeader { get => _rtaHeader; set => _rtaHeader = value; }

        public uint Flags { get => flags; set => flags = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MeasureRta()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Serialize(Interface.IArchive ar)
        {
            ar.Check(typeof(MeasureRta).Name);
            ar.Serialize(ref _rtaHeader);
            ar.Serialize(ref flags);
            base.Serialize(ar);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Serialize(MfcArchive ar)
        {
            ar.Check(typeof(MeasureRta).Name);
            // In any direction other than Load, nothing happens after the Check.
            switch (ar.Direction)
            {
                case ArchiveOp.Load:
                {
                    ar.Serialize(ref _rtaHeader);
                    ar.Serialize(ref flags);
                    base.Serialize(ar);
                    break;
                }
            }
        }
    }
}
