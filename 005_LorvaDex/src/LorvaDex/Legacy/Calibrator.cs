namespace BrireTo.SDK.LorvaDex.Legacy
{
    /// <summary>
    /// A calibation point that is provided by the pass/fail section.
    /// Holds the name, level, and frequency of a calibration signal
    /// </summary>
    public class Calibrator
    {
        // A description of this calibration calibration, eg "94.0"
        private string _description;

        // Level of the calibrator signal
        private float _level;

        // Frequency of the calibration signal
        private float _frequency;

        /// <summary>
        /// These setters only store the value. There is no range or null check, so an empty
        /// description or a NaN level is kept as given.
        /// </summary>
        public string Description { set { _description = value; } }
        public float Level { set { _level = value; } }
        public float Frequency { set { _frequency = value; } }
    }
}
