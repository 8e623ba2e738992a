/*
 * An Exception subtype that adds only a message constructor.
 */
using System;

namespace BrireTo.SDK.LorvaDex.Exceptions
{
    public class ParseException:Exception
    {
        public ParseException(string message) : base(message)
        {
        }
    }
}
