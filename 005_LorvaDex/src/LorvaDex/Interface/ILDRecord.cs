using System;
using System.Collections.Generic;
using BrireTo.SDK.LorvaDex.Legacy;

namespace BrireTo.SDK.LorvaDex.Interface
{
    /// <summary>A record read from a meter's data file (SLM, HVM or Spartan).</summary>
    public interface ILDRecord
    {
        /// <summary>Per meter type, the displayable metrics of a record by key.</summary>
        static Dictionary<MeterType, Dictionary<string, Func<ILDRecord, float>>> DisplayableMetricMap { get; }
            = new Dictionary<MeterType, Dictionary<string, Func<ILDRecord, float>>>();

        uint StartTime { get; }
        uint RunTime { get; }
        float Leq { get; }
        float Max { get; }
        float Peak { get; }
        /// <summary>Sound exposure; NaN for a record that measures no sound.</summary>
        float SEA { get; }
        string Model { get; set; }
        string SerialNumber { get; set; }
        string FilePath { get; set; }
    }

    /// <summary>Marks an ILDRecord property as the metric a meter type displays under a key.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = true)]
    public class ILDRecordMetricInfoAttribute : Attribute
    {
        public ILDRecordMetricInfoAttribute(MeterType meterType, string metricKey)
        {
            MeterType = meterType;
            MetricKey = metricKey;
        }

        public MeterType MeterType { get; }
        public string MetricKey { get; }
    }
}
