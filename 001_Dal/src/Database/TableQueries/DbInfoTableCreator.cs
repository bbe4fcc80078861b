/*
 * Creates the database-info table and inserts its single row, with a fresh GUID and DbVersion 1.
 * SqlDatabase reads this row back as DataBaseInfo and compares it with its required version. Both
 * statements run in the schema transaction.
 */
using System;
using System.Collections.Generic;
using Dal.Database.DbQueries;

namespace Dal.Database.TableQueries
{
    internal sealed class DbInfoTableCreator : TableCreator
    {
        public const string KeyColumnName = "[Guid]";
        public const string DbVersionColumnName = "[DbVersion]";

        public override IEnumerable<string> CreateTable(string tableName, IDbTablesQueries tablesQueries)
        {
            yield return GetCreate(tableName,
                $"{KeyColumnName} {UniqeuIdentifierNotNullWithPkType}, {DbVersionColumnName} {IntType}");
            yield return $"INSERT INTO {tableName} ({$"{KeyColumnName}, {DbVersionColumnName}"}) VALUES ({$"'{Guid.NewGuid()}', {1}"})";
        }
    }
}
