using System;
using System.Collections.Generic;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.MetaData;
using Newtonsoft.Json.Linq;

namespace BrireTo.SDK.LorvaDex.Interface
{
    /// <summary>A tagged block of a record's meta data.</summary>
    public interface IMetaBlock
    {
        BlockTag BlockTag { set; }
    }

    public interface IMetaBlockInfo
    {
        BlockTag BlockTag { set; }
        long Offset { set; }
        long Length { set; }
        string ExtraInfo { set; }
    }

    public interface IGeneralInfo
    {
        string User { set; }
        string Location { set; }
        string JobDescription { set; }
        string Note { set; }
    }

    public interface IGeneralMetaBlock
    {
        GeneralInfo GeneralInfo { set; }
    }

    public interface IChartInfo
    {
        JObject ChartData { set; }
    }

    public interface IChartMetaBlock
    {
        IList<ChartInfo> Charts { set; }
    }

    public interface ICommentInfo
    {
        string Content { set; }
        int Row { set; }
        int Column { set; }
        long UnixTimeStampMs { set; }
        string Worksheet { set; }
    }

    public interface ICommentMetaBlock
    {
        List<CommentInfo> Comments { set; }
    }

    public interface IEditBandInfo
    {
        int Id { set; }
        int Begin { set; }
        int End { set; }
        float Offset { set; }
    }

    public interface IEditBandMetaBlock
    {
        SortedList<int, EditBandInfo> EditBands { set; }
    }

    public interface IManifestMetaBlock
    {
        long EndOfMeterDataPos { set; }
        long NextMetaBlockPos { set; }
        string Version { set; }
        IList<MetaBlockInfo> BlockList { set; }
    }

    public interface IRt60DecayInfo
    {
        int WhichDecay { get; set; }
        bool Excluded { get; set; }
    }

    public interface IRt60DecayMetaBlock
    {
        List<Rt60DecayInfo> Decays { get; set; }
    }

    public interface ISoundRecordInfo
    {
    }

    public interface ISoundRecordMetaBlock
    {
        IList<SoundRecordInfo> SoundRecords { set; }
    }

    /// <summary>The meta data stored after a record's meter data.</summary>
    public interface IMetaDataRecord
    {
        IGeneralMetaBlock GeneralBlock { set; }
        IEditBandMetaBlock EditBandBlock { set; }
        IChartMetaBlock ChartBlock { set; }
        ICommentMetaBlock CommentBlock { set; }
        string FileName { set; }
        bool IsModified { set; }
        bool IsReadOnlyFile { set; }
    }
}
