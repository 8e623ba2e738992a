using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>Error messages of LDError codes, and the code of a message.</summary>
    public static class LDErrorExtensions
    {
        extension(LDError error)
        {
            /// <summary>The code's name in words, with its number.</summary>
            public string ToErrorMessage() =>
                Enum.IsDefined(typeof(LDError), error)
                    ? $"{Regex.Replace(error.ToString(), "(?<=[a-z0-9])(?=[A-Z])", " ")} ({(int)error})"
                    : $"Unknown error ({(int)error})";

            /// <summary>The code whose message this is.</summary>
            public static LDError Get(string message) =>
                Enum.GetValues(typeof(LDError)).Cast<LDError>().FirstOrDefault(e => e.ToErrorMessage() == message);
        }
    }

    /// <summary>Messages of numeric error codes.</summary>
    public static class LDErrorId
    {
        public static string ToErrorMessage(int errNum) => ((LDError)errNum).ToErrorMessage();
    }
}
