// Stand-in for Xamarin.iOS WebKit: the web view, its configuration, user scripts, script message and URL scheme handlers,
// and its navigation and UI delegates. There is no web engine here: pages, scripts and handlers handed to a web view are
// kept by no one, nothing loads or runs, and the engine never makes a navigation, a script message or a scheme task.
using System;
using CoreGraphics;
using Foundation;
using UIKit;

namespace WebKit
{
    public delegate void WKJavascriptEvaluationResult(NSObject result, NSError error);

    public enum WKUserScriptInjectionTime
    {
        AtDocumentStart,
        AtDocumentEnd
    }

    public class WKUserScript : NSObject
    {
        public WKUserScript(NSString source, WKUserScriptInjectionTime injectionTime, bool isForMainFrameOnly)
        {
        }
    }

    public class WKScriptMessage : NSObject
    {
        public NSObject Body { get; }
    }

    public interface IWKScriptMessageHandler
    {
        void DidReceiveScriptMessage(WKUserContentController userContentController, WKScriptMessage message);
    }

    public interface IWKUrlSchemeTask
    {
        NSUrlRequest Request { get; }

        void DidReceiveResponse(NSUrlResponse response);

        void DidReceiveData(NSData data);

        void DidFinish();
    }

    public interface IWKUrlSchemeHandler
    {
        void StartUrlSchemeTask(WKWebView webView, IWKUrlSchemeTask urlSchemeTask);

        void StopUrlSchemeTask(WKWebView webView, IWKUrlSchemeTask urlSchemeTask);
    }

    public class WKUserContentController : NSObject
    {
        public void AddUserScript(WKUserScript userScript)
        {
        }

        public void AddScriptMessageHandler(IWKScriptMessageHandler scriptMessageHandler, string name)
        {
        }
    }

    public class WKWebViewConfiguration : NSObject
    {
        public bool AllowsInlineMediaPlayback { get; set; }

        public WKUserContentController UserContentController { get; set; }

        public void SetUrlSchemeHandler(IWKUrlSchemeHandler urlSchemeHandler, string urlScheme)
        {
        }
    }

    public class WKNavigation : NSObject
    {
    }

    public class WKNavigationDelegate : NSObject
    {
        public virtual void DidFinishNavigation(WKWebView webView, WKNavigation navigation)
        {
        }

        public virtual void DidReceiveAuthenticationChallenge(WKWebView webView, NSUrlAuthenticationChallenge challenge, Action<NSUrlSessionAuthChallengeDisposition, NSUrlCredential> completionHandler)
        {
        }
    }

    public class WKUIDelegate : NSObject
    {
    }

    public class WKWebView : UIView
    {
        public WKWebView(CGRect frame, WKWebViewConfiguration configuration)
        {
            Frame = frame;
        }

        public WKNavigationDelegate NavigationDelegate { get; set; }

        public WKUIDelegate UIDelegate { get; set; }

        public UIScrollView ScrollView { get; } = new UIScrollView();

        public void LoadHtmlString(string htmlString, NSUrl baseUrl)
        {
        }

        public void LoadRequest(NSUrlRequest request)
        {
        }

        public void EvaluateJavaScript(string javascript, WKJavascriptEvaluationResult completionHandler)
        {
        }
    }
}
