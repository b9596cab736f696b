using System.Data;

namespace CustomSorting
{
    /// <summary>
    /// The data set that Window1 fills from Nwind.mdb: its tables carry the names that the Fill
    /// calls use, so the rows loaded are the ones bound to the grid.
    /// </summary>
    public class NwindDataSet : DataSet
    {
        public NwindDataSet()
        {
            this.Tables.Add("Employees");
            this.Tables.Add("Customers");
        }

        /// <summary>
        /// Gets the Employees table.
        /// </summary>
        public DataTable Employees
        {
            get
            {
                return this.Tables["Employees"];
            }
        }

        /// <summary>
        /// Gets the Customers table.
        /// </summary>
        public DataTable Customers
        {
            get
            {
                return this.Tables["Customers"];
            }
        }
    }
}
