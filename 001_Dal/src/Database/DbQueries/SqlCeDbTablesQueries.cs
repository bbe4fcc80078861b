/*
 * Compact-edition strategy: it is a local database, uses NTEXT for unbounded text, and takes every
 * other behavior from the base defaults.
 */
using System.Data;
using System.Data.Common;
using System.Data.SqlServerCe;

namespace Dal.Database.DbQueries
{
    sealed class SqlCeDbTablesQueries : DbTablesQueries
    {
        public override bool IsServerDb => false;

        public override string GetMaxLengthTextType() => "NTEXT";

        public override void SetMaxTextParamType(DbParameter parameter) => ((SqlCeParameter)parameter).SqlDbType = SqlDbType.NText;
    }
}
