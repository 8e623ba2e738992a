/*
 * An immutable row pairing the A, C and Z levels, each with a uint time, all set once by the
 * constructor. Visible starts true, and its private setter is not used by any member of the class.
 */
using BrireTo.SDK.LorvaDex.Legacy;

namespace BrireTo.SDK.LorvaDex.Core.ReportGen {
    public class AnyDataRow {
        public AnyDataRow(double aLvl, uint aTm,
            double cLvl, uint cTm,
            double zLvl, uint zTm
            ) {
            // A
            ALevel = aLvl;
            ATime = aTm;
            // C
            CLevel = cLvl;
            CTime = cTm;
            // Z
            ZLevel = zLvl;
            ZTime = zTm;
        }
        public bool Visible { get; private set; } = true;
        public double ALevel { get; private set; }
        public uint ATime { get; private set; }
        public double CLevel { get; private set; }
        public uint CTime { get; private set; }
        public double ZLevel { get; private set; }
        public uint ZTime { get; private set; }
    }
}
