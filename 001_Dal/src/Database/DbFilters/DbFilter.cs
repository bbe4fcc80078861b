/*
 * Builds a column=value condition from two fields that only subclasses can set.
 */
namespace Dal.Database.DbFilters
{
    public abstract class DbFilter : IDbFilter
    {
        public string GetCondition() => $"{ColumnName}={Value}";
        protected string ColumnName { private get; set; }
        protected string Value { private get; set; }
    }
}
