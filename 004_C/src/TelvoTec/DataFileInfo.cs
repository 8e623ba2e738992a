/*
 * Summarises a parsed data file: the stream position where the records begin, how many records
 * could not be read, and one description for each record read. HvmTranslator.ReadRecords fills all
 * three.
 */
using BrireTo.SDK.TelvoTec.Interface;
using System.Collections.Generic;

namespace BrireTo.SDK.TelvoTec
{
    public class DataFileInfo : IDataFileInfo
    {
        private long _dataStart;
        private int _badRecordCount;
        private IList<IDataRecordInfo> _recordList;

        public long DataStart { get { return _dataStart; } set { _dataStart = value; } }

        public int BadRecordCount { get { return _badRecordCount; } set { _badRecordCount = value; } }

        public IList<IDataRecordInfo> RecordList { get { return _recordList; } set { _recordList = value; } }
    }
}
