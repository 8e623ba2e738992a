/*
 * Wraps an LDError in an exception; the message comes from the error, from a numeric id through
 * LDErrorId, or from the caller.
 */
using System;
using BrireTo.SDK.LorvaDex.Core;

namespace BrireTo.SDK.LorvaDex.Exceptions
{
    public class LDException : Exception
    {
        public LDError Error {get; private set;}

        public LDException(LDError error)
            :base(error.ToErrorMessage())
        {
            Error = error;
        }

        public LDException(int errNum)
            :base(LDErrorId.ToErrorMessage(errNum))
        {
             // The numeric forms look up the LDError by the message text that the number maps to,
             // not by the number itself.
             Error = LDError.Get(LDErrorId.ToErrorMessage(errNum));
        }

        public LDException(LDError error, string message)
            :base(message)
        {
            Error = error;
        }

        /// <summary>
        /// When message is null, the base Exception supplies its default message.
        /// </summary>
        public LDException(int error, string message)
            :base(message)
        {
            Error = LDError.Get(LDErrorId.ToErrorMessage(error));
        }
    }
}
