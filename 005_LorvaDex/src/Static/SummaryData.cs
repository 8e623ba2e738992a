using System;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    public class SummaryData
    {
        public double[] rms;
        public double[] max;
        public double[] peak;
        public double[] min;
        public double[] vdv;
        public double[] a1;
        public double[] a2;
        public double[] a4;
        public double[] a8;
        public double[] a8Act;
        public double[] a8Exp;
        public double[] cfmp;

        public double points;
        public DateTime startTime;
        public TimeSpan duration;
        public bool over1DaySafe;

        public void ApplyRMSValues(
            double[] dest,
            double x,
            double y,
            double z,
            double sum,
            double time,
            double timeWeighting
        )
        {
        }
    }
}
