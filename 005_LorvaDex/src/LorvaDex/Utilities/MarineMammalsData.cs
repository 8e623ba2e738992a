/*
 * Holds the values of one marine mammal event: RMS, SEL, peak, P90, start time and audio record
 * number, all set by the constructor. Its properties have setters only, which replace the values
 * the constructor stored.
 */
namespace BrireTo.SDK.LorvaDex.Utilities
{
    public class MarineMammalsData
    {
        double rms;
        double sel;
        double peak;
        double p90;
        double startTime;
        int audioRecordNum;

        public double Rms { set => rms = value; }
        public double Sel { set => sel = value; }
        public double Peak { set => peak = value; }
        public double P90 { set => p90 = value; }
        public double StartTime { set => startTime = value; }
        public int AudioRecordNum { set => audioRecordNum = value; }

        /// <summary>
        /// This class is to support marine mammal events, taken out of the realtimedata
        /// </summary>
        public MarineMammalsData(double rms, double sel, double peak, double p90, double startTime, int audioRecNum)
        {
            // Values are stored as given, with no range checks.
            this.rms = rms;
            this.sel = sel;
            this.peak = peak;
            this.p90 = p90;
            this.startTime = startTime;
            this.audioRecordNum = audioRecNum;
        }
    }
}
