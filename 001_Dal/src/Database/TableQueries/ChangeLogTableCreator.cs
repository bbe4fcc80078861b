/*
 * Creates the change-log table, keyed by object GUID with type and state columns, but only on the
 * Compact back end. On SQL Server it yields no statements, so the table is never created there.
 */
using System.Collections.Generic;
using Dal.Database.DbQueries;

namespace Dal.Database.TableQueries
{
    public sealed class ChangeLogTableCreator : TableCreator
    {
        public const string KeyColumnName = "[ObjectGuid]";
        public const string TypeColumn = "[ObjectType]";
        public const string StateColumn = "[State]";


        public override IEnumerable<string> CreateTable(string tableName, IDbTablesQueries tablesQueries)
        {
            if (tablesQueries.IsServerDb) yield break;
            yield return GetCreate(tableName,
                $"{KeyColumnName} {UniqeuIdentifierNotNullWithPkType}, {TypeColumn} {Text100Type}, {StateColumn} {IntType}");
        }
    }
}
