using BrireTo.SDK.TelvoTec.Interface;
using System.Collections.Generic;

namespace BrireTo.SDK.TelvoTec
{
    public class DataFileInfo : IDataFileInfo
    {
        private long _dataStart;
        private int _badRecordCount;
        private IList<IDataRecordInfo> _recordList;

        public long DataStart { set { _dataStart = value; } }

        public int BadRecordCount { set { _badRecordCount = value; } }

        public IList<IDataRecordInfo> RecordList { set { _recordList = value; } }
    }
}
