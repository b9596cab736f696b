// Stand-in for the columns of the grid control assembly Telerik.Windows.Controls.GridView: only
// the members that src/ calls.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Data;
using Telerik.Windows.Data;

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// A column that shows the field named UniqueName under the header HeaderText.
    /// </summary>
    public class GridViewColumn : DataGridTextColumn
    {
        private string uniqueName;

        /// <summary>
        /// Gets or sets the name of the field that the cells show.
        /// </summary>
        public string UniqueName
        {
            get
            {
                return this.uniqueName;
            }
            set
            {
                this.uniqueName = value;
                this.Binding = new Binding(value);
            }
        }

        /// <summary>
        /// Gets or sets the header's text.
        /// </summary>
        public string HeaderText
        {
            get
            {
                return this.Header as string;
            }
            set
            {
                this.Header = value;
            }
        }

        /// <summary>
        /// Gets or sets the sort state, shown as the header's sort indicator.
        /// </summary>
        public SortingState SortingState
        {
            get
            {
                if (this.SortDirection == null)
                {
                    return SortingState.None;
                }

                return this.SortDirection == ListSortDirection.Ascending ? SortingState.Ascending : SortingState.Descending;
            }
            set
            {
                if (value == SortingState.None)
                {
                    this.SortDirection = null;
                }
                else
                {
                    this.SortDirection = value == SortingState.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending;
                }
            }
        }
    }

    /// <summary>
    /// A column bound to a field of the rows.
    /// </summary>
    public class GridViewDataColumn : GridViewColumn
    {
    }

    /// <summary>
    /// The columns of a RadGridView.
    /// </summary>
    public class GridViewColumnCollection : ObservableCollection<GridViewColumn>
    {
        /// <summary>
        /// Adds each of the given columns, with one change notice for all of them.
        /// </summary>
        public void AddRange(IEnumerable<GridViewColumn> columns)
        {
            foreach (GridViewColumn column in columns)
            {
                this.Items.Add(column);
            }

            this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}

namespace Telerik.Windows.Data
{
    /// <summary>
    /// The sort state of a column.
    /// </summary>
    public enum SortingState
    {
        None,
        Ascending,
        Descending
    }
}
