/*
 * Base for per-table schema builders. Each CreateTable yields the statements for one table, which
 * SqlDatabase runs in order inside its schema transaction. The shared constants give the column
 * type names those statements use, and a creator may yield nothing to skip a table on a given back
 * end.
 */
using System.Collections.Generic;
using Dal.Database.DbQueries;

namespace Dal.Database.TableQueries
{
    public abstract class TableCreator
    {
        private const string CreateTableTemplate = "CREATE TABLE {0} ({1})";
        protected const string UniqeuIdentifierType = "UNIQUEIDENTIFIER";
        protected const string UniqeuIdentifierNotNullType = "UNIQUEIDENTIFIER NOT NULL";
        protected const string UniqeuIdentifierNotNullWithPkType = "UNIQUEIDENTIFIER NOT NULL PRIMARY KEY";
        protected const string IntType = "INT";
        protected const string DateTimeType = "DATETIME";
        protected const string Text255Type = "NVARCHAR(255)";
        protected const string Text100Type = "NVARCHAR(100)";
        /// <summary>
        /// The constraint name is PK_ plus the table name; for example, table Items gets PK_Items.
        /// </summary>
        protected const string AddPrimaryKeyTemplate = "ALTER TABLE [{0}] ADD CONSTRAINT [PK_{0}] PRIMARY KEY ({1})";
        public abstract IEnumerable<string> CreateTable(string tableName, IDbTablesQueries tablesQueries);
        protected static string GetCreate(string tableName, string fields) => string.Format(CreateTableTemplate, tableName, fields);
    }
}
