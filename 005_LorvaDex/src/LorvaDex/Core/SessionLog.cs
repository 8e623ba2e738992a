using System;
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Legacy;

namespace BrireTo.SDK.LorvaDex.Core
{
    [Serializable]
    public class SessionLogEntry_t
    {
        #region Session Log Entry

        private const int SESSION_LOG_ENTRY_SIZE = 8;

        private const int TimeStampOffset = 0;
        private const int TypeIdOffset = 4;
        private const int CauseOrSRecNumOffset = 6;

        // uint32_t timestamp;    // tsecs timestamp on event
        private uint _timestamp;
        // string type;   // String for event type
        private string _type;
        // string cause;  // string for cause of event, meaningful only for Marker events
        private string _cause;
        // uint16_t sRecNum;  // 1-based number for slm file this event applies to, meaningful only for Start and Stop events
        private int _number;
        // IoSessionLogTypeId_t typeId;  // enumerated type ID as found in file manager header file and used by logger
        private SpartanSLogType _typeId;

        // IoSessionLogCause_t causeId;  // enumerated cause as found in file manager header file and used by logger, mean only for Marker
        private SpartanSLogCause _causeId;

        #endregion

        public uint Timestamp
        {
            get { return _timestamp; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _timestamp = value;
            }
        }

        public string Type
        {
            get { return _type; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _type = value;
            }
        }

        public string Cause
        {
            get { return _cause; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _cause = value;
            }
        }

        public int Number
        {
            get { return _number; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _number = value;
            }
        }

        public SpartanSLogType TypeId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _typeId = value;
            }
        }

        public SpartanSLogCause CauseId
        {
            get { return _causeId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _causeId = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SessionLogEntry_t(byte[] entry)
        {
            _timestamp = BitConverter.ToUInt32(entry, TimeStampOffset);
            _typeId = (SpartanSLogType)BitConverter.ToUInt16(entry, TypeIdOffset);
            _type = _typeId.ToString();
            var causeOrNumber = BitConverter.ToUInt16(entry, CauseOrSRecNumOffset);
            if (_typeId == SpartanSLogType.Run || _typeId == SpartanSLogType.Stop)
            {
                _number = causeOrNumber;
            }
            else
            {
                _causeId = (SpartanSLogCause)causeOrNumber;
                _cause = _causeId.ToString();
            }
        }

        /// <summary>Reads count entries as the session log block stores them.</summary>
        internal static System.Collections.Generic.List<SessionLogEntry_t> ReadEntries(System.IO.BinaryReader reader, int count)
        {
            var entries = new System.Collections.Generic.List<SessionLogEntry_t>(count);
            for (int i = 0; i < count; i++)
                entries.Add(new SessionLogEntry_t(reader.ReadBytes(SESSION_LOG_ENTRY_SIZE)));
            return entries;
        }
    }

    [Serializable]
    public class TimeHistoryEntry_t
    {
        private const int TIME_HISTORY_ENTRY_SIZE = 18;
        private const int STOP_RECORD_SIZE = 6;
        public uint timestamp;
        public ushort flags;
        public float Laeq;
        public float Lceq;
        public float LasMax;
        public float LafMax;
        public float Lcpk;
        public float Lzpk;
        public float Twa3;
        public float Twa5;
        public bool exclude;
        public float offset;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TimeHistoryEntry_t(uint recTimestamp, byte[] data)
            : this(recTimestamp, data, 0x0F, false)
        {
        }

        /// <summary>
        /// An entry is its flags word, then a float for each metric its block enables, in the order
        /// Laeq, Lceq, LasMax, LafMax, Lcpk, Lzpk, Twa3, Twa5; a stop record holds the flags only.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TimeHistoryEntry_t(uint recTimestamp, byte[] data, uint enabledFlags, bool isStop)
        {
            timestamp = recTimestamp;
            flags = BitConverter.ToUInt16(data, 0);
            if (isStop)
                return;
            var values = new float[8];
            int offset = 2;
            for (int bit = 0; bit < values.Length && offset + 4 <= data.Length; bit++)
            {
                if ((enabledFlags & (1u << bit)) == 0)
                    continue;
                values[bit] = BitConverter.ToSingle(data, offset);
                offset += 4;
            }
            Laeq = values[0]; Lceq = values[1]; LasMax = values[2]; LafMax = values[3];
            Lcpk = values[4]; Lzpk = values[5]; Twa3 = values[6]; Twa5 = values[7];
        }

        /// <summary>
        /// Reads a time history block: its overhead, then its records one period apart;
        /// a block whose stop flag is set ends with a stop record.
        /// </summary>
        internal static System.Collections.Generic.List<TimeHistoryEntry_t> ReadBlock(System.IO.BinaryReader reader, TimeHistoryBlockOverhead_t block)
        {
            var entries = new System.Collections.Generic.List<TimeHistoryEntry_t>(block.numRecords);
            for (int i = 0; i < block.numRecords; i++)
            {
                bool isStop = (block.startStopFlags & 2) != 0 && i == block.numRecords - 1;
                var data = reader.ReadBytes(isStop ? STOP_RECORD_SIZE : TIME_HISTORY_ENTRY_SIZE);
                entries.Add(new TimeHistoryEntry_t(block.blockTimeStamp + (uint)(i * block.period), data, block.metricEnabledFlags, isStop));
            }
            return entries;
        }
    }
}
