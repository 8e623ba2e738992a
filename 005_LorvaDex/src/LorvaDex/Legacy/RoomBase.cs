/*
 * Base state shared by the receiving and transmitting rooms: schema, sub-schema, id, type and
 * name. Both Serialize overloads check a tag built from the current Id, then handle name, id and
 * type in that order. Neither overload includes Schema or SubSchema. The MfcArchive overload acts
 * only when loading.
 */
using System;
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Archive;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    [Serializable]
    public class RoomBase : Interface.IArchive
    {
        private int schema;
        private int subSchema;
        private int id;

        private RoomType type;

        private string name;

        public int Schema { get => schema; set => schema = value; }

        public int SubSchema { get => subSchema; set => subSchema = value; }

        public int Id { get => id; set => id = value; }

        public RoomType Type { get => type; set => type = value; }

        public string Name { get => name; set => name = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Serialize(Interface.IArchive ar)
        {
            // The tag uses the Id the object holds before this call. When loading, that is the
            // value set before reading, not the one about to be read.
            ar.Check("Rxroom " + Id);
            ar.Serialize(ref name);
            ar.Serialize(ref id);
            ar.Serialize(ref type);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Serialize(MfcArchive ar)
        {
            ar.Check("Rxroom " + Id);
            switch (ar.Direction)
            {
                // Only Load is handled here.
                case ArchiveOp.Load:
                    ar.Serialize(ref name);
                    ar.Serialize(ref id);
                    ar.Serialize(ref type);
                    break;
            }
        }
    }
}
