// Stand-in for Xamarin.iOS CoreGraphics.CGRect: a rectangle on the screen. There is no screen here, so the views'
// rectangles stay empty.
namespace CoreGraphics
{
    public struct CGRect
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
    }
}
