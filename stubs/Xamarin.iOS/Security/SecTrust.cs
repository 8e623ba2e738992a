// Stand-in for Xamarin.iOS Security.SecTrust, SecCertificate and SecTrustResult: a server's certificate chain,
// evaluated against the anchors it is given (no system roots here).
using System.Linq;
using System.Security.Cryptography.X509Certificates;

namespace Security
{
    public class SecCertificate
    {
        public SecCertificate(X509Certificate2 certificate)
        {
            Certificate = certificate;
        }

        internal X509Certificate2 Certificate { get; }
    }

    public enum SecTrustResult
    {
        Invalid,
        Proceed,
        Confirm,
        Deny,
        Unspecified,
        RecoverableTrustFailure,
        FatalTrustFailure,
        ResultOtherError
    }

    public class SecTrust
    {
        readonly X509Certificate2 server;
        SecCertificate[] anchors = new SecCertificate[0];

        public SecTrust(X509Certificate2 server)
        {
            this.server = server;
        }

        public void SetAnchorCertificates(SecCertificate[] certificates)
        {
            anchors = certificates;
        }

        // Unspecified (trusted) when the server's certificate chains to one of the anchors.
        public SecTrustResult Evaluate()
        {
            using (var chain = new X509Chain())
            {
                chain.ChainPolicy.TrustMode = X509ChainTrustMode.CustomRootTrust;
                chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
                chain.ChainPolicy.CustomTrustStore.AddRange(anchors.Select(a => a.Certificate).ToArray());
                return chain.Build(server) ? SecTrustResult.Unspecified : SecTrustResult.RecoverableTrustFailure;
            }
        }
    }
}
