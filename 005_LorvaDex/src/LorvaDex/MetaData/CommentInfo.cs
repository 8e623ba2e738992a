/*
 * Describes one comment placed in a worksheet: its text, the row and column it sits at, the
 * worksheet name and a Unix timestamp in milliseconds. Each value is written through a set-only
 * property that stores it in its own field.
 */
using System.Runtime.CompilerServices;
using BrireTo.SDK.LorvaDex.Core;
using BrireTo.SDK.LorvaDex.Interface;

namespace BrireTo.SDK.LorvaDex.MetaData
{
    public class CommentInfo : ICommentInfo
    {
        private string _content;
        private int _row;
        private int _column;
        /// <summary>
        /// Milliseconds since the Unix epoch are kept as a long because an int would overflow after
        /// about 24 days.
        /// </summary>
        private long _timeStampMs;
        private string _worksheet;

        #region Accessors

        public string Content
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _content = value; }
        }

        public int Row
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _row = value; }
        }

        public int Column
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _column = value; }
        }

        public long UnixTimeStampMs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _timeStampMs = value; }
        }

        public string Worksheet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _worksheet = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CommentInfo()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CommentInfo(CommentInfo src)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CommentInfo(string content, int row, int column, long timeStampMs, string worksheet)
        {
        }

        #endregion
    }
}
