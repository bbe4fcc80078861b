/*
 * Creates the sync-object table: a non-null [Guid] key, a nullable parent GUID, version, computer
 * and user names, modification time, and XML data in the back end's unbounded text type. The
 * primary key is added by a separate ALTER TABLE after the CREATE. The column-name constants here
 * are reused by the other table creators.
 */
using System.Collections.Generic;
using Dal.Database.DbQueries;

namespace Dal.Database.TableQueries
{
    public sealed class SyncObjectTableCreator : TableCreator
    {
        public const string KeyColumnName = "[Guid]";
        public const string ParentGuidColumnName = "[ParentGuid]";
        public const string VersionColumnName = "[Version]";
        public const string ComputerColumnName = "[Computer]";
        public const string UserColumnName = "[User]";
        public const string ModifyTimeColumnName = "[ModifyTime]";
        public const string XmlDataColumnName = "[XmlData]";

        public override IEnumerable<string> CreateTable(string tableName, IDbTablesQueries tablesQueries)
        {
            var createCommand = GetCreate(tableName,
                $"{KeyColumnName} {UniqeuIdentifierNotNullType}, {ParentGuidColumnName} {UniqeuIdentifierType}, {VersionColumnName} {IntType}, {ComputerColumnName} {Text255Type}, {UserColumnName} {Text255Type}, {ModifyTimeColumnName} {DateTimeType}, {XmlDataColumnName} {tablesQueries.GetMaxLengthTextType()}");
            yield return createCommand;
            yield return string.Format(AddPrimaryKeyTemplate, tableName, KeyColumnName);
        }
    }
}
