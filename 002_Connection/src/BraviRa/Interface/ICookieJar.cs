/*
 * Stores and deletes cookies per host-and-port string. SetCookie builds a cookie from parts, with
 * max age 0, an empty domain and both flags off unless they are given.
 */
namespace BrireTo.SDK.BraviRa.Interface
{
    using BrireTo.SDK.LorvaDex.Core;

    public interface ICookieJar
    {
        void SetSessionCookie(string hostAndPort, LDCookie cookie);
        void SetCookie(string hostAndPort, string name, string value, int maxAge = 0, string domain = "", bool httpOnly = false, bool secure = false);
        void DeleteSessionCookie(string hostAndPort);
    }
}
