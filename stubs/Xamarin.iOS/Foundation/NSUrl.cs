// Stand-in for Xamarin.iOS Foundation's URL loading types: a URL, a request for it, a response to it, and the parts of an
// authentication challenge (made by the web engine, which does not run here) with the credential answering it.
using System;
using Security;

namespace Foundation
{
    public class NSUrl : NSObject
    {
        readonly string url;

        public NSUrl(string urlString)
        {
            url = urlString;
        }

        public static NSUrl FromString(string s)
        {
            return s == null ? null : new NSUrl(s);
        }

        public override string ToString()
        {
            return url;
        }
    }

    public class NSUrlRequest : NSObject
    {
        public NSUrlRequest(NSUrl url)
        {
            Url = url;
        }

        public NSUrl Url { get; }
    }

    public class NSUrlResponse : NSObject
    {
        public NSUrlResponse(NSUrl url, string mimetype, nint expectedContentLength, string textEncodingName)
        {
            Url = url;
            ExpectedContentLength = expectedContentLength;
        }

        public NSUrl Url { get; }

        public long ExpectedContentLength { get; }
    }

    public class NSUrlProtectionSpace : NSObject
    {
        public static readonly string AuthenticationMethodServerTrust = "NSURLAuthenticationMethodServerTrust";

        public string AuthenticationMethod { get; }

        public SecTrust ServerSecTrust { get; }
    }

    public class NSUrlAuthenticationChallenge : NSObject
    {
        public NSUrlProtectionSpace ProtectionSpace { get; }
    }

    public enum NSUrlSessionAuthChallengeDisposition
    {
        UseCredential = 0,
        PerformDefaultHandling = 1
    }

    public enum NSUrlCredentialPersistence
    {
        ForSession = 1
    }

    public class NSUrlCredential : NSObject
    {
        public NSUrlCredential(SecIdentity identity, NSObject[] certificates, NSUrlCredentialPersistence persistence)
        {
        }

        public static NSUrlCredential FromTrust(SecTrust trust)
        {
            return new NSUrlCredential(null, null, NSUrlCredentialPersistence.ForSession);
        }
    }
}
