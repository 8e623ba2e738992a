/*
 * One entry in a session log: a timestamp, type and cause codes, the voice and audio data indices,
 * a record index taken from the store, a count and a float value. The four-argument constructor
 * copies these from a session and from static Store values at the moment it runs. Both Serialize
 * overloads move the fields in the same fixed order. The IArchive overload also checks Schema,
 * while the MfcArchive overload does not and acts only when loading.
 */
using System;
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Archive;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    [Serializable]
    public class RunRecord : Interface.IArchive
    {
        private int schema;

        /// <summary>
        /// Stores ticks of the local clock, taken from DateTime.Now.
        /// </summary>
        private long recordDate;

        private ActionCause type;

        private ActionCause cause;

        private int voiceDataIndex;

        private int audioDataIndex;

        private int thRecord;

        private int count;

        private float data;

        public int Schema { get => schema; set => schema = value; }

        public long RecordDate { get => recordDate; set => recordDate = value; }

        public ActionCause Type { get => type; set => type = value; }

        public ActionCause Cause { get => cause; set => cause = value; }

        public int VoiceDataIndex { get => voiceDataIndex; set => voiceDataIndex = value; }

        public int AudioDataIndex { get => audioDataIndex; set => audioDataIndex = value; }

        public int THRecord { get => thRecord; set => thRecord = value; }

        public int Count { get => count; set => count = value; }

        public float Data { get => data; set => data = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RunRecord()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RunRecord(SessionLog_t session, ActionCause type, ActionCause cause, int typeCnt)
        {
            // Uses local time, not UTC.
            RecordDate = DateTime.Now.Ticks;
            Type = type;
            Cause = cause;
            VoiceDataIndex = session.VoiceDataIndex;
            AudioDataIndex = session.AudioDataIndex;
            // The cast requires session.Store to be a Store. Any other type throws
            // InvalidCastException.
            THRecord = ((Store)session.Store).RecordIndex;
            // The caller chooses typeCnt. SessionLog.AddRunRecord passes a different Store index
            // depending on the type.
            Count = typeCnt;
            // Taken from the static Store.StoreCount when the record is built, not from the
            // session.
            Data = Store.StoreCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Serialize(Interface.IArchive ar)
        {
            ar.Check(typeof(RunRecord).Name);
            // Neither constructor sets Schema, so unless the property is assigned it is 0 during
            // this check.
            ar.Check(Schema);
            ar.Serialize(ref recordDate);
            ar.Serialize(ref type);
            ar.Serialize(ref cause);
            // thRecord is written before the two data indices even though it is declared after
            // them. A reader must follow this order.
            ar.Serialize(ref thRecord);
            ar.Serialize(ref voiceDataIndex);
            ar.Serialize(ref audioDataIndex);
            ar.Serialize(ref count);
            ar.Serialize(ref data);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Serialize(MfcArchive ar)
        {
            ar.Check(nameof(RunRecord));
            switch (ar.Direction)
            {
                // Only Load is handled, with the same field order as the IArchive overload but
                // without the Schema check.
                case ArchiveOp.Load:
                    ar.Serialize(ref recordDate);
                    ar.Serialize(ref type);
                    ar.Serialize(ref cause);
                    ar.Serialize(ref thRecord);
                    ar.Serialize(ref voiceDataIndex);
                    ar.Serialize(ref audioDataIndex);
                    ar.Serialize(ref count);
                    ar.Serialize(ref data);
                    break;
            }
        }
    }
}
