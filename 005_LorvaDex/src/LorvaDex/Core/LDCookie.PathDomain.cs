namespace BrireTo.SDK.LorvaDex.Core
{
    public partial class LDCookie
    {
        string _path;
        string _domain;

        public LDCookie(string name, string value, string path, string domain)
        {
            _cookieName = name;
            _cookieValue = value;
            _path = path;
            _domain = domain;
        }

        /// <summary>
        /// The path the cookie is sent for
        /// </summary>
        public string Path => _path;
    }
}
