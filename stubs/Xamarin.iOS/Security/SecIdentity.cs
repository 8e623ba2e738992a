// Stand-in for Xamarin.iOS Security.SecIdentity: a certificate with its private key, imported from PKCS #12 data.
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Security
{
    public class SecIdentity
    {
        readonly X509Certificate2 certificate;

        SecIdentity(X509Certificate2 certificate)
        {
            this.certificate = certificate;
        }

        public SecCertificate Certificate => new SecCertificate(certificate);

        // The identity in the data, or null when the data (with that password) holds none.
        public static SecIdentity Import(byte[] data, string password)
        {
            try
            {
                var certificate = X509CertificateLoader.LoadPkcs12(data, password);
                return certificate.HasPrivateKey ? new SecIdentity(certificate) : null;
            }
            catch (CryptographicException)
            {
                return null;
            }
        }
    }
}
