/*
 * Creates a key-and-XML table only on the Compact back end, using that back end's unbounded text
 * type for the XML column. On SQL Server nothing is created.
 */
using System.Collections.Generic;
using Dal.Database.DbQueries;

namespace Dal.Database.TableQueries
{
    public sealed class ServerProjectLinkInfoTableCreator : TableCreator
    {
        public override IEnumerable<string> CreateTable(string tableName, IDbTablesQueries tablesQueries)
        {
            if (tablesQueries.IsServerDb) yield break;
            yield return GetCreate(tableName,
                $"{SyncObjectTableCreator.KeyColumnName} {UniqeuIdentifierNotNullWithPkType}, {SyncObjectTableCreator.XmlDataColumnName} {tablesQueries.GetMaxLengthTextType()}");
        }
    }
}
