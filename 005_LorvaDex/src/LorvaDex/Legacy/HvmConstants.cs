using System;
using System.Collections.Generic;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    public static class HvmConstants
    {
        public const int MetricsWidth = 18;
        public const int FullObaBinCount = 13;
        public const int ThirdObaBinCount = 39;
        public const int BinWidth = 6; // chars formatted width of number in table output
        public const int HVM_MISSING_VAL = -1;

        public const string VersionHeader = "Version:";
        public const string MergeResultHeader = "MergeResult: ";

        // Used to output HVM overload value (actual was 226dB) to be dB.  np.log10(inData)*20 vs actual 10*log10(inData)=11.    
        public const double HVM1_OVERLOADVAL = 1842000000.0f;  // I've seen this be output for texts rather than Overload in CSV or XLSX

        // These are used in Hvm.cs to choose text tabs output TH/X/Y/Z/Sum
        public static readonly string[] TabNames = new string[] { "TH", "X", "Y", "Z", "Sum" };

        // On ls trigger we save blank smdmb files so sd-viewer can find them
        // Some of these early files are missing roughly the last 10 min of the event.
        // Until I find out why - I'll use MEASUREMENT_INTERRUPTED to name the event.
        // Names with LS are just wrong whether or not there was an LS trigger.
        public const string MEASUREMENT_INTERRUPTED = "Measurement interrupted";
    };

    public class TabIndex
    {
        public const int TH = 0;
        public const int X = 1;
        public const int Y = 2;
        public const int Z = 3;
        public const int Sum = 4;

    }

    public class OctaveFreqs
    {

        private List<double> freqs;

        public List<OctaveFrequency> ObaFreqList;


       public class OctaveFrequency
        {
            bool _full = false;
            public bool Full
            {
                get { return _full; }
            }
            int _freqIndex;
            public int FreqIndex
            {
                get { return _freqIndex; }
            }
            string _thirdLabel = "";
            public string ThirdLabel
            {
                get { return _thirdLabel; }
            }
            string _fullLabel = "";
            public string FullLabel
            {
                get { return _fullLabel; }
            }
            double _frequency;
            public double Frequency
            {
                get { return _frequency; }
            }

            public OctaveFrequency(bool full, double frequency, int freqIndex, string thirdLabel, string fullLabel="" )
            {
                _full = full;
                _frequency = frequency;
                _freqIndex = freqIndex;
                _thirdLabel = thirdLabel;
                _fullLabel = fullLabel; ;
            }
        }

    }

}
