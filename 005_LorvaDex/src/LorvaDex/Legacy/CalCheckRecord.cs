/*
 * Holds one calibration-check record: when it ran, a reference value, the X, Y and Z RMS readings,
 * a result for each axis, and a string kept alongside them.
 */
using System;
using BrireTo.SDK.LorvaDex;
using System.Text;
using Newtonsoft.Json;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    public class CalCheckRecord
    {
        public DateTime timestamp;
        public double reference;
        public double xRms;
        public double yRms;
        public double zRms;
        public CalCheckResult xResult;
        public CalCheckResult yResult;
        public CalCheckResult zResult;
        public string OrginalString;

        public void ToJson( StringBuilder sb )
        {
        }
    }
}
