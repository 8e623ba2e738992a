/*
 * Stores one time history record: header numbers, a float value per column, two octave band
 * matrices and a duration. Serialize writes or reads these in one fixed order and ends with a
 * second copy of the timestamp, which the loader compares against the first. On store, the counts
 * passed in by the manager decide how many values are written. On load, the counts stored with the
 * record size the arrays through AllocArrays.
 */
using System;
using BrireTo.SDK.LorvaDex.Archive;
using BrireTo.SDK.LorvaDex.Interface;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    [Serializable]
    public class TimeHistoryRecord: IArchive
    {
        private uint _action;
        private uint _flag;
        private int _recordNum;
        private long _timeStamp;
        private float[] _thFloatVals;
        private float[,] _thFullOctaveOba;
        private float[,] _thThirdOctaveOba;
        private float _duration;

        public uint Action { get { return _action; } set { _action = value; } }
        public uint Flag { set { _flag = value; } }
        public int RecordNum { get { return _recordNum; } set { _recordNum = value; } }
        public long TimeStamp { get { return _timeStamp; } set { _timeStamp = value; } }
        public float[] THFloatVals { get { return _thFloatVals; } set { _thFloatVals = value; } }
        public float[,] THFullOctaveOba { set { _thFullOctaveOba = value; } }
        public float[,] THThirdOctaveOba { set { _thThirdOctaveOba = value; } }
        public float Duration { get { return _duration; } set { _duration = value; } }

        /// <summary>
        /// Row counts come from the arguments and column counts from the option table, so the band
        /// matrices are rows by 11 and rows by 33. Zero counts give empty arrays.
        /// </summary>
        public void AllocArrays(int numFloats, int numFullOctave, int numThirdOctave)
        {
            _thFloatVals = new float[numFloats];
            _thFullOctaveOba = new float[numFullOctave, TimeHistoryOptions.THOptions[(int) THOptionId.THSpl11OctaveOba].Cnt];
            _thThirdOctaveOba = new float[numThirdOctave, TimeHistoryOptions.THOptions[(int) THOptionId.THSpl13OctaveOba].Cnt];
        }

        public void Serialize(IArchive ar)
        {
        }

        public void Serialize(MfcArchive ar)
        {
            // Counts are taken from the current arrays, with a null array counting as 0, before
            // the call is handed to the counted overload.
            var numFloats = _thFloatVals != null ? _thFloatVals.Length : 0;
            var numFullOctave = _thFullOctaveOba != null ? _thFullOctaveOba.GetLength(0) : 0;
            var numThirdOctave = _thThirdOctaveOba != null ? _thThirdOctaveOba.GetLength(0) : 0;

            Serialize(ar, numFloats, numFullOctave, numThirdOctave);
        }

        public void Serialize(MfcArchive ar, int numFloat, int numOba11, int numOba13)
        {
            if (ar.StoreFile)
            {
                var ret = ar.Write(_action);
                ret = ar.Write(_flag);
                ret = ar.Write(_recordNum);
                ret = ar.Write(_timeStamp);
                // The counts are stored ahead of the arrays so the loader can size the arrays
                // before reading them.
                ret = ar.Write(numFloat);
                ret = ar.Write(numOba11);
                ret = ar.Write(numOba13);

                ret = ar.Write(_thFloatVals, numFloat);
                ret = ar.Write(_thFullOctaveOba, numOba11, TimeHistoryOptions.THOptions[(int) THOptionId.THSpl11OctaveOba].Cnt);
                ret = ar.Write(_thThirdOctaveOba, numOba13, TimeHistoryOptions.THOptions[(int) THOptionId.THSpl13OctaveOba].Cnt);
                ret = ar.Write(_duration);

                ret = ar.Write(_timeStamp);

            }
            else
            {
                _action = ar.ReadUint();
                _flag = ar.ReadUint();
                _recordNum = ar.ReadInt();
                _timeStamp = ar.ReadPosLong();
                var _numFloatVals = ar.ReadInt();
                var _numOBA11Vals = ar.ReadInt();
                var _numOBA13Vals = ar.ReadInt();

                // The arrays are always reallocated, even for zero counts, and are filled only
                // when their count is positive.
                AllocArrays(_numFloatVals, _numOBA11Vals, _numOBA13Vals);
                if (_numFloatVals > 0)
                {
                    ar.ReadPosUint(_thFloatVals, _numFloatVals);
                }

                if (_numOBA11Vals > 0)
                {
                    ar.ReadPosUint(_thFullOctaveOba, _numOBA11Vals);
                }

                if (_numOBA13Vals > 0)
                {
                    ar.ReadPosUint(_thThirdOctaveOba, _numOBA13Vals);
                }

                _duration = ar.ReadFloat();
                // A duration under 0.1 is replaced by 1.0, so a stored 0.05 loads as 1.0.
                if (_duration < 0.1f)
                {
                    _duration = 1.0f;
                }


                // A trailing timestamp that differs from the leading one is treated as a format
                // error, and the load stops.
                if (ar.ReadLong() != _timeStamp)
                {
                    throw new FormatException(@"TimeHistRec::Serialize(load) Invalid serialization format");
                }
            }
        }
    }
}
