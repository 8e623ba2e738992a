/*
 * A receiving room that adds one RT60 measurement (T2) and two RTA measurements (B2, L2) to
 * RoomBase. The IArchive overload writes a tag, then T2, B2 and L2, then the base state. The
 * MfcArchive overload reads the base state first and then the three measurements, and only when
 * loading. Positions is not included in either archive path.
 */
using System;
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Archive;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    [Serializable]
    public class RoomRx : RoomBase
    {
        private MeasureRt60 _t2 = new MeasureRt60();

        private MeasureRta _b2 = new MeasureRta();

        private MeasureRta _l2 = new MeasureRta();

        public MeasureRt60 T2 { get => _t2; set => _t2 = value; }

        public MeasureRta B2 { get => _b2; set => _b2 = value; }

        public MeasureRta L2 { get => _l2; set => _l2 = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Serialize(Interface.IArchive ar)
        {
            ar.Check(typeof(RoomRx).Name);
            T2.Serialize(ar);
            B2.Serialize(ar);
            L2.Serialize(ar);
            base.Serialize(ar);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Serialize(MfcArchive ar)
        {
            ar.Check(typeof(RoomRx).Name);
            // Here the base state comes before the measurements, the opposite of the IArchive
            // overload.
            base.Serialize(ar);
            switch (ar.Direction)
            {
                case ArchiveOp.Load:
                    T2.Serialize(ar);
                    B2.Serialize(ar);
                    L2.Serialize(ar);
                    break;
            }
        }

        /// <summary>
        /// Not initialized and not archived, so this stays null until a caller assigns it.
        /// </summary>
        public MeasureRt60[] Positions;
    }
}
