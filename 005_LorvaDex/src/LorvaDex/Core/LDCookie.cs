using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace BrireTo.SDK.LorvaDex.Core
{
    /// <summary>
    /// Class for storing and retrieving Cookies
    /// </summary>
    public partial class LDCookie
    {
        /// <summary>
        /// Takes only the first name=value pair. Group 1 is the name and stops at the first '=';
        /// group 2 is the value and stops at the next ';' or the end of the string.
        /// </summary>
        static Regex _nameValue = new Regex(@"\s*(.*?)=(.*?)(?:;|$)", RegexOptions.Compiled | RegexOptions.IgnoreCase);
        /// <summary>
        /// Only plain digits match. A negative or fractional max-age fails here, so the expires
        /// attribute is checked instead.
        /// </summary>
        static Regex _maxAge = new Regex(@"max-age=(\d+)(?:;|$)", RegexOptions.Compiled | RegexOptions.IgnoreCase);
        /// <summary>
        /// Reads expires only as a whole number of seconds. A date string after 'expires=' does not
        /// match, and the expiry stays unset.
        /// </summary>
        static Regex _expires = new Regex(@"expires=(\d+)", RegexOptions.Compiled | RegexOptions.IgnoreCase);
        /// <summary>
        /// A ';' must follow HttpOnly directly, so the flag does not count as the last attribute
        /// without a trailing ';'.
        /// </summary>
        static Regex _httpOnly = new Regex(@"HttpOnly;", RegexOptions.Compiled | RegexOptions.IgnoreCase);

        DateTime _expiresAt;
        string _cookieName;
        string _cookieValue;
        bool _isHttpOnly;

        /// <summary>
        /// Parse the Cookie from a string
        /// </summary>
        /// <param name="cookie"></param>
        private LDCookie(string cookie)
        {
            // Parse the name before the '='
            Match match = _nameValue.Match(cookie);
            if (match.Success)
            {
                _cookieName = match.Groups[1].Value;
                _cookieValue = match.Groups[2].Value;
            }

            // Parse the max-age is relative to now
            match = _maxAge.Match(cookie);
            // When max-age is present, expires is ignored, even if the max-age number fails to
            // parse.
            if (match.Success)
            {
                ulong age = 0;
                if (ulong.TryParse(match.Groups[1].Value, out age))
                {
                    // A max-age beyond the DateTime range makes AddSeconds throw
                    // ArgumentOutOfRangeException.
                    _expiresAt = DateTime.UtcNow.AddSeconds(age);
                }
            }

            // If no max-age, then look for the absolute expires
            else
            {
                match = _expires.Match(cookie);
                if (match.Success)
                {
                    ulong age = 0;
                    if (ulong.TryParse(match.Groups[1].Value, out age))
                    {
                        // Seconds are counted from the start of 1970. The result has Kind
                        // Unspecified, but Expired compares it with UtcNow as UTC. For example,
                        // expires=3600 gives one hour into 1970.
                        _expiresAt = new DateTime(1970, 1, 1).AddSeconds(age);
                    }
                }
            }

            // HTTP only (not visible in browsers)
            _isHttpOnly = _httpOnly.Match(cookie).Success;
        }

        // Default empty cookie
        public LDCookie() { }

        /// <summary>
        /// Indicates whether this cookie is expired by comparing its expiry
        /// time to the current time.
        /// </summary>
        public bool Expired
        {
            // Without max-age or expires, _expiresAt stays DateTime.MinValue. The cookie then
            // reports expired until Expires is set.
            get { return _expiresAt < DateTime.UtcNow; }
        }

        /// <summary>
        /// When this cookie expires in which case it will be deleted from storage.
        /// </summary>
        public DateTime Expires
        {
            set { _expiresAt = value; }
        }

        /// <summary>
        /// The name of the cookie
        /// </summary>
        public string Name
        {
            get { return _cookieName; }
            set { _cookieName = value; }
        }

        /// <summary>
        /// The cookie string value
        /// </summary>
        public string Value
        {
            get { return _cookieValue; }
            set { _cookieValue = value; }
        }

        /// <summary>
        /// Restricts cookie to HTTP only not directly accessed through browser
        /// </summary>
        public bool HttpOnly
        {
            set { _isHttpOnly = value; }
        }
    }
}
