/*
 * Builds the SQL for an experiment table tied to a parent probe table: the CREATE statement from
 * the shared field template, then a primary key, then a cascading foreign key, yielded lazily in
 * the order they must run.
 */
namespace GeoDal.Helpers
{
    using System.Collections.Generic;
    using Dal.Database.DbQueries;
    using Dal.Database.TableQueries;

    internal sealed class ExperimentsTableCreator : TableCreator
    {
        private readonly string _parentTableName;

        public ExperimentsTableCreator(string parentTableName)
        {
            _parentTableName = parentTableName;
        }

        public override IEnumerable<string> CreateTable(string tableName, IDbTablesQueries tablesQueries)
        {
            string fields = string.Format(
                ProjectSyncObjectTableCreator.ProjectObjectsFieldsTemplate,
                "UNIQUEIDENTIFIER NOT NULL", // parent guid field type
                tablesQueries.GetMaxLengthTextType()); // base object field type

            yield return GetCreate(tableName, fields);
            // With ParentGuid as the whole key, a parent row has at most one row here. For
            // tableName WmExperiments and parent SoilProbes, the next statement adds
            // FK_WmExperiments_Exp referencing [SoilProbes]([Guid]).
            yield return string.Format("ALTER TABLE [{0}] ADD CONSTRAINT [PK_{0}] PRIMARY KEY ({1})", tableName, "[ParentGuid]");
            yield return string.Format(
                "ALTER TABLE [{0}] ADD CONSTRAINT FK_{0}_{1} FOREIGN KEY ({2}) REFERENCES [{3}]({4}) ON DELETE CASCADE",
                tableName, "Exp", "[ParentGuid]", _parentTableName, "[Guid]");
        }
    }
}
