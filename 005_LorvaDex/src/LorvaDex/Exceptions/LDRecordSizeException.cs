/*
 * An Exception subtype with no members of its own: it has the standard constructors and a
 * serialization constructor to match the Serializable attribute.
 */
using System;
using System.Runtime.Serialization;

namespace BrireTo.SDK.LorvaDex.Exceptions
{
    [Serializable]
    public class LDRecordSizeException : Exception
    {
        public LDRecordSizeException()
        {
        }

        public LDRecordSizeException(string message) : base(message)
        {
        }

        public LDRecordSizeException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected LDRecordSizeException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
