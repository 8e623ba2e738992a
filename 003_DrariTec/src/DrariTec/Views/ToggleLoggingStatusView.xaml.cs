using Xamarin.Forms;

namespace DrariTec.Views
{
    /// <summary>
    /// Whether the meter logs, and the changes to it not yet sent.
    /// </summary>
    public partial class ToggleLoggingStatusView : ContentView
    {
        public ToggleLoggingStatusView()
        {
            InitializeComponent();
        }

        /// <summary>Whether changes made here are not yet sent to the meter.</summary>
        public bool UnsavedChanges { get; set; }
    }
}
