namespace DrariTec.Utilities
{
    using BrireTo.SDK.LorvaDex.Utilities;
    using System;
    using Xamarin.Forms;

    public partial class HybridWebView
    {
        private MobileBridge _bridge;

        /// <summary>
        /// The bridge that hands the objects injected to the page's script
        /// </summary>
        private JavascriptBridgeBase Bridge => _bridge ?? (_bridge = new MobileBridge(this));

        /// <summary>
        /// The domain of the pages shown
        /// </summary>
        public string Domain { get; set; }

        /// <summary>
        /// The address of the page shown
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// Shows the page at the address
        /// </summary>
        public void NavigateTo(string url)
        {
            Url = url;
        }

        /// <summary>
        /// The HTML of the page shown, when it is given as HTML
        /// </summary>
        public string Html { get; set; }

        /// <summary>
        /// The source of the page shown
        /// </summary>
        public WebViewSource Source { get; set; }

        /// <summary>
        /// Raised when the device turns (true for landscape): the platform's web view redraws the page
        /// </summary>
        public event Action<bool> OnOrientationChanged;

        /// <summary>
        /// Hands what the page dispatched to the callback registered with RegisterAction
        /// </summary>
        public void FireEvent(string name, string data)
        {
            this.action.Invoke(data);
        }
    }
}
