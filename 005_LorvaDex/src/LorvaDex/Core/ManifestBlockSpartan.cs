/*
 * Lays out one manifest block in field order: a file header, a block header, one
 * ManifestEntrySpartan_t per file section, then a footer. Struct fields keep declaration order
 * under default sequential layout, so reordering them changes the block's bytes. Each entry's
 * FileSection attribute names the SpartanFileBlock section it describes.
 */
using System;

namespace BrireTo.SDK.LorvaDex.Core
{
    // ManifestBlockSpartan only contains valid data within the Data
    // file section blocks in the manifest space.
    [Serializable]
    public struct ManifestBlockSpartan_t
    {
        public FileInfoHeaderSpartan_t manifestHeader;
        public BlockHeaderSpartan_t blockHeader;
        [FileSection(Section = SpartanFileBlock.Overall)] 
        public ManifestEntrySpartan_t overallManifestEntry;
        [FileSection(Section = SpartanFileBlock.SessionLog)]
        public ManifestEntrySpartan_t sessionLogManifestEntry;
        [FileSection(Section = SpartanFileBlock.Note)]
        public ManifestEntrySpartan_t notesManifestEntry;
        [FileSection(Section = SpartanFileBlock.TimeHistory)]
        public ManifestEntrySpartan_t timeHistManifestEntry;
        [FileSection(Section = SpartanFileBlock.SoundRecords)]
        public ManifestEntrySpartan_t soundRecordsManifestEntry;
        /// <summary>
        /// Next to ManifestBlockSpartanV1_t, this MeasHist entry is the only extra field, so this
        /// block is one entry longer.
        /// </summary>
        [FileSection(Section = SpartanFileBlock.MeasHist)]
        public ManifestEntrySpartan_t measHistManifestEntry;
        public BlockFooterSpartan_t blockFooter;
    };
}
