using System;
using System.Collections.Generic;
using BrireTo.SDK.LorvaDex.Archive;
using BrireTo.SDK.LorvaDex.Interface;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    public partial class SlmRecord
    {
        private byte[] _oldMeasProps;
        private byte[] _oldUserProps;
        private byte[] _oldSysProps;

        /// <summary>The RT60 method the quality indicators are judged for.</summary>
        private int Method;

        public SlmResults_t Results { get; set; }

        public SlmResultData_t ResultData { get; set; }

        public MeterKeyResults_t MeterKeyResults { get; set; }

        public StartExceedances_t StartExceedances { get; set; }

        float ILDRecord.Leq => Results.LAeq;
        float ILDRecord.Max => ResultData.RmsSeries.max;
        float ILDRecord.Peak => ResultData.PeakSeries.max;
        float ILDRecord.SEA => _measProps.sea;

        /// <summary>
        /// Reads (or stores) an SLM record: its identity and property versions, the measurement properties and
        /// results, the Ln table, the spectra, the calibrations, the session log, the RT60 partition and, in an
        /// MFC archive, the time history.
        /// </summary>
        public void Serialize(IArchive ar)
        {
            ar.Check(nameof(SlmRecord));

            int measVer = MeasPropsVersion, measSize = MeasPropsStructSize, userVer = UserPropsVersion, userSize = UserPropsStructSize,
                sysVer = SysPropsVersion, sysSize = SysPropsStructSize;
            ar.Serialize(ref measVer); ar.Serialize(ref measSize);
            ar.Serialize(ref userVer); ar.Serialize(ref userSize);
            ar.Serialize(ref sysVer); ar.Serialize(ref sysSize);
            MeasPropsVersion = measVer; MeasPropsStructSize = measSize;
            UserPropsVersion = userVer; UserPropsStructSize = userSize;
            SysPropsVersion = sysVer; SysPropsStructSize = sysSize;

            string dataFile = DataFileName, model = Model, serial = SerialNumber, fw = FwVersion, user = User,
                location = Location, job = JobDescription, note = Note;
            ar.Serialize(ref dataFile); ar.Serialize(ref model); ar.Serialize(ref serial); ar.Serialize(ref fw);
            ar.Serialize(ref user); ar.Serialize(ref location); ar.Serialize(ref job); ar.Serialize(ref note);
            DataFileName = dataFile; Model = model; SerialNumber = serial; FwVersion = fw;
            User = user; Location = location; JobDescription = job; Note = note;

            ar.Serialize(ref _measProps.meter_type);
            ar.Serialize(ref _measProps.Mode);
            ar.Serialize(ref _measProps.meas_start_time);
            ar.Serialize(ref _measProps.meas_stop_time);
            ar.Serialize(ref _measProps.run_timer);
            ar.Serialize(ref _measProps.lp_a_equiv);
            ar.Serialize(ref _measProps.lp_c_equiv);
            ar.Serialize(ref _measProps.lp_peak);
            ar.Serialize(ref _measProps.lp_rms);
            ar.Serialize(ref _measProps.lp_tm5);
            ar.Serialize(ref _measProps.sea);

            var results = Results; ar.Serialize(ref results); Results = results;
            var data = ResultData; ar.Serialize(ref data); ResultData = data;
            var keys = MeterKeyResults; ar.Serialize(ref keys); MeterKeyResults = keys;
            var exceedances = StartExceedances; ar.Serialize(ref exceedances); StartExceedances = exceedances;

            _lnInfo = _lnInfo ?? new SlmLnInfo_t();
            _lnInfo.LnPercent = SerializeArray(ar, _lnInfo.LnPercent);
            _lnInfo.LnValues = SerializeArray(ar, _lnInfo.LnValues);
            _fullOctaveSpectra.Spectra = SerializeSpectra(ar, _fullOctaveSpectra.Spectra);
            _thirdOctaveSpectra.Spectra = SerializeSpectra(ar, _thirdOctaveSpectra.Spectra);

            if (_calData == null)
                InitCalHistoryData();
            foreach (var mic in _calData)
                for (int j = 0; j < mic.Length; j++)
                    ar.Serialize(ref mic[j]);

            _sessionLog = _sessionLog ?? new SessionLog();
            _sessionLog.Serialize(ar);
            _p1 = _p1 ?? new Partition { Name = nameof(Partition) };
            _p1.Serialize(ar);

            bool hasTimeHistory = _thManager != null;
            ar.Serialize(ref hasTimeHistory);
            if (hasTimeHistory && ar is MfcArchive mfc)
            {
                _thManager = _thManager ?? new TimeHistoryManager();
                _thManager.Serialize(mfc);
            }
        }

        private static float[] SerializeArray(IArchive ar, float[] values)
        {
            int count = values?.Length ?? 0;
            ar.Serialize(ref count);
            if (ar.IsLoading)
                values = new float[count];
            for (int i = 0; i < count; i++)
                ar.Serialize(ref values[i]);
            return values;
        }

        private static float[][] SerializeSpectra(IArchive ar, float[][] spectra)
        {
            int count = spectra?.Length ?? 0;
            ar.Serialize(ref count);
            if (ar.IsLoading)
                spectra = new float[count][];
            for (int i = 0; i < count; i++)
                spectra[i] = SerializeArray(ar, spectra[i]);
            return spectra;
        }

        private void DisposeLibraryObjects()
        {
            _thManager = null;
            _fftHistory = null;
            _intervals = null;
            _events = null;
        }

        /// <summary>
        /// Fits the decay of one position's data: the decay times, then the quality indicators, into the result's first band.
        /// </summary>
        private void CalcRt60(float[] data, MeasureRt60 result, int buildTime, int endRun, RT60Methods method)
        {
            Method = (int)method;
            int start = Math.Max(buildTime, 0);
            int end = endRun > start && endRun < data.Length ? endRun : data.Length - 1;
            int decay25 = FindDecay(data, start, end, 25), decay35 = FindDecay(data, start, end, 35);
            var limits = new Rt60DataLimits_t
            {
                DataFileNumber = 0,
                T25OrT35 = method == RT60Methods.T20_EDT_SHOOT ? decay25 : decay35,
                t20_files = method == RT60Methods.T20_EDT_SHOOT ? 1 : 0,
            };
            var edt = new DataLimitsEDT_t { peak_point = start, ten_db_point = FindDecay(data, start, end, 10) };
            var rt60 = new Rt60Data_t { LowerLimit = decay25, UpperLimit = decay35 };
            rt60.QualityIndicator.static1k = new int[Math.Max(1, data.Length / 8 + 1)];
            rt60_calc_slopes(data, limits, ref edt, Method, ref rt60);
            result.Data[0] = rt60;
            result.ValidBands = 1;
        }

        // The first index after start where the level has fallen dB below the level at start.
        private static int FindDecay(float[] data, int start, int end, float dB)
        {
            for (int i = start; i <= end; i++)
                if (data[i] <= data[start] - dB)
                    return i;
            return end;
        }

        /// <summary>Early decay time: six times the time the level takes to fall its first 10 dB.</summary>
        private void edt_calc_decay_times(float[] data, DataLimitsEDT_t edt_indices, int rt60_method, ref Rt60Data_t rt60_data)
        {
            int samples = edt_indices.ten_db_point - edt_indices.peak_point;
            if (samples > 0)
                rt60_data.Val = 6.0f * samples * InvertSampleRate;
        }

        private static int GetMidPoint(int dataFileNumber) =>
            (CalcContinuousLimits.ContinuousLimits_25[dataFileNumber] + CalcContinuousLimits.ContinuousLimits_35[dataFileNumber]) / 2;

        // The step from the previous sample to sample i, less the expected step.
        private static double backward_diff_lo(int i, float expected, float[] data) =>
            i > 0 ? data[i] - data[i - 1] - expected : 0.0;

        // The first block marked static (1 or 2), or -1 when none is.
        private static int FindIndexOfT25orT35(ref int[] static1k) =>
            static1k == null ? -1 : Array.FindIndex(static1k, s => s == 1 || s == 2);
    }
}
