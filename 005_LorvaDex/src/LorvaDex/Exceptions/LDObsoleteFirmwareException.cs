/*
 * A plain Exception subtype that adds no members and offers the four usual constructors; the
 * protected one rebuilds an instance from SerializationInfo during serialization.
 */
using System;
using System.Runtime.Serialization;

namespace BrireTo.SDK.LorvaDex.Exceptions
{
    [Serializable]
    public class LDObsoleteFirmwareException : Exception
    {
        public LDObsoleteFirmwareException()
        {
        }

        public LDObsoleteFirmwareException(string message) : base(message)
        {
        }

        public LDObsoleteFirmwareException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected LDObsoleteFirmwareException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
