// Stand-in for Xamarin.Forms.Keyboard: the on-screen keyboard an Entry asks for (there is no screen keyboard here).
namespace Xamarin.Forms
{
    public class Keyboard
    {
        public static readonly Keyboard Default = new Keyboard(nameof(Default));
        public static readonly Keyboard Chat = new Keyboard(nameof(Chat));
        public static readonly Keyboard Email = new Keyboard(nameof(Email));
        public static readonly Keyboard Numeric = new Keyboard(nameof(Numeric));
        public static readonly Keyboard Plain = new Keyboard(nameof(Plain));
        public static readonly Keyboard Telephone = new Keyboard(nameof(Telephone));
        public static readonly Keyboard Text = new Keyboard(nameof(Text));
        public static readonly Keyboard Url = new Keyboard(nameof(Url));

        readonly string _name;

        Keyboard(string name)
        {
            _name = name;
        }

        public override string ToString() => _name;
    }
}
