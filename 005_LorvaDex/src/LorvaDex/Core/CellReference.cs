/*
 * Holds one spreadsheet cell address as a row plus the column in two forms, letters and a
 * zero-based number. Each constructor takes one column form and derives the other through the
 * string extensions, so the two forms agree after construction.
 */
using BrireTo.SDK.LorvaDex.Extension;

namespace BrireTo.SDK.LorvaDex.Core
{
    public class CellReference
    {
        private string _alphaColumn;
        private int _numColumn;
        private int _numRow;

        public CellReference(string col, int row)
        {
            _alphaColumn = col;
            _numColumn = _alphaColumn.AlphaColumnToInt32();
            _numRow = row;
        }

        public CellReference(int col, int row)
        {
            _numColumn = col;
            _alphaColumn = _numColumn.ToAlphaColumn();
            _numRow = row;
        }

        public string AlphaColumn
        {
            // Each setter changes only its own field, so setting one column form leaves the other
            // form unchanged.
            set => _alphaColumn = value;
        }

        public int NumColumn
        {
            set => _numColumn = value;
        }

        public int NumRow
        {
            set => _numRow = value;
        }
    }
}
