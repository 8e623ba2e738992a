/*
 * Represents a partition between rooms: a name, an id, a type, a receiving room and a transmitting
 * room, plus two float arrays. Both Serialize overloads check a tag, then handle the name, id and
 * type, then hand the archive to Rx and then Tx. The MfcArchive overload does this only when
 * loading. Neither overload includes EventData1 or EventData2.
 */
using System;
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Archive;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    [Serializable]
    public class Partition : Interface.IArchive
    {
        /// <summary>
        /// Both rooms are created up front so Serialize can call into them directly. If a setter
        /// stores null, Serialize throws a NullReferenceException.
        /// </summary>
        private RoomRx _rx = new RoomRx();

        private RoomTx _tx = new RoomTx();

        private string name;

        private int id;

        private PartitionType type;

        public string Name { get => name; set => name = value; }

        public int Id { get => id; set => id = value; }

        public PartitionType Type { get => type; set => type = value; }

        public RoomRx Rx { get => _rx; set => _rx = value; }

        public RoomTx Tx { get => _tx; set => _tx = value; }

        public float[] EventData1 { get; set; }

        public float[] EventData2 { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Serialize(Interface.IArchive ar)
        {
            ar.Check(nameof(Partition));
            ar.Serialize(ref name);
            ar.Serialize(ref id);
            ar.Serialize(ref type);
            Rx.Serialize(ar);
            Tx.Serialize(ar);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Serialize(MfcArchive ar)
        {
            ar.Check(nameof(Partition));
            switch (ar.Direction)
            {
                case ArchiveOp.Load:
                {
                    ar.Serialize(ref name);
                    ar.Serialize(ref id);
                    ar.Serialize(ref type);
                    // When loading, the existing Rx and Tx objects are filled in place rather than
                    // replaced.
                    Rx.Serialize(ar);
                    Tx.Serialize(ar);
                    break;
                }
            }
        }
    }
}
