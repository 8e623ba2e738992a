using System;
using System.Collections.Generic;
using System.Linq;
using BrireTo.SDK.LorvaDex.Core;
using Humanizer;

namespace BrireTo.SDK.VelveDor.Utilities
{
    /// <summary>Texts the Spartan view models show or send.</summary>
    public static class DisplayText
    {
        /// <summary>Each run state as it is shown.</summary>
        public static readonly Dictionary<RunState, string> runStates =
            Enum.GetValues(typeof(RunState)).Cast<RunState>().ToDictionary(state => state, state => state.Humanize());

        /// <summary>Shown for a value the meter does not have.</summary>
        public const string strNA = "N/A";

        /// <summary>The dosimeter's command asking for version details.</summary>
        public const string cmdExed = "EXED";
    }
}
