/*
 * Matches rows whose [ProjectGuid] equals the given GUID, quoted as a string literal.
 */
using System;

namespace Dal.Database.DbFilters
{
    internal sealed class DbFilterByProject : DbFilter
    {
        public IDbFilter InitFilter(Guid key)
        {
            ColumnName = "[ProjectGuid]";
            Value = $"'{key}'";
            return this;
        }
    }
}
