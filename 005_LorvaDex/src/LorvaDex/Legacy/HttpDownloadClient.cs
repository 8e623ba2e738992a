/*
 * Holds one interval sample of per-axis RMS and peak values with their overload flags. Newtonsoft
 * can fill it from a JSON token by field name. H1Index gives the order of the eight metrics, RMS
 * first and peak second, each ending with Sum.
 */
using System;
using BrireTo.SDK.LorvaDex.Legacy;
using System.Text;
using System.Net.Http;
using System.Net.Http.Headers;


using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;



namespace BrireTo.SDK.LorvaDex.Legacy
{
    public class H1IntervalData
    {
        /// <summary>
        /// The value 8 matches the eight float metrics below and the H1Index positions 0 to 7.
        /// HvmConstants.MetricsWidth is a different constant (18), and Len in this class uses this
        /// one.
        /// </summary>
        public const int MetricsWidth = 8;
        /// <summary>
        /// The default is the creation time, so a sample filled from JSON that has no TimeStamp key
        /// keeps the time at which it was built.
        /// </summary>
        public DateTime TimeStamp = DateTime.UtcNow;
        public float RmsX = 0f;
        public float RmsY = 0f;
        public float RmsZ = 0f;
        public float RmsSum = 0f;
        public float PeakX = 0f;
        public float PeakY = 0f;
        public float PeakZ = 0f;
        public float PeakSum = 0f;

        public bool OverloadX = false;
        public bool OverloadY = false;
        public bool OverloadZ = false;

        public H1IntervalData()
        {
        }

        /// <summary>A sample as the chart info holds it: its fields by name.</summary>
        public H1IntervalData(JToken sample)
        {
            // Populate sets only the members whose names appear in the token and leaves the rest
            // at the defaults above. A null token throws before any field is set.
            JsonSerializer.CreateDefault().Populate(sample.CreateReader(), this);
        }

        public virtual void ToJson(StringBuilder sb, HvmUnits units, ReferenceLevel dbRef, IntMethod integration)
        {

        }

        /// <summary>Reserves room for the metric values that follow.</summary>
        protected static void Len(StringBuilder sb)
        {
            // The value grows by 2 * 8 * 16 = 256 characters over the current length. For example,
            // a builder holding 100 characters is ensured room for 356. EnsureCapacity does
            // nothing when the capacity is already that large.
            sb.EnsureCapacity(sb.Length + 2 * MetricsWidth * 16);
        }


    }

    public class H1Index
    {
        /// <summary>
        /// The indices follow the field order of H1IntervalData: RmsX to RmsSum take 0–3 and PeakX
        /// to PeakSum take 4–7.
        /// </summary>
        public const int rmsX = 0;
        public const int rmsY = 1;
        public const int rmsZ = 2;
        public const int rmsSum = 3;

        public const int peakX = 4;
        public const int peakY = 5;
        public const int peakZ = 6;
        public const int peakSum = 7;
    }
}
