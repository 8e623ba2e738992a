/*
 * Renders a HybridWebView as a WKWebView and passes messages between the page and shared code in
 * both directions. When the element changes, event handlers move from the old element to the new
 * one. The native view is built once, with a custom-scheme handler, navigation and UI delegates,
 * and a script message channel. Messages the page posts come back as an EventDispatcher event,
 * script sent by shared code runs through EvaluateJavascript, and an orientation change reloads
 * the current HTML.
 */
using System;
using DrariTec.Utilities;
using UIKit;
using Xamarin.Forms.Platform.iOS;
using WebKit;
using Foundation;
using System.Runtime.CompilerServices;
using System.Linq;
using Newtonsoft.Json;

namespace DrariTec.iOS
{
    public class HybridWebViewRenderer : ViewRenderer<HybridWebView, WKWebView>, IWKScriptMessageHandler
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnElementChanged(ElementChangedEventArgs<HybridWebView> e)
        {
            base.OnElementChanged(e);

            // Detaching from the old element stops its events from reaching this renderer after
            // the element is replaced.
            if (e.OldElement != null)
            {
                e.OldElement.OnOrientationChanged -= ReRenderIosWebview;
                e.OldElement.EvaluateJavascript -= EvaluateJavascript;
            }

            if (e.NewElement != null)
            {
                e.NewElement.OnOrientationChanged += ReRenderIosWebview;
                e.NewElement.EvaluateJavascript += EvaluateJavascript;
            }

            // The native view is built only on the first change; later element changes reuse the
            // same web view.
            if (Control == null)
            {               
                var config = new WebKit.WKWebViewConfiguration();
                config.AllowsInlineMediaPlayback = true;

                config.UserContentController = new WKUserContentController();

                //fix for iphone 8 random blank webview
                using (var jScript = new WKUserScript((NSString)"document.body.style.cursor='hand';", WKUserScriptInjectionTime.AtDocumentEnd, true))
                {
                    config.UserContentController.AddUserScript(jScript);
                }                

                // Registered before the WKWebView is created, because the web view takes its
                // configuration at creation and later changes to config would not reach it.
                config.SetUrlSchemeHandler(new LDCustomSchemeHandler(), $"{Constants.CustomScheme}");
                var webView = new WKWebView(Frame, config);                

                webView.NavigationDelegate = new LDWKNavigationDelegate();

                webView.ClipsToBounds = false;
                webView.ScrollView.ClipsToBounds = false;

                webView.UIDelegate = new LDWKUIDelegate(webView);

                SetNativeControl(webView);

                //javascript event
                var userController = config.UserContentController;
                // Page script reaches DidReceiveScriptMessage by posting to
                // window.webkit.messageHandlers.eventDispatcher, so the name must match.
                userController.AddScriptMessageHandler(this, "eventDispatcher");

                //this ensures iOS webview will be updated when the raw html is updated and navigated to
                //the webview is created once and will not be recreated if the HTML is changed
                if (e.NewElement.Url != null && e.NewElement.Html != null)
                {
                    Control.LoadHtmlString(e.NewElement.Html, null);
                }
                else if (e.NewElement.Url != null)
                {
                    Control.LoadRequest(new NSUrlRequest(new NSUrl(e.NewElement.Url)));
                }
                else //default to the home page
                {
                    (Element as HybridWebView).Url = "ldatlas://portal.example/Home";
                    Control.LoadRequest(new NSUrlRequest(new NSUrl("https://portal.example/mobile")));
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ReRenderIosWebview(bool isLandscape)
        {
            //rerender Control to redraw the right to left menu
            //NOTE: this is an expensive operation because it includes a refresh of the page state 
            if (Control != null)
            {
                var source = Element.Source as Xamarin.Forms.HtmlWebViewSource;
                try
                {
                    (Element as HybridWebView).Url = source.Html.Substring(source.Html.IndexOf("ldatlas://"),
                           source.Html.IndexOf("</script>") - source.Html.IndexOf("ldatlas://"));
                }
                catch(Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine($"{ex}");
                }

                if (source != null)
                    Control.LoadHtmlString(source.Html, null);

            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DidReceiveScriptMessage(WKUserContentController userContentController, WKScriptMessage message)
        {
            System.Diagnostics.Debug.WriteLine("Received event dispatched from webview: " + message?.Body);

            if (userContentController != null && message != null)
            {
                 (Element as HybridWebView).FireEvent("EventDispatcher", message?.Body.ToString());
            }
        }

        // Web->Backend->Web
        // Then back to the web through this method
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EvaluateJavascript(object sender, string script)
        {
            // The result and error are ignored, and nothing runs until the native view exists.
            Control?.EvaluateJavaScript(script, (NSObject e, NSError __) => { });
        }
    }
}
