using System;
using Xamarin.Forms;

namespace DrariTec.Views
{
    /// <summary>
    /// An entry of a value typed by the user; it tells when the value changes.
    /// </summary>
    public partial class ValueEntryView : ContentView
    {
        public ValueEntryView()
        {
            InitializeComponent();
        }

        /// <summary>The value changed.</summary>
        public event EventHandler Changed;

        /// <summary>The value typed.</summary>
        public string Value => entry.Text;

        void Entry_TextChanged(object sender, TextChangedEventArgs e)
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
