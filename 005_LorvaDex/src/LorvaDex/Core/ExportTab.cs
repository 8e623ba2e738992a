/*
 * Export tab kinds, SlmSummary at 0 through FftTonality at 21, grouped into Oba, history, Rt60 and
 * Fft families.
 */
namespace BrireTo.SDK.LorvaDex.Core
{
    public enum ExportTab
    {
        SlmSummary,
        Oba,
        ObaX,
        ObaY,
        ObaZ,
        ObaSum,
        SpectralLn,
        SessionLog,
        Statistics,
        MeasurementHistory,
        EventHistory,
        EventTimeHistory,
        TimeHistory,
        Rt60Summary,
        Rt60Detail,
        Rt60ByTimeAverage,
        Rt60DetailTimeSeries,
        FftSummary,
        FftOverall,
        FftHistoryAvg,
        FftHistoryMax,
        FftTonality
    }
}
