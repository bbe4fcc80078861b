/*
 * Matches rows on the [ParentGuid] column instead of the base filter's key column.
 */
namespace Dal.Database.DbFilters
{
  public sealed class SyncObjectDbFilterParentByKey : SyncObjectDbFilterByKey
  {
    protected override string GetKeyColumnName()
    {
      return "[ParentGuid]";
    }
  }
}
