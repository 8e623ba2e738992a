using System;
using BrireTo.SDK.LorvaDex.Legacy;
using System.Runtime.CompilerServices;

namespace BrireTo.SDK.LorvaDex.Core.ReportGen
{
    /// <summary>
    /// The getters return null for any row whose private setter has not run.
    /// </summary>
    public class AnyDataDefinition
    {
        #region Properties

        public AnyDataRow Leq
        {
            get { return _Leq; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                // The null-coalescing throw means that once a row has been assigned, it cannot be
                // cleared back to null through the property; a null argument raises
                // ArgumentNullException and leaves the previous row in place.
                _Leq = value ?? throw new ArgumentNullException(nameof(value));
            }
        }

        public AnyDataRow LSmax
        {
            get { return _LSmax; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _LSmax = value ?? throw new ArgumentNullException(nameof(value));
            }
        }

        public AnyDataRow LFmax
        {
            get { return _LFmax; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _LFmax = value ?? throw new ArgumentNullException(nameof(value));
            }
        }

        public AnyDataRow LImax
        {
            get { return _LImax; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _LImax = value ?? throw new ArgumentNullException(nameof(value));
            }
        }

        public AnyDataRow LSmin
        {
            get { return _LSmin; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _LSmin = value ?? throw new ArgumentNullException(nameof(value));
            }
        }

        public AnyDataRow LFmin
        {
            get { return _LFmin; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _LFmin = value ?? throw new ArgumentNullException(nameof(value));
            }
        }

        public AnyDataRow LImin
        {
            get { return _LImin; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _LImin = value ?? throw new ArgumentNullException(nameof(value));
            }
        }

        public AnyDataRow Lpeak
        {
            get { return _Lpeak; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                _Lpeak = value ?? throw new ArgumentNullException(nameof(value));
            }
        }

        #endregion

        #region Member variables

        /// <summary>
        /// These backing fields can be written directly, which bypasses the null check that the
        /// setters apply.
        /// </summary>
        private AnyDataRow _Leq;
        private AnyDataRow _LSmax;
        private AnyDataRow _LFmax;
        private AnyDataRow _LImax;
        private AnyDataRow _LSmin;
        private AnyDataRow _LFmin;
        private AnyDataRow _LImin;
        private AnyDataRow _Lpeak;

        #endregion

        #region Constructor

        /// <summary>
        /// The record argument does not affect any field here, so a new instance has all eight rows
        /// null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AnyDataDefinition(SlmRecord record)
        { }

        #endregion
    }
}
