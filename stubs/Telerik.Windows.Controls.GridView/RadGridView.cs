// Stand-in for the grid control of the assembly Telerik.Windows.Controls.GridView: WPF's own
// DataGrid with only the members that src/ calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// Shows the rows of ItemsSource with one column for each column in Columns, or one for each
    /// field of the rows when none is given, and hands header clicks to its sorting events.
    /// </summary>
    public class RadGridView : DataGrid
    {
        private readonly GridViewColumnCollection columns = new GridViewColumnCollection();

        public RadGridView()
        {
            this.AutoGenerateColumns = false;
            this.columns.CollectionChanged += (sender, e) => this.ShowColumns();
        }

        /// <summary>
        /// Raised first on a header click; a handler that sets Cancel stops the sort.
        /// </summary>
        public new event EventHandler<GridViewSortingEventArgs> Sorting;

        /// <summary>
        /// Gets the columns to show.
        /// </summary>
        public new GridViewColumnCollection Columns
        {
            get
            {
                return this.columns;
            }
        }

        protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            base.OnItemsSourceChanged(oldValue, newValue);
            this.ShowColumns();
        }

        protected override void OnSorting(DataGridSortingEventArgs eventArgs)
        {
            GridViewSortingEventArgs sorting = new GridViewSortingEventArgs();
            if (this.Sorting != null)
            {
                this.Sorting(this, sorting);
            }

            if (sorting.Cancel)
            {
                return;
            }

            GridViewColumn column = (GridViewColumn)eventArgs.Column;
            SortingRequestedEventArgs requested = new SortingRequestedEventArgs(column);
            this.RaiseEvent(requested);
            column.SortingState = requested.SortOrder;
            if (!requested.Handled)
            {
                // No handler took the request, so the grid sorts the rows itself.
                base.OnSorting(eventArgs);
            }
        }

        private void ShowColumns()
        {
            base.Columns.Clear();
            IEnumerable<GridViewColumn> shown = this.columns;
            if (this.columns.Count == 0)
            {
                shown = ((IItemProperties)this.Items).ItemProperties
                    .Select(field => new GridViewDataColumn { UniqueName = field.Name, HeaderText = field.Name });
            }

            foreach (GridViewColumn column in shown)
            {
                base.Columns.Add(column);
            }
        }
    }
}
