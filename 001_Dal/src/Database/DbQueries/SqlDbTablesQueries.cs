/*
 * SQL Server strategy: it adds a cascading project foreign key to project tables, requires
 * snapshot isolation on the database, and loads under Snapshot isolation.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace Dal.Database.DbQueries
{
	public class SqlDbTablesQueries : DbTablesQueries
    {
        /// <summary>
        /// For table T and project table P this gives "ALTER TABLE [T] ADD CONSTRAINT FK_T_Proj
        /// FOREIGN KEY ([ProjectGuid]) REFERENCES [P]([Guid]) ON DELETE CASCADE", so deleting a
        /// project row deletes its objects.
        /// </summary>
        public const string AddFkConstraintTemplate = "ALTER TABLE [{0}] ADD CONSTRAINT FK_{0}_{1} FOREIGN KEY ({2}) REFERENCES [{3}]({4}) ON DELETE CASCADE";

        public override bool IsServerDb => true;

        public override IEnumerable<string> GetProjectConstraintQuery(string tableName, string projectTableName)
        {
            yield return string.Format(AddFkConstraintTemplate, tableName, "Proj", "[ProjectGuid]", projectTableName, "[Guid]");
        }

        public override string GetMaxLengthTextType() => "nvarchar(MAX)";

        /// <summary>
        /// Single quotes in the name are doubled so that the name stays inside the string literal.
        /// </summary>
        public override string CheckDbSnapshotIsolationState(string datebaseName) => $"SELECT snapshot_isolation_state FROM sys.databases WHERE name= '{datebaseName?.Replace("'", "''")}'";

        public override IsolationLevel GetTransactionsIsolationLevelForLoad() => IsolationLevel.Snapshot;

        public override void SetMaxTextParamType(DbParameter parameter) => ((SqlParameter)parameter).SqlDbType = SqlDbType.NText;
    }
}
