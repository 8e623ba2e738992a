// Stand-in for Syncfusion.ListView.XForms' event arguments: ItemTappedEventArgs, SwipeStartedEventArgs,
// SwipeEndedEventArgs (its direction also as SwipeDirection, as the app reads it) and ItemDraggingEventArgs (the item's
// index before the drag and where it is dropped).
using System;

namespace Syncfusion.ListView.XForms
{
    public class ItemTappedEventArgs : EventArgs
    {
        public ItemTappedEventArgs(object itemData)
        {
            ItemData = itemData;
        }

        public object ItemData { get; }
    }

    public class SwipeStartedEventArgs : EventArgs
    {
        public SwipeStartedEventArgs(object itemData, int itemIndex)
        {
            ItemData = itemData;
            ItemIndex = itemIndex;
        }

        public object ItemData { get; }

        public int ItemIndex { get; }
    }

    public class SwipeEndedEventArgs : EventArgs
    {
        public SwipeEndedEventArgs(object itemData, int itemIndex, SwipeDirection direction, double swipeOffset)
        {
            ItemData = itemData;
            ItemIndex = itemIndex;
            Direction = direction;
            SwipeOffset = swipeOffset;
        }

        public object ItemData { get; }

        public int ItemIndex { get; }

        public SwipeDirection Direction { get; }

        public SwipeDirection SwipeDirection => Direction;

        public double SwipeOffset { get; }
    }

    public class ItemDraggingEventArgs : EventArgs
    {
        public ItemDraggingEventArgs(object itemData, DragAction action, int newIndex = -1)
        {
            ItemData = itemData;
            Action = action;
            NewIndex = newIndex;
        }

        public int NewIndex { get; }

        public object ItemData { get; }

        public DragAction Action { get; }
    }
}
