/*
 * A Xamarin Forms view for a web page, whose navigation and script running are carried out by a
 * platform renderer. Setting Uri navigates and setting DomainString sets Domain; neither can be
 * read back. Scripts reach the platform only through the JavascriptFunction setter, which raises
 * EvaluateJavascript, and MobileBridge sends its scripts down that same path. Render and Cleanup
 * broadcast a message through the MvvmLight Messenger with the token "HybridWebViewBridge".
 */
namespace DrariTec.Utilities
{
    using BrireTo.SDK.LorvaDex.Utilities;
    using System;
    using System.Threading.Tasks;

    using GalaSoft.MvvmLight.Messaging;

    using Xamarin.Forms;
    using ReactiveUI;

    public partial class HybridWebView : View
    {
        private Action<string> action;

        public string Uri
        {
            set
            {
                this.NavigateTo(value);
            }
        }
        public string DomainString
        {
            set
            {
                this.Domain = value;
            }
        }
        public void InjectObjectIntoJavascript(string name, object target)
        {
            this.Bridge.InjectObjectIntoJavascript(name, target, true);
        }

        public event EventHandler<string> EvaluateJavascript;

        /// <summary>
        /// Each set raises EvaluateJavascript with the script and stores nothing, so a script set
        /// while no handler is attached is not run.
        /// </summary>
        public string JavascriptFunction
        {
            set
            {
                EvaluateJavascript?.Invoke(this, value);
            }
        }

        public void RegisterAction(Action<string> callback)
        {
            this.action = callback;
        }

        // Must implement in Android and IOS in order to navigate from one hybrid page to another
        public void Render(bool isLandscape)
        {
            Messenger.Default.Send("Render", "HybridWebViewBridge");
        }

        public void Cleanup()
        {
            Messenger.Default.Send("Cleanup", "HybridWebViewBridge");
        }

        /// <summary>
        /// RegisterAction must be called first, because action starts out null.
        /// </summary>
        public void InvokeDirectAction()
        {
            this.action.Invoke("DIRECT-INVOKE");
        }

        private class MobileBridge : JavascriptBridgeBase
        {
            private readonly HybridWebView _parent;

            public MobileBridge(HybridWebView parent)
            {
                _parent = parent;
            }

            // The platform's web view runs the script it is handed through EvaluateJavascript
            protected override Task EvaluateScript(string script)
            {
                _parent.JavascriptFunction = script;
                // This completes as soon as the event is raised and does not wait for the script
                // to finish.
                return Task.CompletedTask;
            }
        }
    }
}
