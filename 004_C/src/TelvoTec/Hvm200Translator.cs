/*
 * Translates HVM200 data files with the reading shared in HvmTranslator, and thins out the
 * progress events that reading raises.
 */
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.LorvaDex;
using BrireTo.SDK.LorvaDex.Helper;
using System;

namespace BrireTo.SDK.TelvoTec
{
    public class Hvm200Translator : HvmTranslator
    {
        private const int TH_BLOCK_SIZE = 1000;
        private const int MIN_VALID_LINE_LENGTH = 30;
        private DateTime? _lastUpdate;

        public Hvm200Translator() : this(null)
        {
        }

        public Hvm200Translator(string tabName) : base("HVM200", tabName)
        {
        }

        protected override void ReportProgress(int percent) => RaiseTranslateProgressEvent(percent);

        // At most one progress event a second, and always the last.
        protected void RaiseTranslateProgressEvent(int percent = 0)
        {
            // Drops a report below 100 if the last raised one was under a second ago. The first
            // report and 100 always pass: reports at 0.0 s, 0.4 s and 1.2 s raise two events.
            if (percent < 100 && _lastUpdate.HasValue && DateTime.Now - _lastUpdate.Value < TimeSpan.FromSeconds(1))
                return;
            // Only raised events update the stamp, so the one-second gap counts from the last
            // report that went out.
            _lastUpdate = DateTime.Now;
            OnTranslateProgress(percent);
        }
    }
}
