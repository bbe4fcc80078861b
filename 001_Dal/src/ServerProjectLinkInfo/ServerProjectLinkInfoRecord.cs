using System;

namespace Dal.ServerProjectLinkInfo
{
    /// <summary>
    /// Where the project of a local file lives on a server, and the last exchange with it. Kept as
    /// XML in the local file's link table.
    /// </summary>
    public sealed class ServerProjectLinkInfoRecord
    {
        public Guid Key { get; set; }

        public string ServerName { get; set; }

        public string DbName { get; set; }

        /// <summary>Key of the server database's info row, which tells one database from another.</summary>
        public Guid DbKey { get; set; }

        public string ProjectName { get; set; }

        public LastServerOperation LastOperation { get; set; }

        public DateTime LastOperationTime { get; set; }

        public string LastOperationPerfomer { get; set; }

        /// <summary>The link was removed by the user; the local project no longer follows the server one.</summary>
        public bool IsDeleted { get; set; }

        /// <summary>Copies everything but the key.</summary>
        public void CopyData(ServerProjectLinkInfoRecord source)
        {
            ServerName = source.ServerName;
            DbName = source.DbName;
            DbKey = source.DbKey;
            ProjectName = source.ProjectName;
            LastOperation = source.LastOperation;
            LastOperationTime = source.LastOperationTime;
            LastOperationPerfomer = source.LastOperationPerfomer;
            IsDeleted = source.IsDeleted;
        }
    }
}
