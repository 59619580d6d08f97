/*
 * DataTable helpers for summing a column and changing a column's type in place.
 */
using System;
using System.Data;
using System.Reflection;
using log4net;

namespace ObraTo.GenericClasses
{
    public static class DataTableExtensions
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType.Name);

        /// <summary>
        /// Sums via DataTable.Compute and parses the result's text; any failure, such as an unknown
        /// column or an empty table whose sum is DBNull, is logged at debug level and returns 0.
        /// </summary>
        public static decimal GetColumnSumAsDecimal(this DataTable dataTable, string columnName)
        {
            try
            {
                return decimal.Parse(dataTable.Compute($"Sum({columnName})", "").ToString());
            }
            catch (Exception ex)
            {
                Log.Debug($"Unable to sum the {columnName} column", ex);
                return 0;
            }
        }

        public static decimal GetColumnSumAsDecimalInMb(this DataTable dataTable, string columnName)
        {
            // Divides a byte total by 1024 twice, so 3145728 gives 3.
            return decimal.Divide(decimal.Divide(dataTable.GetColumnSumAsDecimal(columnName), 1024), 1024);
        }

        /// <summary>
        /// Builds a typed column at the old column's position, converts each value with
        /// Convert.ChangeType, then removes the original and takes over its name. Renaming only
        /// after the removal avoids a duplicate column name. A null cell stays null; a value that
        /// cannot convert, such as "abc" to int, throws to the caller.
        /// </summary>
        public static void ConvertColumnType(this DataTable dataTable, string columnName, Type newType)
        {
            using (var dataColumn = new DataColumn(columnName + "_new", newType))
            {
                var ordinal = dataTable.Columns[columnName].Ordinal;
                dataTable.Columns.Add(dataColumn);
                dataColumn.SetOrdinal(ordinal);

                foreach (DataRow dataRow in dataTable.Rows)
                {
                    dataRow[dataColumn.ColumnName] = dataRow[columnName] is DBNull ? DBNull.Value : Convert.ChangeType(dataRow[columnName], newType);
                }

                dataTable.Columns.Remove(columnName);
                dataColumn.ColumnName = columnName;
            }
        }
    }
}
