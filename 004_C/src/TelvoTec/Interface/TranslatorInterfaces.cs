using System.Collections.Generic;
using BrireTo.SDK.LorvaDex.Interface;

namespace BrireTo.SDK.TelvoTec.Interface
{
    /// <summary>What a translator learned of a data file: where its data starts, its records, how many were bad.</summary>
    public interface IDataFileInfo
    {
        long DataStart { get; set; }
        int BadRecordCount { get; set; }
        IList<IDataRecordInfo> RecordList { get; set; }
    }

    /// <summary>Where one record stands in a data file, and the record read from it.</summary>
    public interface IDataRecordInfo
    {
        string Name { get; }
        int Index { get; set; }
        long StartPos { get; set; }
        long EndPos { get; set; }
        int Length { get; set; }
        ILDRecord Record { get; set; }
    }

    /// <summary>A translator of HVM100 and HVM200 data files.</summary>
    public interface IHvmTranslator
    {
        float MeterMinFloatValue { get; }
        float MeterMaxFloatValue { get; }
    }
}
