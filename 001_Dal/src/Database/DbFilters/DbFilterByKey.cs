/*
 * Sets any given column to match a GUID quoted as a literal, returning itself.
 */
using System;

namespace Dal.Database.DbFilters
{
    public sealed class DbFilterByKey : DbFilter
    {
        public IDbFilter InitFilter(string columnName, Guid key)
        {
            ColumnName = columnName;
            Value = $"'{key}'";
            return this;
        }
    }
}
