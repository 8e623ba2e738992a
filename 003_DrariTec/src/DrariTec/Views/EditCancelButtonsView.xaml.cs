using Xamarin.Forms;

namespace DrariTec.Views
{
    /// <summary>
    /// The edit and cancel buttons of the meters' list.
    /// </summary>
    public partial class EditCancelButtonsView : ContentView
    {
        public EditCancelButtonsView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows what the edit button edits.
        /// </summary>
        public void UpdateEditLabel(string text)
        {
            editButton.Text = text;
        }
    }
}
