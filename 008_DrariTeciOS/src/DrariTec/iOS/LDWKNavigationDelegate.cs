/*
 * Decides server-trust challenges for the web view. When TrustedCertValidation returns a
 * certificate, it is decoded from Base64 and imported as an identity with a password. Its
 * certificate becomes the trust anchor for evaluation, and a passing result is answered with a
 * credential built from that trust. Otherwise the user sees an alert whose Cancel button lets the
 * system apply default handling, and challenges of other kinds get default handling at once.
 */
using System;
using System.Threading.Tasks;

using WebKit;

using UIKit;

using Foundation;

using Security;

using DrariTec.Utilities;
using System.Runtime.CompilerServices;

namespace DrariTec.iOS
{
    public partial class LDWKNavigationDelegate : WKNavigationDelegate
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DidFinishNavigation(WKWebView webView, WKNavigation navigation)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DidReceiveAuthenticationChallenge(WKWebView webView, NSUrlAuthenticationChallenge challenge, Action<NSUrlSessionAuthChallengeDisposition, NSUrlCredential> completionHandler)
        {
            if(challenge.ProtectionSpace.AuthenticationMethod == NSUrlProtectionSpace.AuthenticationMethodServerTrust)
            {
                var certs = TrustedCertValidation();

                if(certs.SelfSignedCert != null)
                {
                    var encoded = Convert.FromBase64String(certs.SelfSignedCert);
                    // Import reads the decoded bytes as PKCS#12 data protected by the resource
                    // password.
                    var identity = SecIdentity.Import(encoded, Strings.VMSResources.CertPassword);

                    if (identity != null)
                    {
                        var trust = challenge.ProtectionSpace.ServerSecTrust;
                        // Setting anchors makes the evaluation trust only the certificates given
                        // here, not the system's built-in roots.
                        trust.SetAnchorCertificates(new SecCertificate[] { identity.Certificate });
                        var result = trust.Evaluate();

                        // Unspecified means the chain is valid with no user setting, and Proceed
                        // means the user chose to trust it. Any other result falls through to the
                        // alert.
                        if (result == SecTrustResult.Unspecified || result == SecTrustResult.Proceed)
                        {
                            var cred = NSUrlCredential.FromTrust(trust);
                            completionHandler(NSUrlSessionAuthChallengeDisposition.UseCredential, cred);
                   
                            return;
                        }
                    }
                }

                // The work moves to a pool thread for the delay, then back to the main thread,
                // where UIKit calls must run.
                Task.Run(async () => {

                    await Task.Delay(100); //fixes dialog with no text on a blank screen

                    BeginInvokeOnMainThread(() =>
                    {
                        var alert = UIAlertController.Create(Strings.VMSResources.ServerTrustError, Strings.VMSResources.ServerTrustErrorMessage, UIAlertControllerStyle.Alert);

                        Action<UIAlertAction> handler = (UIAlertAction action) =>
                        {
                            completionHandler(NSUrlSessionAuthChallengeDisposition.PerformDefaultHandling, null);
                        };

                        alert.AddAction(UIAlertAction.Create(Strings.VMSResources.Cancel, UIAlertActionStyle.Cancel, handler));

                        //find the current controller
                        var currController = UIApplication.SharedApplication.KeyWindow?.RootViewController;
                        while (currController?.PresentedViewController != null)
                        {
                            currController = currController.PresentedViewController;
                        }

                        try
                        {
                            currController?.PresentViewController(alert, true, null);
                        }
                        catch(Exception ex)
                        {
                            System.Diagnostics.Debug.WriteLine($"{ex}");
                        }
                    });
                });
            }
            else
            {
                completionHandler(NSUrlSessionAuthChallengeDisposition.PerformDefaultHandling, null);
            }
        }
    }
}
