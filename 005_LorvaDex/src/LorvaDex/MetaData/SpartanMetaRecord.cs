using System;
using System.IO;
using Newtonsoft.Json;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Legacy;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Utilities;

namespace BrireTo.SDK.LorvaDex.MetaData
{
    /// <summary>
    /// Holds the data from the meta data record.
    /// </summary>
    public class SpartanMetaRecord : IMetaDataRecord
    {
        /// <summary>
        /// Holds the values for the settings in the .ld file
        /// </summary>
        private GeneralMetaBlock _generalInfo;
        private EditBandMetaBlock _editBands;
        private CommentMetaBlock _comments;
        private ChartMetaBlock _chartMeta;

        /// <summary>
        /// BinaryWriter writes this int little-endian, so the bytes on disk run 41 54 45 4D.
        /// Readers must compare it as an int, not as ASCII text.
        /// </summary>
        private const int META_TAG = 0x4D455441; // 'META'
        private const int END_TAG_LENGTH = 8;

        private string _fileName;
        private bool _isModified;
        private Calibration postCal;
        private bool _isReadOnlyFile;
        public readonly string AppVersion;

        /// <summary>
        /// Each block setter casts to the concrete type. Another implementation of the interface
        /// throws InvalidCastException, while null is stored as null.
        /// </summary>
        public IGeneralMetaBlock GeneralBlock { set { _generalInfo = (GeneralMetaBlock)value; } }
        public IEditBandMetaBlock EditBandBlock { set { _editBands = (EditBandMetaBlock)value; } }
        public IChartMetaBlock ChartBlock { set { _chartMeta = (ChartMetaBlock)value; } }

        public ICommentMetaBlock CommentBlock { set { _comments = (CommentMetaBlock)value; } }

        public Calibration PostCal { set { postCal = value; } }

        ///////////////////////////////////////////////////////////////////////

        [JsonIgnore]
        public string FileName { set { _fileName = value; } }

        /// <summary>
        /// This is runtime state only, and JsonIgnore keeps it out of JSON output.
        /// </summary>
        [JsonIgnore]
        public bool IsModified { set { _isModified = value; } }

        public bool IsReadOnlyFile { set { _isReadOnlyFile = value; } }

        private string _version;

        public string Version { set { _version = value; } }

        /// <summary>
        /// If there are duplicate bubbles one needs to split them off and create
        /// new ones beforehand 
        /// The logic of the fix is captured in the function CorrectEditBands
        /// </summary>
        private static void FixEditBands(EditBandMetaBlock editBandBlock)
        {
            // editBandBlock must not be null, because its EditBands list is passed straight to
            // CorrectEditBands.
            EditBandMetaBlock.CorrectEditBands(editBandBlock.EditBands);
        }

        #region Private Methods

        private static void WriteEndTag(Stream stream, int offset)
        {
            // The writer is not disposed, because disposing a BinaryWriter closes the stream it
            // wraps. Writing starts at the current position of the stream.
            BinaryWriter pw = new BinaryWriter(stream);

            // The tag comes before the offset, and the offset is written as a 4-byte little-endian
            // int.
            pw.Write(Constants.END_TAG);
            pw.Write(offset);
        }

        private static void WriteStartTag(Stream stream)
        {
            // This writer is left undisposed for the same reason as in WriteEndTag. This method
            // writes exactly four bytes.
            BinaryWriter pw = new BinaryWriter(stream);

            // Write the file version
            pw.Write(META_TAG);
        }

        #endregion
    }
}
