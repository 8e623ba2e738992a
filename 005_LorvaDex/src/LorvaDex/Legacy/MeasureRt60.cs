/*
 * Holds one RT60 measurement: a record of settings and per-band results, the bin count that the
 * chosen bandwidth allows, and a quality label for each band. SetMaxBins turns the inherited
 * Bandwidth value into a bin count. SetQualityIndicators grades each band by its final-slope
 * value. InitByTimeAverage collects the minimum, maximum and total counts over the by-time bands
 * and resets MaxBins to the number of bands. The IArchive overload of Serialize moves selected
 * record fields one at a time, the MfcArchive overload only loads and reads the whole record in
 * one call, and both end with the base class state.
 */
using System;
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Archive;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    [Serializable]
    public class MeasureRt60 : MeasureBase
    {
        /// <summary>
        /// A new instance replaces this on every InitByTimeAverage call, so totals from an earlier
        /// call are never carried over.
        /// </summary>
        private Rt60ByTime_t _rt60ByTime;
        public Rt60Record_t Rt60 = new Rt60Record_t();
        private Rt60CalcLines_t _rt60CalcLines;

        private ushort pos;
        private int sampleCount;
        private int maxBins;
        private bool qualityIndicatorsSet;
        private bool byTimeAverageInitialized;

        /// <summary>
        /// Always sized to R60.RT_MAX_BIN_THRD entries, whatever bandwidth is in use.
        /// </summary>
        public Rt60Data_t[] Data = new Rt60Data_t[R60.RT_MAX_BIN_THRD];
        public Rt60Results_t Overall = new Rt60Results_t();
        public int ValidBands;

        public Rt60ByTime_t Rt60ByTime { get => _rt60ByTime; set => _rt60ByTime = value; }

        public Rt60CalcLines_t Rt60CalcLines { get => _rt60CalcLines; set => _rt60CalcLines = value; }

        public ushort Position { get => pos; set => pos = value; }

        public int SampleCount { get => sampleCount; set => sampleCount = value; }

        /// <summary>
        /// The private setter means only SetMaxBins and InitByTimeAverage change this value.
        /// </summary>
        public int MaxBins { get => maxBins; private set => maxBins = value; }

        public bool QualityIndicatorsSet { get => qualityIndicatorsSet; set => qualityIndicatorsSet = value; }

        public bool ByTimeAverageInitialized { get => byTimeAverageInitialized; set => byTimeAverageInitialized = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetMaxBins()
        {
            // If the inherited Bandwidth value matches none of the listed bandwidths, the overload
            // below sets MaxBins to -1.
            Rt60Bandwidth bandWidth = (Rt60Bandwidth)Bandwidth;
            SetMaxBins(bandWidth);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetMaxBins(Rt60Bandwidth bandwidth)
        {
            // The bandwidth is also stored in the record, and the IArchive overload of Serialize
            // writes it from there.
            Rt60.rt60SetBandWidth = bandwidth;
            // BandWidth_1 gives half of R60.RFTSIZE, BandWidth_2 the octave maximum, BandWidth_3
            // the third-octave maximum, BAND_TEST gives 2, and any other value gives -1.
            MaxBins = (bandwidth == Rt60Bandwidth.BandWidth_1) ? R60.RFTSIZE / 2 :
                      (bandwidth == Rt60Bandwidth.BandWidth_2) ? R60.RT_MAX_BIN_OCT :
                      (bandwidth == Rt60Bandwidth.BandWidth_3) ? R60.RT_MAX_BIN_THRD : bandwidth == Rt60Bandwidth.BAND_TEST ? 2 : -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetQualityIndicators(Rt60Method method)
        {
            // If the chosen set holds fewer than three values, no label is changed.
            ushort min = 3;

            // The argument only decides whether grading runs at all. Rt60.method decides which
            // band set is graded.
            if (method != Rt60Method.Rt60ByBand && method != Rt60Method.Rt60ByTime)
                return;

            bool byBand = Rt60.method == Rt60Method.Rt60ByBand;
            ushort n = byBand ? Rt60.rt60Bbt.nValues : Rt60.rt60Bbm.nValues;
            if (n < min)
                return;
            var bands = byBand ? Rt60.rt60Bbt.rt60Band : Rt60.rt60Bbm.rt60Band;
            // Example: a slope of -0.25 is graded poor, -0.05 fair, and -0.01 or 0.02 good. Both
            // bounds of the fair range are exclusive.
            for (int i = 0; i < n; i++)
            {
                // start assuming holes (N below 0.1)
                if (bands[i].N.N_fnlslope <= -0.1)
                {
                    // In by-time mode the label is written to Rt60.rt60_Bbm at the same index, not
                    // to the bands array being read.
                    if (byBand)
                        bands[i].quality = str.STR_RT60_QUALITY_POOR;
                    else
                        Rt60.rt60_Bbm[i].quality = str.STR_RT60_QUALITY_POOR;
                }
                else if (-0.1 < bands[i].N.N_fnlslope && bands[i].N.N_fnlslope < -0.01)
                {
                    if (byBand)
                        bands[i].quality = str.STR_RT60_QUALITY_FAIR;
                    else
                        Rt60.rt60_Bbm[i].quality = str.STR_RT60_QUALITY_FAIR;
                }
                else
                {
                    if (byBand)
                        bands[i].quality = str.STR_RT60_QUALITY_GOOD;
                    else
                        Rt60.rt60_Bbm[i].quality = str.STR_RT60_QUALITY_GOOD;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitByTimeAverage()
        {
            // Any other method returns early and leaves ByTimeAverageInitialized as it was.
            if (Rt60.method != Rt60Method.Rt60ByTime)
                return;
            if (Rt60.rt60_Bbm == null)
                throw new MathException("InitByTimeAverage: Rt60.rt60_Bbm is null");
            Rt60.rt60Bbm.rt60Method = Rt60.method;

            // This replaces any bandwidth-based value that SetMaxBins stored earlier.
            MaxBins = Rt60.rt60Bbm.nValues;
            _rt60ByTime = new Rt60ByTime_t();
            for (int i = 0; i < MaxBins; i++)
            {
                _rt60ByTime.sumCount += Rt60.rt60_Bbm[i].Y.Y_cnt;
                // The minimum starts from the first band. For counts 4, 7 and 2 the sum is 13, the
                // minimum 2 and the maximum 7.
                _rt60ByTime.minCount = (i == 0) ? Rt60.rt60_Bbm[i].Y.Y_cnt : Math.Min(_rt60ByTime.minCount, Rt60.rt60_Bbm[i].Y.Y_cnt);
                _rt60ByTime.maxCount = Math.Max(_rt60ByTime.maxCount, Rt60.rt60_Bbm[i].Y.Y_cnt);
            }

            // The flag is set only after the full pass finishes without throwing.
            ByTimeAverageInitialized = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Serialize(Interface.IArchive ar)
        {
            // The type-name check comes first, and every following field has a fixed position in
            // the stream.
            ar.Check(typeof(MeasureRt60).Name);
            ar.Serialize(ref Rt60.method);
            ar.Serialize(ref Rt60.rt60SetBandWidth);
            ar.Serialize(ref Rt60.rt60TotalPauses);
            ar.Serialize(ref Rt60.rt60Result);
            ar.Serialize(ref Rt60.rt60_RFT);
            // pos and sampleCount follow the record fields, and the base class state comes last. A
            // reader must use the same order.
            ar.Serialize(ref pos);
            ar.Serialize(ref sampleCount);
            base.Serialize(ar);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Serialize(MfcArchive ar)
        {
            ar.Check(typeof(MeasureRt60).Name);
            // Only Load is handled. In any other direction nothing happens after the Check.
            switch (ar.Direction)
            {
                case ArchiveOp.Load:
                    {
                        // The whole record is read in one call, unlike the field-by-field IArchive
                        // overload.
                        ar.Serialize(ref Rt60);
                        ar.Serialize(ref pos);
                        ar.Serialize(ref sampleCount);
                        base.Serialize(ar);
                    }
                    break;
            }
        }

    }
}
