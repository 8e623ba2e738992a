/*
 * A Xamarin Forms button with white text on black, a one-unit silver border and five units of
 * margin on the left and right.
 */
namespace DrariTec.Utilities
{
    using Xamarin.Forms;

    public class CustomButton : Button
    {
        public CustomButton()
        {
            this.Margin = new Thickness(5, 0);
            this.TextColor = Color.White;
            this.BorderWidth = 1;
            this.BorderColor = Color.Silver;
            this.BackgroundColor = Color.Black;
        }

    }

}
