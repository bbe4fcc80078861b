/*
 * Creates a table for objects that belong to a project: the sync-object columns plus a non-null
 * [ProjectGuid]. It then adds a primary key on [Guid], followed by any project constraint the back
 * end supplies. The project table name is fixed at construction and used only for that constraint.
 */
using System.Collections.Generic;
using System.Linq;
using Dal.Database.DbQueries;

namespace Dal.Database.TableQueries
{
    public sealed class ProjectSyncObjectTableCreator : TableCreator
    {
        public const string ProjectGuidColumnName = "[ProjectGuid]";
        private readonly string _projectTableName;

        /// <summary>
        /// Composite format string: doubled braces in the interpolated parts survive as literal {0}
        /// and {1}. Here {0} receives the parent column type and {1} the XML text type.
        /// </summary>
        public static readonly string ProjectObjectsFieldsTemplate =
            $"{SyncObjectTableCreator.KeyColumnName} {UniqeuIdentifierNotNullType}, " +
            $"{SyncObjectTableCreator.ParentGuidColumnName} {{0}}, " +
            $"{SyncObjectTableCreator.VersionColumnName} {IntType}, " +
            $"{SyncObjectTableCreator.ComputerColumnName} {Text255Type}, " +
            $"{SyncObjectTableCreator.UserColumnName} {Text255Type}, " +
            $"{SyncObjectTableCreator.ModifyTimeColumnName} {DateTimeType}, " +
            $"{SyncObjectTableCreator.XmlDataColumnName} {{1}}, " +
            $"{ProjectGuidColumnName} {UniqeuIdentifierNotNullType}";

        private static IEnumerable<string> GetCreateProjectSyncObjectTable(string tableName, string maxLengthTextType)
        {

            yield return GetCreate(tableName, string.Format(ProjectObjectsFieldsTemplate, UniqeuIdentifierType, maxLengthTextType));
            yield return string.Format(AddPrimaryKeyTemplate, tableName, SyncObjectTableCreator.KeyColumnName); ;
        }

        public ProjectSyncObjectTableCreator(string projectTableName)
        {
            _projectTableName = projectTableName;
        }

        /// <summary>
        /// On SQL Server the constraint is a cascading foreign key to the project table, so that
        /// table must already exist when this one runs. The Compact strategy adds no constraint.
        /// </summary>
        public override IEnumerable<string> CreateTable(string tableName, IDbTablesQueries tablesQueries) 
            => GetCreateProjectSyncObjectTable(tableName, tablesQueries.GetMaxLengthTextType()).Concat(tablesQueries.GetProjectConstraintQuery(tableName, _projectTableName));
        
    }
}
