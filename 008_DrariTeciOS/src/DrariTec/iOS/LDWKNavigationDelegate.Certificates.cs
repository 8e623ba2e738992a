using DrariTec.Utilities;
using System.Runtime.CompilerServices;

namespace DrariTec.iOS
{
    public partial class LDWKNavigationDelegate
    {
        //the certificates the app trusts, as stored on the phone
        [MethodImpl(MethodImplOptions.NoInlining)]
        private TrustedCerts TrustedCertValidation()
        {
            return new TrustedCerts();
        }
    }
}
