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
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public string Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public string Cause
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public int Number
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public SpartanSLogType TypeId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public SpartanSLogCause CauseId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SessionLogEntry_t(byte[] entry)
        {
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
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TimeHistoryEntry_t(uint recTimestamp, byte[] data, uint enabledFlags, bool isStop)
        {
        }
    }
}
