// Stands in for the event arguments and enums of Syncfusion SfListView.
using System;
using System.Collections.Generic;
using Syncfusion.DataSource.Extensions;

namespace Syncfusion.ListView.XForms
{
    public enum SelectionMode { None, Single, SingleDeselect, Multiple }

    public enum ItemType { Record, GroupHeader, Header, Footer, LoadMore }

    public enum SwipeDirection { Left, Right }

    public enum AutoFitMode { None, Height, DynamicHeight }

    public enum DragStartMode { None, OnHold, OnDragIndicator }

    public enum Orientation { Vertical, Horizontal }

    public class ItemTappedEventArgs : EventArgs
    {
        public ItemTappedEventArgs(object itemData, ItemType itemType)
        {
            ItemData = itemData;
            ItemType = itemType;
        }

        public object ItemData { get; }
        public ItemType ItemType { get; }
    }

    public class ItemHoldingEventArgs : ItemTappedEventArgs
    {
        public ItemHoldingEventArgs(object itemData, ItemType itemType) : base(itemData, itemType)
        {
        }
    }

    public class SwipingEventArgs : EventArgs
    {
        public object ItemData { get; set; }
        public int ItemIndex { get; set; }
        public SwipeDirection SwipeDirection { get; set; }
        public double SwipeOffSet { get; set; }
        public bool Handled { get; set; }
    }

    public class SwipeEndedEventArgs : EventArgs
    {
        public object ItemData { get; set; }
        public int ItemIndex { get; set; }
        public SwipeDirection SwipeDirection { get; set; }
        public double SwipeOffset { get; set; }
    }

    public class ItemSelectionChangedEventArgs : EventArgs
    {
        public ItemSelectionChangedEventArgs(IList<object> addedItems, IList<object> removedItems)
        {
            AddedItems = addedItems;
            RemovedItems = removedItems;
        }

        public IList<object> AddedItems { get; }
        public IList<object> RemovedItems { get; }
    }

    public class ListViewLoadedEventArgs : EventArgs
    {
    }

    public class GroupExpandCollapseChangedEventArgs : EventArgs
    {
        public GroupExpandCollapseChangedEventArgs(List<GroupResult> groups) => Groups = groups;

        public List<GroupResult> Groups { get; }
    }
}

namespace Syncfusion.SfListView.XForms
{
    // Named in the app's using directives only.
    internal static class NamespaceMarker
    {
    }
}

namespace Syncfusion.XForms.ListView
{
    // Named in the app's using directives only.
    internal static class NamespaceMarker
    {
    }
}

namespace Syncfusion.ListView.XForms.Control.Helpers
{
    // Named in the app's using directives only.
    internal static class NamespaceMarker
    {
    }
}
