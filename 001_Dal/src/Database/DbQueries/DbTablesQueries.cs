/*
 * Base for back-end strategies that supply SQL type names, parameter types, optional project
 * foreign keys and transaction isolation levels. The defaults add no project constraint, skip the
 * snapshot check and use ReadCommitted for loads as well as saves.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace Dal.Database.DbQueries
{
    public abstract class DbTablesQueries : IDbTablesQueries, IMaxTextParamTypeSetter
    {
        public abstract bool IsServerDb { get; }
        public abstract string GetMaxLengthTextType();
        public virtual IEnumerable<string> GetProjectConstraintQuery(string tableName, string projectTableName)
        {
            yield break;
        }

        /// <summary>
        /// Returning null tells SqlDatabase to skip the snapshot isolation check.
        /// </summary>
        public virtual string CheckDbSnapshotIsolationState(string datebaseName) => null;

        public IsolationLevel GetTransactionsIsolationLevelForSave() => IsolationLevel.ReadCommitted;

        public virtual IsolationLevel GetTransactionsIsolationLevelForLoad() => IsolationLevel.ReadCommitted;

        public abstract void SetMaxTextParamType(DbParameter parameter);
    }
}
