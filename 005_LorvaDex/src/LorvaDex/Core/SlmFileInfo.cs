using BrireTo.SDK.LorvaDex.Legacy;
using System.Runtime.CompilerServices;

namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// Information about an SLM file on a meter
    /// </summary>
    public class SlmFileInfo
    {
        private string _displayName;
        private InstrumentMode _mode;
        private string _ldbinFilename;
        private bool _markedForDownload;
        private bool _downloadSucceeded;
        private bool _translateSucceeded;
        private IoFileInfo _iof;

        /// <summary>
        /// NoInlining keeps this constructor as its own call, so the JIT never folds it into
        /// callers and it shows as a separate stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SlmFileInfo()
        {
        }

        /// <summary>
        /// The display name of the file on the meter
        /// </summary>
        public string DisplayName
        {
            // Write-only: with no getter, callers can set the display name but not read it back
            // through this property.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// The mode that this data file was recorded in
        /// </summary>
        public InstrumentMode Mode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// The name of the locally translated file (used after a download)
        /// </summary>
        public string LdbinFilename
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Indicates whether or not to download this file from the meter
        /// </summary>
        public bool MarkedForDownload
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Indicates whether or not the file downloaded successfully
        /// </summary>
        public bool DownloadSucceeded
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Indicates whether or not the file was converted to a .ldbin file
        /// </summary>
        public bool TranslateSucceeded
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Write-only like the other properties; no getter exists to read the value back.
        /// </summary>
        public IoFileInfo Iof
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }
    }
}
