/*
 * Describes one edit band: a Begin to End range with an action and an offset, Prev fields for an
 * earlier action, range and offset, and a flag for the last band. Id, Action, Begin, End and
 * Offset can be read and written, while the Prev values and LastBand are set-only.
 * EditBandMetaBlock.CorrectEditBands reads Begin, End, Action and Offset and rewrites End and Id.
 */
using System;
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;

namespace BrireTo.SDK.LorvaDex.MetaData
{
    public class EditBandInfo : IEditBandInfo
    {
        private int _id;
        private EditBandAction _action = EditBandAction.UNKNOWN;
        private EditBandAction _prevAction = EditBandAction.UNKNOWN;
        /// <summary>
        /// Begin and End both start at 0, and CorrectEditBands treats them as inclusive, so a band
        /// with Begin 5 and End 9 covers positions 5 through 9.
        /// </summary>
        private int _begin = 0;
        private int _end = 0;
        private int _prevBegin = 0;
        private int _prevEnd = 0;
        private float _offset = 0;
        private float _prevOffset = 0;
        bool _lastBand = false;

        #region Accessors

        public int Id
        {
            get { return _id; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _id = value; }
        }

        public EditBandAction Action
        {
            get { return _action; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _action = value; }
        }

        public EditBandAction PrevAction
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _prevAction = value; }
        }

        public int Begin
        {
            get { return _begin; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _begin = value; }
        }

        public int End
        {
            get { return _end; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _end = value; }
        }

        public int PrevBegin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _prevBegin = value; }
        }

        public int PrevEnd
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _prevEnd = value; }
        }

        public float Offset
        {
            get { return _offset; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _offset = value; }
        }

        public float PrevOffset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _prevOffset = value; }
        }

        public bool LastBand
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _lastBand = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EditBandInfo()
        {
            
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EditBandInfo(EditBandInfo src)
        {
            
        }

        /// <summary>
        /// Sets the five values a band needs; the Prev fields and LastBand keep their defaults of
        /// UNKNOWN, 0 and false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EditBandInfo(int id, EditBandAction action, int begin, int end, float offset)
        {
            _id = id;
            _action = action;
            _begin = begin;
            _end = end;
            _offset = offset;
        }

        #endregion
    }
}
