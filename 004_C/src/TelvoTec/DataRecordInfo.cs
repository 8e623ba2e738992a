/*
 * Describes one record read from a data file: its zero-based index, its start and end stream
 * positions, its byte length and the parsed record object. HvmTranslator.ReadRecords sets every
 * property except Name, which can be set only inside this class.
 */
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.TelvoTec.Interface;

namespace BrireTo.SDK.TelvoTec
{
    public class DataRecordInfo : IDataRecordInfo
    {
        private string _name;
        private int _index;
        private long _startPos;
        private long _endPos;
        private int _length;
        private ILDRecord _record;

        public string Name
        {
            get { return _name; }
            private set { _name = value; }
        }

        public int Index { get { return _index; } set { _index = value; } }

        public long StartPos { get { return _startPos; } set { _startPos = value; } }

        public long EndPos { get { return _endPos; } set { _endPos = value; } }

        /// <summary>
        /// ReadRecords sets this to EndPos minus StartPos, so a start of 24 and an end of 124 give
        /// 100.
        /// </summary>
        public int Length { get { return _length; } set { _length = value; } }

        public ILDRecord Record { get { return _record; } set { _record = value; } }

        public DataRecordInfo(ILDRecord record)
        {
            Record = record;
        }
    }
}
