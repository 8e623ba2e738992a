namespace BrireTo.SDK.LorvaDex.Archive {
    /// <summary>
    /// Describes a time given by a time_t value.
    /// </summary>
    public class CTime {
        /// <summary>
        /// Write-only, so the stored value has no getter.
        /// </summary>
        public long Time {
            set {
                _time = value;
            }
        }
        #region Has a
        private long _time;
        #endregion Has a
    }

}
