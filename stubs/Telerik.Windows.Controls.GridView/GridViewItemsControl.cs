// Stand-in for the sorting events of the grid control assembly Telerik.Windows.Controls.GridView:
// only the members that src/ calls.
using System;
using System.ComponentModel;
using System.Windows;
using Telerik.Windows.Data;

namespace Telerik.Windows.Controls.GridView
{
    /// <summary>
    /// Owns the SortingRequested event that the grid raises on a header click.
    /// </summary>
    public static class GridViewItemsControl
    {
        public static readonly RoutedEvent SortingRequestedEvent = EventManager.RegisterRoutedEvent(
            "SortingRequested", RoutingStrategy.Bubble, typeof(EventHandler<SortingRequestedEventArgs>), typeof(GridViewItemsControl));

        /// <summary>
        /// Attaches a SortingRequested handler to an element.
        /// </summary>
        public static void AddSortingRequestedHandler(DependencyObject element, EventHandler<SortingRequestedEventArgs> handler)
        {
            ((UIElement)element).AddHandler(SortingRequestedEvent, handler);
        }
    }

    /// <summary>
    /// The request to sort by a column; a handler may change SortOrder, the column's next state,
    /// and set Handled so that the grid does not sort the rows itself.
    /// </summary>
    public class SortingRequestedEventArgs : RoutedEventArgs
    {
        public SortingRequestedEventArgs(GridViewColumn column)
            : base(GridViewItemsControl.SortingRequestedEvent)
        {
            this.FieldDescriptor = column;
            this.SortOrder = column.SortingState;
        }

        /// <summary>
        /// Gets the clicked column.
        /// </summary>
        public GridViewColumn FieldDescriptor { get; private set; }

        /// <summary>
        /// Gets or sets the column's sort state, as it was before the click until a handler sets it.
        /// </summary>
        public SortingState SortOrder { get; set; }

        protected override void InvokeEventHandler(Delegate genericHandler, object genericTarget)
        {
            ((EventHandler<SortingRequestedEventArgs>)genericHandler)(genericTarget, this);
        }
    }

    /// <summary>
    /// Raised first on a header click; Cancel stops the sort.
    /// </summary>
    public class GridViewSortingEventArgs : CancelEventArgs
    {
    }
}
