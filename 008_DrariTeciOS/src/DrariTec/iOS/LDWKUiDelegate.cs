/*
 * Subclasses the WebKit UI delegate and keeps the web view it was built for.
 */
using WebKit;

using UIKit;

using Foundation;

using DrariTec.Utilities;
using System.Runtime.CompilerServices;

namespace DrariTec.iOS
{
    public class LDWKUIDelegate : WKUIDelegate
    {
        /// <summary>
        /// Set only by the constructor.
        /// </summary>
        private WKWebView _webView;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LDWKUIDelegate(WKWebView webview)
        {
            _webView = webview;
        }
    }
}
