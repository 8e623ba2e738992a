/*
 * Reads and writes a block of time history records through an MfcArchive and works out one event's
 * level from them. On store, Serialize writes a fixed header: signature, archive and structure
 * versions, record count, three flag words, record length, data offset, value counts, misc start
 * index and an optional duration fraction index. It then hands each record the manager's float and
 * band counts, so the records carry sizes chosen here. On load it reads the same header in the
 * same order, falls back to fixed layout values for structure versions below 104, and rebuilds the
 * record list. SetNumVals derives the same counts from THStructVer and the option table in
 * TimeHistoryOptions, and GetEventTHData only reads the loaded records.
 */
using System;
using System.Collections.Generic;
using BrireTo.SDK.LorvaDex.Archive;
using BrireTo.SDK.LorvaDex.Interface;
using Newtonsoft.Json;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    [Serializable]
    public class TimeHistoryManager : IArchive
    {
        /// <summary>
        /// Records in archive order. On store, Serialize indexes the first NumTHRecords entries, so
        /// the list must hold at least that many.
        /// </summary>
        private IList<TimeHistoryRecord> _thRecs;
        private int _numTHRecs;
        private uint _thFlags1;
        private uint _thFlags2;
        private uint _thFlags3;
        private int _recLen;
        private int _thStructVer;
        private long _thDataOffset = 0;
        /// <summary>
        /// Defaults come from the 270-entry option table: 270 float values, band counts of 11 and
        /// 33, and a misc start index of 270. SetNumVals or a load replaces them.
        /// </summary>
        private int _numFloatVals = TimeHistoryOptions.THOptions.Length;
        private int _numOBA11Vals = TimeHistoryOptions.THOptions[(int) THOptionId.THSpl11OctaveOba].Cnt;
        private int _numOBA13Vals = TimeHistoryOptions.THOptions[(int) THOptionId.THSpl13OctaveOba].Cnt;
        private int _miscStartIndex = TimeHistoryOptions.THOptions.Length;
        /// <summary>
        /// The duration fraction index is only written and read when this flag is true.
        /// </summary>
        private bool _durFracEnable;
        private int _durFracIndex;

        /// <summary>
        /// These setters only store values. Serialize and SetNumVals are what read them back.
        /// </summary>
        public int NumTHRecords { set { _numTHRecs = value; } }
        public uint THFlags1 { set { _thFlags1 = value; } }
        public uint THFlags2 { set { _thFlags2 = value; } }
        public uint THFlags3 { set { _thFlags3 = value; } }
        public int RecLen { set { _recLen = value; } }
        public int THStructVer { set { _thStructVer = value; } }
        public long THDataOffset { set { _thDataOffset = value; } }
        public int NumFloatVals { set { _numFloatVals = value; } }
        public int NumOba11Vals { set { _numOBA11Vals = value; } }
        public int NumOba13Vals { set { _numOBA13Vals = value; } }
        public int MiscStartIndex { set { _miscStartIndex = value; } }
        public bool DurFracEnable { set { _durFracEnable = value; } }
        public int DurFracIndex { set { _durFracIndex = value; } }

        public int NumTimeHistoryItems { get; private set; }

        public IList<TimeHistoryRecord> THRecs { get { return _thRecs; } set { _thRecs = value; } }

        /// <summary>
        /// The time history of event eventIndex: the energy average of the first value of its records.
        /// </summary>
        public EventTHData GetEventTHData(int eventIndex)
        {
            // Each record's first value is turned into linear energy, averaged, and turned back
            // into decibels. Records at 60 and 70 give (10^6 + 10^7) / 2 = 5.5e6, which is about
            // 67.4.
            double energy = 0;
            int count = 0;
            // A null record list is treated as empty.
            foreach (var rec in _thRecs ?? new List<TimeHistoryRecord>())
            {
                // Records of other events and records with no float values add nothing to the sum
                // or the count.
                if (rec.RecordNum != eventIndex || rec.THFloatVals == null || rec.THFloatVals.Length == 0)
                    continue;
                energy += Math.Pow(10, rec.THFloatVals[0] / 10.0);
                count++;
            }
            var data = new EventTHData();
            // With no matching record the level is 0 rather than the log of zero.
            data.EventTimeHistoryMeasure.Myvalue.Leq = count == 0 ? 0 : (float)(10 * Math.Log10(energy / count));
            return data;
        }

        /// <summary>
        /// Derives the value counts from _thStructVer. Below 103 there are 270 float values and no
        /// bands, and 103 drops 10 to give 260. From 104 the 11 + 33 band values are also removed,
        /// leaving 216, and the misc and duration fraction indexes shift down by one.
        /// </summary>
        public void SetNumVals()
        {
            _numFloatVals = TimeHistoryOptions.THOptions.Length;
            if (_thStructVer >= 103)
            {
                _numFloatVals -= 10;
            }

            if (_thStructVer >= 104)
            {
                _numOBA11Vals = TimeHistoryOptions.THOptions[(int) THOptionId.THSpl11OctaveOba].Cnt;
                _numOBA13Vals = TimeHistoryOptions.THOptions[(int) THOptionId.THSpl13OctaveOba].Cnt;
                _numFloatVals -= _numOBA11Vals + _numOBA13Vals;
                _miscStartIndex = (int) THOptionId.THMisc - 1;
                _durFracEnable = true;
                _durFracIndex = (int) THOptionId.DurFrac - 1;
            } 
            else
            {
                _numOBA11Vals = 0;
                _numOBA13Vals = 0;
                _miscStartIndex = (int) THOptionId.THMisc;
                _durFracEnable = false;
                _durFracIndex = (int) THOptionId.DurFrac;
            }
        }

        public void Serialize(IArchive ar)
        {
        }

        public void Serialize(MfcArchive ar)
        {
            // The store and load branches must keep the same field order, because the loader reads
            // values back purely by position.
            if (ar.StoreFile)
            {
                var retVal = ar.Write((uint) 0xFEFF0000);

                retVal = ar.Write((uint) 1); // archive version
                // The structure version is always written as 104, so a later load always takes the
                // branch that reads the band counts and duration fraction fields.
                retVal = ar.Write((uint) 104);
                retVal = ar.Write(_numTHRecs);
                retVal = ar.Write(_thFlags1);
                retVal = ar.Write(_thFlags2);
                retVal = ar.Write(_thFlags3);
                // Record length is written as 0, and the loader reads it into _recLen without
                // checking it.
                retVal = ar.Write(0); // recLen
                retVal = ar.Write(_thDataOffset);
                retVal = ar.Write(_numFloatVals);
                retVal = ar.Write(_numOBA11Vals);
                retVal = ar.Write(_numOBA13Vals);
                retVal = ar.Write(_miscStartIndex);
                // The flag is written every time but the index only when the flag is true, and the
                // loader mirrors this.
                ar.Write(_durFracEnable);
                if (_durFracEnable)
                {
                    retVal = ar.Write(_durFracIndex);
                }

                // These assignments run after the header is written, so they change only the
                // in-memory flags and record length, not what was stored for them.
                _thFlags1 = 0xFFFFFFFF;
                _thFlags2 = 0xFFFFFFFF;
                _thFlags3 = 0xFFCFFFFF;
                // With 216 float values, band counts of 11 and 33 and the duration fraction on,
                // this gives 16 + 864 + 44 + 132 + 8 = 1064.
                _recLen = 16 + _numFloatVals * 4 + _numOBA11Vals * 4 + _numOBA13Vals * 4
                          + (_durFracEnable ? 8 : 0);

                for (var iRec = 0; iRec < _numTHRecs; iRec++)
                {
                    // Each record is given the manager's counts, which it writes in place of its
                    // own array sizes.
                    _thRecs[iRec].Serialize(ar, _numFloatVals, _numOBA11Vals, _numOBA13Vals);
                }
            }
            else
            {
                // Any signature other than the expected one ends the load with a FormatException.
                var signature = ar.ReadPosUint();
                if (signature == 0xFEFF0000)
                {
                    var archiveVer = ar.ReadPosUint();
                    // The structure version only picks the branch below; it is not stored in
                    // _thStructVer.
                    var structVer = ar.ReadPosUint();
                    _numTHRecs = ar.ReadInt();
                    _thFlags1 = ar.ReadUint();
                    _thFlags2 = ar.ReadUint();
                    _thFlags3 = ar.ReadUint();
                    _recLen = ar.ReadInt();
                    _thDataOffset = ar.ReadLong();
                    _numFloatVals = ar.ReadInt();
                    if (structVer >= 104)
                    {
                        _numOBA11Vals = ar.ReadInt();
                        _numOBA13Vals = ar.ReadInt();
                        _miscStartIndex = ar.ReadInt();
                        _durFracEnable = ar.ReadBool();
                        if (_durFracEnable)
                        {
                            _durFracIndex = ar.ReadInt();
                        }
                    }
                    else
                    {
                        // Versions below 104 carry no band values or duration fraction, so fixed
                        // layout indexes are used instead.
                        _numOBA11Vals = 0;
                        _numOBA13Vals = 0;
                        _miscStartIndex = 161;
                        _durFracEnable = false;
                        _durFracIndex = 269;
                    }

                    // The list is replaced before any record is read, so a record that fails to
                    // load leaves a partial list behind.
                    _thRecs = new List<TimeHistoryRecord>(_numTHRecs);
                    for (var iRec = 0; iRec < _numTHRecs; iRec++)
                    {
                        var thRec = new TimeHistoryRecord();
                        thRec.Serialize(ar, _numFloatVals, _numOBA11Vals, _numOBA13Vals);
                        _thRecs.Add(thRec);
                    }
                }
                else
                {
                    throw new FormatException(@"TimeHist::Serialize (load) - Invalid serialization format");
                }
            }
        }
    }

    /// <summary>
    /// Holds a metric's option id, label, two combining functions, current value, time and index,
    /// all set through write-only properties.
    /// </summary>
    public class TimeHistoryMetric
    {
        private THOptionId _id;
        private string _label;
        private Func<double, double, double> iterFunc;
        private Func<double, double, double> endFunc;
        private double _value;
        private long _time;
        private int _tms;
        private int _metricIdx;

        public THOptionId Id
        {
            set => _id = value;
        }

        public string Label
        {
            set => _label = value;
        }

        public Func<double, double, double> IterFunc
        {
            set => iterFunc = value; 
        }

        public Func<double, double, double> EndFunc
        {
            set => endFunc = value;
        }

        public double Value
        {
            set => _value = value;
        }

        public long Time
        {
            set => _time = value;
        }

        public int TMS
        {
            set => _tms = value;
        }

        public int MetricIdx
        {
            set => _metricIdx = value;
        }

        public TimeHistoryMetric(THOptionId _id, int _idx, 
            Func<double, double, double> _iterFunc, Func<double, double, double> _endFunc)
        {
        }
    }
}
