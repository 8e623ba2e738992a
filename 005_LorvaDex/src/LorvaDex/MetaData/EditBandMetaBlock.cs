/*
 * Holds a record's edit bands in a block tagged EDIT, stored in a SortedList keyed by id.
 * CorrectEditBands reworks such a list in place so that no band begins inside another. It orders
 * the bands by Begin, cuts an earlier band just before a later band that starts inside it, and
 * keeps any part past the later band's end as a new band. It then clears the list and renumbers
 * every band from 0.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;
using BrireTo.SDK.LorvaDex.Legacy;

namespace BrireTo.SDK.LorvaDex.MetaData
{
    public class EditBandMetaBlock : IMetaBlock, IEditBandMetaBlock
    {
        BlockTag _blockTag = BlockTag.EDIT;
        private SortedList<int, EditBandInfo> _editBands;
        private bool _endAdjusted;

        #region Accessors

        public BlockTag BlockTag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _blockTag = value; }
        }

        public SortedList<int, EditBandInfo> EditBands
        {
            get { return _editBands; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _editBands = value; }
        }

        public bool EndAdjusted
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _endAdjusted = value; }
        }

        #endregion

        /// <summary>
        /// Splits overlapping edit bands: a band that another band starts inside ends just before it,
        /// and the part of it past the other band's end becomes a new band.
        /// </summary>
        public static void CorrectEditBands(SortedList<int, EditBandInfo> editBands)
        {
            if (editBands == null)
                return;
            var bands = new List<EditBandInfo>(editBands.Values);
            bands.Sort((a, b) => a.Begin.CompareTo(b.Begin));
            var result = new List<EditBandInfo>();
            foreach (var band in bands)
            {
                // Find returns the first kept band whose inclusive range holds this band's start.
                // For example, outer 0 to 20 and band 5 to 10 give outer 0 to 4, a new band 11 to
                // 20 with outer's action and offset, then band 5 to 10.
                var outer = result.Find(r => r.Begin <= band.Begin && band.Begin <= r.End);
                if (outer != null)
                {
                    if (outer.End > band.End)
                        result.Add(new EditBandInfo(0, outer.Action, band.End + 1, outer.End, outer.Offset));
                    outer.End = band.Begin - 1;
                    // A band that starts at outer's own Begin leaves End below Begin, so the
                    // emptied outer is dropped.
                    if (outer.End < outer.Begin)
                        result.Remove(outer);
                }
                result.Add(band);
            }
            editBands.Clear();
            // Ids follow the order of result, not the order of Begin, and each band's Id is set to
            // match its key.
            int id = 0;
            foreach (var band in result)
            {
                band.Id = id;
                editBands.Add(id++, band);
            }
        }

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EditBandMetaBlock()
        {
            
        }

        #endregion
    }
}
