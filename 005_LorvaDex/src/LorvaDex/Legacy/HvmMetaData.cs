/*
 * Holds the metadata attached to a measurement. ChartAnnotation places text at an x/y chart
 * position. MeterAnnotation ties note text and a type to a timestamp. H2ObaBin carries per-axis
 * band values, and TEDSData with TEDSAxisData carries sensor data per axis, which it writes as
 * hand-built JSON text into a StringBuilder. TEDSData also converts to and from an int mask of the
 * axes it holds. MeterAnnotationArchive stores a MeterAnnotation in an MfcArchive as time, type
 * and text, and Read must follow the same order Write uses.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;


namespace BrireTo.SDK.LorvaDex.Legacy
{
    public class ChartAnnotation
    {
        // for metrics
        public double xAxisLoc;
        public double yAxisLoc;
        public string noteText;

        /// <summary>
        /// NoInlining stops the runtime from inlining the constructor into its caller, so it keeps
        /// its own frame in stack traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ChartAnnotation()
        {

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ChartAnnotation(double _xAxisLoc, double _yAxisLoc, string _noteText)
        {
            xAxisLoc = _xAxisLoc; yAxisLoc = _yAxisLoc; noteText = _noteText;
        }
    }
    public class MeterAnnotation
    {
        /// <summary>
        /// originalTimeStamp can only be set through the timeStamp setter, and it is the value
        /// MeterAnnotationArchive.Write stores.
        /// </summary>
        public DateTime originalTimeStamp { private set; get; }
        private DateTime _calcedTimeStamp;
        /// <summary>
        /// timeStamp is write-only, and assigning it sets originalTimeStamp.
        /// </summary>
        public DateTime timeStamp
        {
            set
            {
                originalTimeStamp = value;
            }
        }
        private string _noteText;
        public string noteText { get { return _noteText; } set { _noteText = value; } }

        private AnnotationTypes _type;
        public AnnotationTypes type { get { return _type; } set { _type = value; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Append(string text)
        {
            // When _noteText is null, the builder starts empty, so the result begins with the
            // separator space. Appending "gain" gives " gain" after the constructor's empty text,
            // and "Start gain" after "Start".
            var sb = new StringBuilder(_noteText);
            sb.Append(" " + text);
            _noteText = sb.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MeterAnnotation()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MeterAnnotation( DateTime _timeStamp, AnnotationTypes _type = AnnotationTypes.MeterNote)
        {
            // The time goes through the timeStamp setter, so originalTimeStamp receives it. The
            // text starts as empty rather than null.
            timeStamp = _timeStamp;
            _noteText = string.Empty;
            this._type = _type;
        }
    }

    /// <summary>
    /// All eight values are write-only properties, with an RMS and a peak value for X, Y, Z and
    /// Sum.
    /// </summary>
    public class H2ObaBin
    {
        float _RmsX;
        float _PeakX;
        float _RmsY;
        float _PeakY;
        float _RmsZ;
        float _PeakZ;
        float _RmsSum;
        float _PeakSum;

        public float RmsX { set { _RmsX = value; } }
        public float PeakX { set { _PeakX = value; } }
        public float RmsY { set { _RmsY = value; } }
        public float PeakY { set { _PeakY = value; } }
        public float RmsZ { set { _RmsZ = value; } }
        public float PeakZ { set { _PeakZ = value; } }
        public float RmsSum { set { _RmsSum = value; } }
        public float PeakSum { set { _PeakSum = value; } }

    }





    public class TEDSData
    {
        TEDSAxisData _X_axis ;
        TEDSAxisData _Y_axis ;
        TEDSAxisData _Z_axis ;

        public TEDSAxisData X_axis { set { _X_axis = value; } }
        public TEDSAxisData Y_axis { set { _Y_axis = value; } }
        public TEDSAxisData Z_axis { set { _Z_axis = value; } }

        // Stored in a record as a mask of the axes that carry TEDS data (bit 0 X, bit 1 Y, bit 2 Z).
        public static explicit operator int(TEDSData teds) =>
            teds == null ? 0 : (teds._X_axis != null ? 1 : 0) | (teds._Y_axis != null ? 2 : 0) | (teds._Z_axis != null ? 4 : 0);

        /// <summary>
        /// Each set bit creates a fresh, empty TEDSAxisData, and bits above 2 are ignored. For
        /// example, 5 (binary 101) gives X and Z with Y null. Casting back to int returns 5, but
        /// the axis contents are at their defaults.
        /// </summary>
        public static explicit operator TEDSData(int axes) => new TEDSData
        {
            _X_axis = (axes & 1) != 0 ? new TEDSAxisData() : null,
            _Y_axis = (axes & 2) != 0 ? new TEDSAxisData() : null,
            _Z_axis = (axes & 4) != 0 ? new TEDSAxisData() : null,
        };

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ToJson(StringBuilder sb)
        {
            // Writes a "TEDS" member with X_axis, Y_axis and Z_axis, and an absent axis becomes
            // null. No comma is written before or after the member, so the caller places it inside
            // its enclosing object.
            sb.AppendLine("\"TEDS\":{");

                sb.Append("\"X_axis\":");
                if (_X_axis != null) _X_axis.ToJson(sb); else sb.AppendLine("null");
                sb.AppendLine(",");
                sb.Append("\"Y_axis\":");
                if (_Y_axis != null) _Y_axis.ToJson(sb); else sb.AppendLine("null");
                sb.AppendLine(",");
                sb.Append("\"Z_axis\":");
                if (_Z_axis != null) _Z_axis.ToJson(sb); else sb.AppendLine("null");
            sb.AppendLine("}");
        }
    }


    public class TEDSAxisData
    {
        bool _Valid ;
        string _Manufacturer ;
        string _ModelNumber ;
        string _VersionLetter ;
        int _VersionNumber ;
        string _SerialNumber ;
        double _Sensitivity ;

        public bool Valid { set { _Valid = value; } }
        public string Manufacturer { set { _Manufacturer = value; } }
        public string ModelNumber { set { _ModelNumber = value; } }
        public string VersionLetter { set { _VersionLetter = value; } }
        public int VersionNumber { set { _VersionNumber = value; } }
        public string SerialNumber { set { _SerialNumber = value; } }
        public double Sensitivity { set { _Sensitivity = value; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ToJson(StringBuilder sb)
        {
            sb.AppendLine("{");
            // Valid is written as the string "T" or "F", not as a JSON boolean.
            sb.Append("\"Valid\":"); sb.Append(_Valid ? "\"T\"," : "\"F\",");
            sb.AppendLine();
            // A null string appends nothing here, which leaves an empty quoted value.
            sb.Append("\"Manufacturer\":"); sb.Append("\""); sb.Append(_Manufacturer); sb.AppendLine("\",");
            sb.Append("\"ModelNumber\":"); sb.Append("\""); sb.Append(_ModelNumber); sb.AppendLine("\",");
            sb.Append("\"VersionLetter\":"); sb.Append("\""); sb.Append(_VersionLetter); sb.AppendLine("\",");
            sb.Append("\"VersionNumber\":"); sb.Append(_VersionNumber); sb.AppendLine(",");
            sb.Append("\"SerialNumber\":"); sb.Append("\""); sb.Append(_SerialNumber); sb.AppendLine("\",");
            // The invariant culture keeps a dot as the decimal mark, so the number stays valid
            // JSON under any locale; 0.0102 is written as 1.020000E-02. As the last member, it has
            // no trailing comma.
            sb.Append("\"Sensitivity\":"); sb.Append(_Sensitivity.ToString("0.000000E+00",System.Globalization.CultureInfo.InvariantCulture)); sb.AppendLine(); // V/(m/s^2)
            sb.AppendLine("}");
        }
    }
}

namespace BrireTo.SDK.LorvaDex.Legacy
{
    /// <summary>How a record stores a meter annotation: its time, type and text.</summary>
    public static class MeterAnnotationArchive
    {
        public static void Write(this Archive.MfcArchive ar, MeterAnnotation note)
        {
            // A null note is replaced by a default one, and null text by "". This way the record
            // always gets a time, a type and a text in that order.
            note = note ?? new MeterAnnotation();
            ar.Write(note.originalTimeStamp);
            ar.Write((int)note.type);
            ar.Write(note.noteText ?? "");
        }

        public static void Read(this Archive.MfcArchive ar, out MeterAnnotation note)
        {
            // The reads mirror Write's order. The constructor puts the time into
            // originalTimeStamp, and the initializer then replaces the constructor's empty text
            // with the stored text.
            ar.Read(out DateTime time);
            ar.Read(out int type);
            ar.Read(out string text);
            note = new MeterAnnotation(time, (AnnotationTypes)type) { noteText = text };
        }
    }
}
