using System;
using Xamarin.Forms;

namespace DrariTec.Views
{
    /// <summary>
    /// The buttons of a dialog: one orders what the dialog is for, the other cancels it; each calls the handler its page gave.
    /// </summary>
    public partial class OrderCancelView : ContentView
    {
        public OrderCancelView()
        {
            InitializeComponent();
        }

        /// <summary>What the page does when ordered.</summary>
        public EventHandler OrderReq { get; set; }

        /// <summary>What the page does when cancelled.</summary>
        public EventHandler CancelReq { get; set; }

        void Order_Clicked(object sender, EventArgs e)
        {
            OrderReq?.Invoke(this, e);
        }

        void Cancel_Clicked(object sender, EventArgs e)
        {
            CancelReq?.Invoke(this, e);
        }
    }
}
