/*
 * A transmitting room that adds one RTA measurement, L1, to RoomBase. The IArchive overload
 * handles L1 before the base state. The MfcArchive overload handles the base state first and then
 * L1, and only when loading.
 */
using System;
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Archive;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    [Serializable]
    public class RoomTx : RoomBase
    {
        private MeasureRta _l1 = new MeasureRta();

        public MeasureRta L1 { get => _l1; set => _l1 = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Serialize(Interface.IArchive ar)
        {
            ar.Check(typeof(RoomTx).Name);
            L1.Serialize(ar);
            base.Serialize(ar);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Serialize(MfcArchive ar)
        {
            ar.Check(typeof(RoomTx).Name);
            // The base state is handled before L1 here, the reverse of the IArchive overload.
            base.Serialize(ar);
            switch (ar.Direction)
            {
                case ArchiveOp.Load:
                    L1.Serialize(ar);
                    break;
            }
        }
    }
}
