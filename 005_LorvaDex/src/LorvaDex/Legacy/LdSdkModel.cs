/*
 * Models a recorded event and its time history for archive storage. EventInfo carries the event's
 * times, ids, sample counts, level, octave-band, overload, trigger and weather values, an
 * EventTimeHistoryManager, a MeasureRt60, and two lists of time-history series.
 * EventTimeHistoryManager carries an array of EventTHRecord_t along with a sample count, band size
 * and record version. Both types are [Serializable] and implement Interface.IArchive, and each
 * offers one Serialize overload for that interface and one for Archive.MfcArchive. Nearly all
 * their properties are write-only.
 */
using System;
using System.IO.Compression;
using System.Runtime.CompilerServices;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    /// <summary>
    /// Being [Serializable] makes the runtime serializer write every instance field, private ones
    /// included. Any non-null field value, such as the manager, the MeasureRt60 or the _t-typed
    /// values, must therefore be of a serializable type, or serialization throws.
    /// </summary>
    [Serializable]
    public class EventInfo : Interface.IArchive
    {
        /// <summary>
        /// An EventInfo holds one EventTimeHistoryManager here, so runtime serialization of an
        /// EventInfo also walks that manager and its record array.
        /// </summary>
        EventTimeHistoryManager _ethData;
        MeasureRt60 _t2;

        private long _startTime;

        private long _maxSPLTime;

        private int _id;

        private uint _srNumber;

        private uint _thIndex;

        private uint _excTHIndex;

        private uint _numTHSamples;

        private uint _numPreTrigTHSamples;

        private uint _numPostTrigTHSamples;

        private float _duration;

        private float _leq;

        private float _maxSPL;

        private float _peakMax;

        private float _trigLevel;

        /// <summary>
        /// None of the four band arrays is given a size or an initializer, so each stays null after
        /// construction.
        /// </summary>
        private float[] _fullOctaveLeq;

        private float[] _fullOctaveLMax;

        private float[] _thirdOctaveLeq;

        private float[] _thirdOctaveLMax;

        private bool _obaOverLoad;

        private bool _overLoad;

        private bool _thOverLoad;

        private bool _obaTHOverLoad;

        /// <summary>
        /// The event record version is kept apart from EventTimeHistoryManager's own record
        /// version, so an event and its time history each carry a version of their own.
        /// </summary>
        private int _eventRecordVersion;

        private uint _startTimeMicro;

        private uint _maxSPLTimeMicro;

        private EventTriggerInfo_t _eventTriggerInfo;

        private EventLevelInfo_t _eventLevelInfo;

        private EventWeatherInfo_t _eventWeatherInfo;

        private int _triggerSource;

        private float _triggerLevel;

        private float _lAeq;

        private float _lAmax;

        private float _lApeak;

        private float _lCeq;

        private float _lCmax;

        private float _lCpeak;

        private float _lZeq;

        private float _lZmax;

        private float _lZpeak;

        private float _lMaxWindSpeed;

        private float _lMaxWindDir;

        private float _maxWindSpeed;

        private float _maxWindDir;

        /// <summary>
        /// No property from here to MaxWindDir declares a getter, so each can be assigned from
        /// outside but not read back through the property.
        /// </summary>
        public long StartTime
        {
            // NoInlining stops the runtime from inlining this accessor into its caller, so it
            // keeps its own stack frame. The same attribute sits on every explicit setter,
            // constructor and Serialize method in this file.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public long MaxSPLTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public int Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public uint SRNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public uint THIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public uint ExcTHIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public uint NumTHSamples
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public uint NumPreTrigTHSamples
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public uint NumPostTrigTHSamples
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float Duration
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float Leq
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float MaxSPL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float PeakMax
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float TrigLevel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float[] FullOctaveLeq
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float[] FullOctaveLMax
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float[] ThirdOctaveLeq
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float[] ThirdOctaveLMax
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public bool ObaOverLoad
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public bool OverLoad
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public bool THOverLoad
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public bool ObaTHOverLoad
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// ETHData takes an instance of the manager type declared below in this file.
        /// </summary>
        public EventTimeHistoryManager ETHData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public MeasureRt60 T2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public int EventRecordVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public uint StartTimeMicro
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public uint MaxSPLTimeMicro
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public EventTriggerInfo_t EventTriggerInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public EventLevelInfo_t EventLevelInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public EventWeatherInfo_t EventWeatherInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public int TriggerSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float TriggerLevel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float LAeq
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float LAmax
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float LApeak
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float LCeq
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float LCmax
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float LCpeak
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float LZeq
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float LZmax
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float LZpeak
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float LMaxWindSpeed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float LMaxWindDir
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float MaxWindSpeed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public float MaxWindDir
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>The event's time history: average and peak series, each with its points per frequency.</summary>
        public System.Collections.Generic.List<EventTHSeries> TimeHistoryAverage { get; set; }

        /// <summary>
        /// Like TimeHistoryAverage, this is an auto property with a public getter, unlike the
        /// setters above, and it is null until assigned. Its backing field is serialized with the
        /// other fields, so the list and its EventTHSeries items must be serializable too.
        /// </summary>
        public System.Collections.Generic.List<EventTHSeries> TimeHistoryPeak { get; set; }

        /// <summary>
        /// The constructor sets nothing, so a new EventInfo has zero numbers, false flags, and null
        /// arrays, lists, manager and MeasureRt60.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EventInfo()
        {
        }

        /// <summary>
        /// This overload takes the Interface.IArchive abstraction that the class itself implements,
        /// and the next one takes the concrete Archive.MfcArchive. Overload resolution uses the
        /// argument's static type, so a variable typed as MfcArchive selects the next overload and
        /// one typed as Interface.IArchive selects this one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Serialize(Interface.IArchive ar)
        {
        }

        /// <summary>
        /// The MfcArchive overload works with the same archive type that MeterAnnotationArchive's
        /// extension methods read and write.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Serialize(Archive.MfcArchive ar)
        {
        }
    }

    /// <summary>
    /// Holds one event's time history as an array of EventTHRecord_t records, together with a
    /// sample count, a band size and a version. EventInfo.ETHData takes an instance of it.
    /// </summary>
    [Serializable]
    public class EventTimeHistoryManager : Interface.IArchive
    {
        /// <summary>
        /// The record array has no initializer, and the constructor leaves it null, so a new
        /// manager has no records until an array is assigned.
        /// </summary>
        EventTHRecord_t[] _ethRecs;
        private int _numSamples;

        private int _obaSize;

        private int _eventTHRecordVersion;

        public int NumSamples
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public int ObaSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public int EventTHRecordVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public EventTHRecord_t[] ETHRecs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// The sample count comes first and the band size second. Both are int, so passing them
        /// swapped still compiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetNumVals(int samples, int obaSize)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Serialize(Interface.IArchive ar)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Serialize(Archive.MfcArchive ar)
        {
        }

        /// <summary>
        /// Like EventInfo's constructor, this one sets nothing, so the counts and version start at
        /// zero and the record array is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EventTimeHistoryManager()
        {
        }
    }
}
