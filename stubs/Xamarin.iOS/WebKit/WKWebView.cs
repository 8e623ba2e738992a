// Stand-in for Xamarin.iOS WebKit: the web view, its configuration, user scripts, script message and URL scheme handlers,
// and its navigation and UI delegates. There is no web engine here: nothing is drawn and no script runs. A request for a
// URL whose scheme has a handler is handed to it as a scheme task (kept in SchemeTasks, with what the handler answered),
// then the navigation delegate is told the navigation finished; the scripts the app evaluates are kept in
// EvaluatedScripts; SendScriptMessage stands for the page's script posting a message to a script message handler.
using System;
using System.Collections.Generic;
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
        public WKScriptMessage(NSObject body)
        {
            Body = body;
        }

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

        void DidFailWithError(NSError error);
    }

    public interface IWKUrlSchemeHandler
    {
        void StartUrlSchemeTask(WKWebView webView, IWKUrlSchemeTask urlSchemeTask);

        void StopUrlSchemeTask(WKWebView webView, IWKUrlSchemeTask urlSchemeTask);
    }

    public class WKUserContentController : NSObject
    {
        readonly Dictionary<string, IWKScriptMessageHandler> handlers = new Dictionary<string, IWKScriptMessageHandler>();

        public void AddUserScript(WKUserScript userScript)
        {
        }

        public void AddScriptMessageHandler(IWKScriptMessageHandler scriptMessageHandler, string name)
        {
            handlers[name] = scriptMessageHandler;
        }

        // The page's script posts the message (window.webkit.messageHandlers[name].postMessage(body)); false when no
        // handler has that name
        public bool SendScriptMessage(string name, string body)
        {
            if (!handlers.TryGetValue(name, out var handler))
                return false;
            handler.DidReceiveScriptMessage(this, new WKScriptMessage((NSString)body));
            return true;
        }
    }

    public class WKWebViewConfiguration : NSObject
    {
        internal readonly Dictionary<string, IWKUrlSchemeHandler> SchemeHandlers = new Dictionary<string, IWKUrlSchemeHandler>();

        public bool AllowsInlineMediaPlayback { get; set; }

        public WKUserContentController UserContentController { get; set; }

        public void SetUrlSchemeHandler(IWKUrlSchemeHandler urlSchemeHandler, string urlScheme)
        {
            SchemeHandlers[urlScheme] = urlSchemeHandler;
        }
    }

    // A request handed to a URL scheme handler, with what the handler answered
    public class WKUrlSchemeTask : NSObject, IWKUrlSchemeTask
    {
        readonly List<byte> data = new List<byte>();

        public WKUrlSchemeTask(NSUrlRequest request)
        {
            Request = request;
        }

        public NSUrlRequest Request { get; }

        public NSUrlResponse Response { get; private set; }

        public byte[] Data => data.ToArray();

        public bool IsFinished { get; private set; }

        public void DidReceiveResponse(NSUrlResponse response)
        {
            Response = response;
        }

        public void DidReceiveData(NSData data)
        {
            this.data.AddRange(data.ToArray());
        }

        public void DidFinish()
        {
            IsFinished = true;
        }

        public NSError Error { get; private set; }

        public void DidFailWithError(NSError error)
        {
            Error = error;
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
        readonly WKWebViewConfiguration configuration;
        readonly List<WKUrlSchemeTask> schemeTasks = new List<WKUrlSchemeTask>();
        readonly List<string> evaluatedScripts = new List<string>();

        public WKWebView(CGRect frame, WKWebViewConfiguration configuration)
        {
            Frame = frame;
            this.configuration = configuration;
        }

        public WKWebViewConfiguration Configuration => configuration;

        public IReadOnlyList<WKUrlSchemeTask> SchemeTasks
        {
            get
            {
                lock (schemeTasks)
                    return schemeTasks.ToArray();
            }
        }

        public IReadOnlyList<string> EvaluatedScripts
        {
            get
            {
                lock (evaluatedScripts)
                    return evaluatedScripts.ToArray();
            }
        }

        public WKNavigationDelegate NavigationDelegate { get; set; }

        public WKUIDelegate UIDelegate { get; set; }

        public UIScrollView ScrollView { get; } = new UIScrollView();

        public void LoadHtmlString(string htmlString, NSUrl baseUrl)
        {
        }

        public void LoadRequest(NSUrlRequest request)
        {
            var url = request.Url.ToString();
            var colon = url.IndexOf(':');
            if (colon < 0 || !configuration.SchemeHandlers.TryGetValue(url.Substring(0, colon), out var handler))
                return;
            var task = new WKUrlSchemeTask(request);
            lock (schemeTasks)
                schemeTasks.Add(task);
            handler.StartUrlSchemeTask(this, task);
            NavigationDelegate?.DidFinishNavigation(this, new WKNavigation());
        }

        public void EvaluateJavaScript(string javascript, WKJavascriptEvaluationResult completionHandler)
        {
            lock (evaluatedScripts)
                evaluatedScripts.Add(javascript);
            completionHandler?.Invoke(null, null);
        }
    }
}
