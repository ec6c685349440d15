using System.Data;

namespace Zalnodor.Utility
{
    /// <summary>
    /// A DataTable of the given name holding the given columns.
    /// </summary>
    public class InstantDataTable : DataTable
    {
        public InstantDataTable(string tableName, DataColumn[] columns) : base(tableName)
        {
            Columns.AddRange(columns);
        }

        /// <summary>
        /// For DataTable.Copy, which creates the copy through a constructor without arguments.
        /// </summary>
        protected InstantDataTable() { }
    }

    /// <summary>
    /// An int column.
    /// </summary>
    public class IntColumn : DataColumn
    {
        public IntColumn(string columnName) : base(columnName, typeof(int)) { }

        /// <summary>
        /// For DataTable.Copy, which clones each column through a public constructor without
        /// arguments.
        /// </summary>
        public IntColumn() { }
    }

    /// <summary>
    /// A string column.
    /// </summary>
    public class StrColumn : DataColumn
    {
        public StrColumn(string columnName) : base(columnName, typeof(string)) { }

        /// <summary>
        /// For DataTable.Copy, which clones each column through a public constructor without
        /// arguments.
        /// </summary>
        public StrColumn() { }
    }
}
