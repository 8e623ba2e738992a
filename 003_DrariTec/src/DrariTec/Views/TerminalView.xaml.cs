using Xamarin.Forms;

namespace DrariTec.Views
{
    /// <summary>
    /// The meter's terminal, and the changes to it not yet sent.
    /// </summary>
    public partial class TerminalView : ContentView
    {
        public TerminalView()
        {
            InitializeComponent();
        }

        /// <summary>Whether changes made here are not yet sent to the meter.</summary>
        public bool UnsavedChanges { get; set; }
    }
}
