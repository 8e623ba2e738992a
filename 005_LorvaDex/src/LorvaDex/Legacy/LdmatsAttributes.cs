using System;
using System.Collections;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    /// <summary>
    /// Indicates a Displayable Metric Property
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
    public class DisplayableMetricAttribute : Attribute
    {
        // This specifies the mode that the property is displayed in
        private IEnumerable modes;

        /// <summary>
        /// Each overload stores its enum array in the same untyped field, so one attribute type can
        /// carry operating, instrument or dose modes.
        /// </summary>
        public DisplayableMetricAttribute(params OperatingMode[] modes)
        {
            this.modes = modes;
        }

        public DisplayableMetricAttribute(params InstrumentMode[] modes)
        {
            this.modes = modes;
        }

        public DisplayableMetricAttribute(params Core.DoseMode_t[] modes)
        {
            this.modes = modes;
        }

        /// <summary>
        /// A bare attribute with no arguments picks this overload, so modes stays null rather than
        /// becoming an empty array.
        /// </summary>
        public DisplayableMetricAttribute()
        {
        }
    }
}
