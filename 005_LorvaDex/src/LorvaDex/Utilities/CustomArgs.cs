/*
 * Two stream subclasses: one rewrites text on its way out, the other raises events as a file is
 * written and ends, with IsClosed making sure close is reported once.
 */
using System;
using System.IO;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    public partial class LocalizingStreamWriter : StreamWriter
    {
        public override void Write(string value)
        {
            // Only text containing KeepTheseNumbers has its DecimalNumberString occurrences
            // replaced; other text passes through unchanged.
            if (value.Contains(KeepTheseNumbers))
            {
                value = value.Replace(DecimalNumberString, DecimalDigit);
            }
            base.Write(value);
        }

        public override void Flush()
        {
            base.Flush();
        }
    }

    public partial class NotifyingFileStream : FileStream
    {
        public event FileReadEventHandler NotifyRead;
        public event FileWriteEventHandler NotifyWrite;
        public event FileEventHandler NotifyClose;

        public bool IsClosed { get; private set; }

        public override void Write(byte[] array, int offset, int count)
        {
            base.Write(array, offset, count);
            // Raised only after the base write returns, so a throwing write reports nothing;
            // offset is the position in the buffer, not in the file.
            NotifyWrite?.Invoke(this, new FileWriteEventArgs(Name, offset, count));
        }

        public override void Close()
        {
            if (!IsClosed)
            {
                // Set before base.Close so a nested Close call returns early and NotifyClose fires
                // at most once.
                IsClosed = true;
                base.Close();
                NotifyClose?.Invoke(this, new FileEventArgs(Name));
            }
        }

        /// <summary>
        /// Reports close without closing the base stream; a later Close then does nothing.
        /// </summary>
        public void Failed()
        {
            if (!IsClosed)
            {
                IsClosed = true;
                NotifyClose?.Invoke(this, new FileEventArgs(Name));
            }
        }
    }

}
