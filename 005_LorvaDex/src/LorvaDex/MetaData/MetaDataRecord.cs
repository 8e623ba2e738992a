/*
 * Gathers the meta blocks of one file: general, edit band, chart, comment, RT60 decay, sound
 * record and manifest. It also keeps the file path and flags for modified and read-only state.
 * Each block sits behind a set-only property, most of them typed by interface, and all start null.
 * MeasurePoints is the only readable property; it starts as an empty array, and Dispose resets it
 * to a new empty one.
 */
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Legacy;

namespace BrireTo.SDK.LorvaDex.MetaData
{
    public class MetaDataRecord : IMetaDataRecord
    {
        #region Fields

        private IGeneralMetaBlock _generalBlock = null;
        private IEditBandMetaBlock _editBandBlock = null;
        private IChartMetaBlock _chartBlock = null;
        private ICommentMetaBlock _commentBlock = null;
        private IRt60DecayMetaBlock _rt60DecayBlock = null;
        private SoundRecordMetaBlock _soundRecordBlock = null;
        private ManifestMetaBlock _manifestBlock = null;
        /// <summary>
        /// Written through the FileName property, so the name given there is what this field holds.
        /// </summary>
        private string _filePath;
        private bool _isModified = false;
        private bool _isReadOnlyFile = false;

        #endregion

        #region Accessors

        public IGeneralMetaBlock GeneralBlock
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _generalBlock = value; }
        }

        public IEditBandMetaBlock EditBandBlock
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _editBandBlock = value; }
        }

        public IChartMetaBlock ChartBlock
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _chartBlock = value; }
        }

        public ICommentMetaBlock CommentBlock
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _commentBlock = value; }
        }

        public IRt60DecayMetaBlock Rt60DecayBlock
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _rt60DecayBlock = value; }
        }

        public SoundRecordMetaBlock SoundRecordBlock
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _soundRecordBlock = value; }
        }

        public ManifestMetaBlock ManifestBlock
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _manifestBlock = value; }
        }

        public string FileName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _filePath = value; }
        }

        public bool IsModified
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _isModified = value; }
        }

        public bool IsReadOnlyFile
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _isReadOnlyFile = value; }
        }

        #endregion

        /// <summary>The measurement points of an RT60 record and the result placed at each.</summary>
        public MeasurePoint[] MeasurePoints { get; set; } = new MeasurePoint[0];

        /// <summary>
        /// Dispose only swaps in a new empty array, so it can be called more than once, and none of
        /// the blocks is released here.
        /// </summary>
        public void Dispose()
        {
            // Readers of MeasurePoints after Dispose get an empty array rather than the old
            // points.
            MeasurePoints = new MeasurePoint[0];
        }

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MetaDataRecord()
        {
        }

        #endregion
    }
}
