using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace BrireTo.SDK.LDTracing
{
    /// <summary>
    /// Traces entering and leaving methods to the debug output.
    /// </summary>
    public static class Trace
    {
        public static bool Enabled { get; set; }

        public static void Entered([CallerMemberName] string member = "", [CallerFilePath] string file = "")
        {
            if (Enabled)
                Debug.WriteLine($"-> {System.IO.Path.GetFileNameWithoutExtension(file)}.{member}");
        }

        public static void Exited([CallerMemberName] string member = "", [CallerFilePath] string file = "")
        {
            if (Enabled)
                Debug.WriteLine($"<- {System.IO.Path.GetFileNameWithoutExtension(file)}.{member}");
        }

        public static void WriteLine(string message)
        {
            Debug.WriteLine(message);
        }
    }
}
