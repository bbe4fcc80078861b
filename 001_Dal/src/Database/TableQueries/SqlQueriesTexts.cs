/*
 * Builds SQL statement texts by formatting fixed templates with table names, comma-joined column
 * and value lists, and the condition text of an IDbFilter. Names and values are inserted exactly
 * as given, with no quoting added here.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dal.Database.DbFilters;

namespace Dal.Database.TableQueries
{
    public static class SqlQueriesTexts
    {
        public const string InsertTemplate = "INSERT INTO {0} ({1}) VALUES ({2})";
        private const string SelectTemplate = "SELECT {0} FROM {1}";
        private const string SelectWhereTemplate = "SELECT {0} FROM {1} WHERE {2}";
        /// <summary>
        /// WITH(UPDLOCK) is a SQL Server table hint that takes update locks on the selected rows;
        /// the locks last until the surrounding transaction ends.
        /// </summary>
        private const string SelectWhereWithLockTemplate = "SELECT {0} FROM {1} WITH(UPDLOCK) WHERE {2}";
        private const string UpdateWhereTemlate = "UPDATE {0} SET {1} WHERE {2}";
        private const string DeleteTemlate = "DELETE FROM {0}";
        private const string DeleteWhereTemlate = DeleteTemlate + " WHERE {1}";
        private const string Separator = ",";

        /// <summary>
        /// One shared instance. Each InitFilter call overwrites its column and value, so a filter's
        /// condition must be built before the next call reinitialises it.
        /// </summary>
        public static readonly DbFilterByKey DbFilter = new DbFilterByKey();

        public static string SelectColumns(string tableName, IEnumerable<string> columnsNames, IDbFilter dbFilter = null) => GetSelectByColumns(tableName, string.Join(Separator, columnsNames), dbFilter);

        public static string SelectFirstColumn(string tableName, IDbFilter dbFilter = null) => GetSelectByColumns(tableName, "1", dbFilter);

        /// <summary>
        /// Unlike SelectColumns, this requires a filter, because GetCondition is called on it
        /// directly.
        /// </summary>
        public static string SelectColumnsWithLock(string tableName, IEnumerable<string> columnsNames, IDbFilter dbFilter) => string.Format(SelectWhereWithLockTemplate, string.Join(Separator, columnsNames), tableName, dbFilter.GetCondition());

        public static string Insert(string tableName, IEnumerable<string> columnsNames, IEnumerable<string> values) => string.Format(InsertTemplate, tableName, string.Join(Separator, columnsNames), string.Join(Separator, values));

        /// <summary>
        /// Pairs columns with values in order and stops at the shorter sequence. For example,
        /// columns [A],[B] and values 1,2 give "[A]=1,[B]=2" once the trailing comma is removed.
        /// With no pairs, Remove gets a start of -1 and throws.
        /// </summary>
        public static string Update(string tableName, IEnumerable<string> columnsNames, IEnumerable<string> values, IDbFilter dbFilter)
        {
            var str = new StringBuilder();
            var columnEnum = columnsNames.GetEnumerator();
            var valuesEnum = values.GetEnumerator();
            while (columnEnum.MoveNext() && valuesEnum.MoveNext())
                str.Append($"{columnEnum.Current}={valuesEnum.Current}{Separator}");

            // Удаление лищнего разделителя
            str.Remove(str.Length - 1, 1);

            return string.Format(UpdateWhereTemlate, tableName, str, dbFilter.GetCondition());
        }

        public static string Delete(string tableName) => string.Format(DeleteTemlate, tableName);
        
        public static string Delete(string tableName, IDbFilter dbFilter) => string.Format(DeleteWhereTemlate, tableName, dbFilter.GetCondition());

        /// <summary>
        /// A null filter gives a plain SELECT with no WHERE clause, which returns every row.
        /// </summary>
        private static string GetSelectByColumns(string tableName, string columns, IDbFilter dbFilter = null) => dbFilter != null ? string.Format(SelectWhereTemplate, columns, tableName, dbFilter.GetCondition()) : string.Format(SelectTemplate, columns, tableName);
    }
}
