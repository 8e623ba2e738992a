/*
 * Collects summary results for a measurement. It holds one array for each metric, and one
 * AxisValues for each metric with its X, Y, Z, vector sum and source row. It also has
 * single-number results, over/under counts for each axis, and the point count, start time and
 * duration.
 */
using System;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    /// <summary>A metric per axis, its vector sum, and the row it came from.</summary>
    public class AxisValues
    {
        public float X, Y, Z, Sum;
        public double Row;
    }

    /// <summary>A count per axis.</summary>
    public class AxisCounts
    {
        public int X, Y, Z;
    }

    public class SummaryData
    {
        /// <summary>
        /// This class sets no length for these arrays, so their size depends on whatever assigns
        /// them.
        /// </summary>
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

        /// <summary>
        /// Every AxisValues and AxisCounts field is created with the object, so each starts
        /// non-null and holds zeros. The double[] arrays stay null until something assigns them.
        /// </summary>
        public AxisValues aMin = new AxisValues();
        public AxisValues aMax = new AxisValues();
        public AxisValues aMP = new AxisValues();
        public AxisValues Aeq = new AxisValues();
        public AxisValues VDV = new AxisValues();
        public AxisValues Aeqk = new AxisValues();
        public AxisValues A1 = new AxisValues();
        public AxisValues A2 = new AxisValues();
        public AxisValues A4 = new AxisValues();
        public AxisValues A8 = new AxisValues();
        public AxisValues Act8 = new AxisValues();
        public AxisValues Exp8 = new AxisValues();
        public AxisValues CrestFactorAtMax = new AxisValues();
        public float PE;
        public float WholeBodyA8;
        public int NumberOfUnderRange;
        public AxisCounts OverUnderTime = new AxisCounts();
        public AxisCounts OverUnderOccurances = new AxisCounts();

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
