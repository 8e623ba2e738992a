// Stand-in for Syncfusion.ListView.XForms' SelectionMode, DragStartMode (Default: items drag at a touch; OnHold: after
// a hold), DragAction (the drag starts; the item is dropped) and SwipeDirection.
namespace Syncfusion.ListView.XForms
{
    public enum SelectionMode
    {
        None,
        Single,
        Multiple
    }

    public enum DragStartMode
    {
        Default,
        OnHold
    }

    public enum DragAction
    {
        StartDrag,
        Drop
    }

    public enum SwipeDirection
    {
        Left,
        Right
    }
}
