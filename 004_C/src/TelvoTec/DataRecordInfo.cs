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

        public int Index { set { _index = value; } }

        public long StartPos { set { _startPos = value; } }

        public long EndPos { set { _endPos = value; } }

        public int Length { set { _length = value; } }

        public ILDRecord Record { set { _record = value; } }

        public DataRecordInfo(ILDRecord record)
        {
            Record = record;
        }
    }
}
