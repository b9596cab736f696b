/*
 * Loads the employees and customers tables from an OLE DB database into a typed dataset and shows
 * one of them at a time in a single grid. A tab control picks which table is shown: each tab swaps
 * in its own prebuilt column list and DataView. Sorting is handled here rather than by the grid.
 * Each header click advances that column's sort state and rewrites the current DataView's Sort
 * expression. The last sorted column is remembered so that only one header shows an indicator at a
 * time.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using GridViewColumn = Telerik.Windows.Controls.GridViewColumn;

namespace CustomSorting
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : Window
    {
        /// <summary>
        /// Views over the filled tables; rows are sorted through these views, so each tab keeps its
        /// own sort while the other tab is shown.
        /// </summary>
        private DataView employees;
        private DataView customers;
        /// <summary>
        /// Column whose indicator is cleared on the next sort request; null when nothing has been
        /// sorted on the current tab.
        /// </summary>
        private GridViewColumn previouslySortedColumn;
        /// <summary>
        /// Each list is built once and its column objects are put back into the grid on every tab
        /// switch.
        /// </summary>
        private List<GridViewColumn> employeesColumns = new List<GridViewColumn>();
        private List<GridViewColumn> customersColumns = new List<GridViewColumn>();

        public Window1()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because radGridView1 is created there.
            this.PopulateRadGridView();
        }

        private void InitializeData()
        {
            NwindDataSet data = new NwindDataSet();
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=Nwind.mdb;Persist Security Info=True";

            OleDbConnection connection = new OleDbConnection(connectionString);
            // Both adapters share one closed connection; Fill opens and closes it itself.
            OleDbDataAdapter empAdapter = new OleDbDataAdapter("SELECT * FROM [employees]", connection);
            OleDbDataAdapter custAdapter = new OleDbDataAdapter("SELECT * FROM [customers]", connection);

            // The table names given to Fill must match the typed dataset's tables, so that
            // data.Employees and data.Customers receive the rows.
            empAdapter.Fill(data, "Employees");
            custAdapter.Fill(data, "Customers");

            this.employees = data.Employees.DefaultView;
            this.customers = data.Customers.DefaultView;
        }

        private void PopulateRadGridView()
        {
            this.InitializeData();
            this.InitializeEmployeesColumns();
            this.InitializeCustomersColumns();

            // Only the data is bound here; the column lists are put into the grid by the tab
            // handler.
            this.radGridView1.ItemsSource = this.employees;
        }

        private void InitializeEmployeesColumns()
        {
            GridViewDataColumn lastnameColumn = new GridViewDataColumn();
            // The UniqueName is also the DataView sort field, so it has to be an exact column name
            // of the employees table.
            lastnameColumn.UniqueName = "LastName";
            lastnameColumn.HeaderText = lastnameColumn.UniqueName;
            this.employeesColumns.Add(lastnameColumn);

            GridViewDataColumn firstnameColumn = new GridViewDataColumn();
            firstnameColumn.UniqueName = "FirstName";
            firstnameColumn.HeaderText = firstnameColumn.UniqueName;
            this.employeesColumns.Add(firstnameColumn);

            GridViewDataColumn titleColumn = new GridViewDataColumn();
            titleColumn.UniqueName = "Title";
            titleColumn.HeaderText = titleColumn.UniqueName;
            this.employeesColumns.Add(titleColumn);

            GridViewDataColumn cityColumn = new GridViewDataColumn();
            cityColumn.UniqueName = "City";
            cityColumn.HeaderText = cityColumn.UniqueName;
            this.employeesColumns.Add(cityColumn);
        }

        private void InitializeCustomersColumns()
        {
            GridViewDataColumn companyNameColumn = new GridViewDataColumn();
            // These names must exist in the customers table; City also appears in the employee
            // list, but as a separate column object.
            companyNameColumn.UniqueName = "CompanyName";
            companyNameColumn.HeaderText = companyNameColumn.UniqueName;
            this.customersColumns.Add(companyNameColumn);

            GridViewDataColumn contactNameColumn = new GridViewDataColumn();
            contactNameColumn.UniqueName = "ContactName";
            contactNameColumn.HeaderText = contactNameColumn.UniqueName;
            this.customersColumns.Add(contactNameColumn);

            GridViewDataColumn cityColumn = new GridViewDataColumn();
            cityColumn.UniqueName = "City";
            cityColumn.HeaderText = cityColumn.UniqueName;
            this.customersColumns.Add(cityColumn);

            GridViewDataColumn countryColumn = new GridViewDataColumn();
            countryColumn.UniqueName = "Country";
            countryColumn.HeaderText = countryColumn.UniqueName;
            this.customersColumns.Add(countryColumn);
        }

        /// <summary>
        /// Replaces the grid's built-in sorting. The clicked header's indicator cycles None -&gt;
        /// Ascending -&gt; Descending -&gt; None, and the DataView is sorted to match it.
        /// </summary>
        private void radGridView1_SortingRequested(object sender, SortingRequestedEventArgs e)
        {
            if (this.previouslySortedColumn != null)
            {
                // Clearing the indicator first leaves at most one sorted header. If the same
                // column is clicked again, its new state is taken from the event afterwards.
                this.previouslySortedColumn.SortingState = SortingState.None;
            }

            // The cast holds because ItemsSource is only ever set to one of the two DataViews.
            DataView view = (DataView)this.radGridView1.ItemsSource;

            // Example: a City header with no sort becomes Ascending, so Sort is "City ASC"; the
            // next click gives "City DESC", and the one after that clears it.
            if (e.SortOrder == SortingState.None)
            {
                e.SortOrder = SortingState.Ascending;
            }
            else if (e.SortOrder == SortingState.Ascending)
            {
                e.SortOrder = SortingState.Descending;
            }
            else
            {
                e.SortOrder = SortingState.None;
            }

            // Builds a DataView sort expression from the column's UniqueName and the new state, so
            // each UniqueName must match a column of the bound table, or setting Sort throws; None
            // clears the sort.
            view.Sort = e.SortOrder == SortingState.None ? string.Empty : e.FieldDescriptor.UniqueName + " " + (e.SortOrder == SortingState.Ascending ? "ASC" : "DESC");

            this.previouslySortedColumn = (GridViewColumn)e.FieldDescriptor;
            // Marking the event handled keeps the grid from applying its own sort as well.
            e.Handled = true;
        }

        private void tabControl1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Reset because the remembered column belongs to the tab being left and is about to be
            // removed from the grid.
            this.previouslySortedColumn = null;

            switch (this.tabControl1.SelectedIndex)
            { 
                case 0:
                    this.radGridView1.Columns.Clear();
                    this.radGridView1.Columns.AddRange(this.employeesColumns);
                    this.radGridView1.ItemsSource = this.employees;
                    break;
                case 1:
                    this.radGridView1.Columns.Clear();
                    this.radGridView1.Columns.AddRange(this.customersColumns);
                    this.radGridView1.ItemsSource = this.customers;
                    break;
                default:
                    // Any other index binds employees and keeps whatever columns are already in
                    // the grid.
                    this.radGridView1.ItemsSource = this.employees;
                    break;
            }
        }
    }
}
