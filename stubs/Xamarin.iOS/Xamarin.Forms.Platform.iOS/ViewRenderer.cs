// Stand-in for Xamarin.Forms.Platform.iOS.ViewRenderer and ElementChangedEventArgs: the native view that shows a Forms
// view, holding the Forms element and the native control it is shown with. Nothing renders here, so the platform never
// makes a renderer; SetElement hands it its element, as the platform does when the view is shown.
using System;
using UIKit;

namespace Xamarin.Forms.Platform.iOS
{
    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }

        public TElement NewElement { get; }
    }

    public class ViewRenderer<TView, TNativeView> : UIView where TView : View where TNativeView : UIView
    {
        public TView Element { get; private set; }

        public TNativeView Control { get; private set; }

        public void SetElement(TView element)
        {
            var old = Element;
            Element = element;
            OnElementChanged(new ElementChangedEventArgs<TView>(old, element));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TView> e)
        {
        }

        protected void SetNativeControl(TNativeView uiview)
        {
            Control = uiview;
        }
    }
}
