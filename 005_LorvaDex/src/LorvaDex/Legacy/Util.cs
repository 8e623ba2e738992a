using System;

namespace BrireTo.SDK.LorvaDex.Legacy
{
    public static class Util
    {
        /// <summary>Copies a value through its getter and setter, ignoring a value that cannot be read or stored.</summary>
        public static void Try<T>(Func<T> get, Action<T> set)
        {
            try
            {
                set(get());
            }
            catch (Exception)
            {
            }
        }
    }
}
