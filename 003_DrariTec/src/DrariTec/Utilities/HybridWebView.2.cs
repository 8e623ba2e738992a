namespace DrariTec.Utilities
{
    using BrireTo.SDK.LorvaDex.Utilities;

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
    }
}
