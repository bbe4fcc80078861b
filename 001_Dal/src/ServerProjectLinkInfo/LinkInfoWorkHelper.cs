using System;
using System.Linq;
using CommonModel;
using Dal.Database;
using Dal.Database.TableQueries;
using Dal.DbConnectionBuilders;

namespace Dal.ServerProjectLinkInfo
{
    /// <summary>
    /// Reads and writes the single link record of a local project file; LinkInfo is null while the
    /// project was never exchanged with a server.
    /// </summary>
    public sealed class LinkInfoWorkHelper
    {
        private readonly SqlDatabase _database;
        private ServerProjectLinkInfoRecord _linkInfo;
        private bool _isLoaded;

        public LinkInfoWorkHelper(SqlDatabase database)
        {
            _database = database;
        }

        public ServerProjectLinkInfoRecord LinkInfo
        {
            get
            {
                if (!_isLoaded)
                {
                    _linkInfo = _database.LoadObjects(typeof(ServerProjectLinkInfoRecord)).Cast<ServerProjectLinkInfoRecord>().FirstOrDefault();
                    _isLoaded = true;
                }
                return _linkInfo;
            }
        }

        /// <summary>
        /// True when the server database is not the one the link was made with (it was replaced or
        /// another one was chosen), so the linked project cannot be there.
        /// </summary>
        public static bool HasDifferentDbVersion(SqlDatabase serverDatabase, ServerProjectLinkInfoRecord linkInfo) =>
            linkInfo != null && !linkInfo.IsDeleted && linkInfo.DbKey != serverDatabase.GetDbInfo().Key;

        public bool IsLinkMarkedAsDeleted() => LinkInfo != null && LinkInfo.IsDeleted;

        public void NewLinkInfo()
        {
            _linkInfo = new ServerProjectLinkInfoRecord { Key = Guid.NewGuid() };
            _isLoaded = true;
        }

        public void SaveLinkInfo()
        {
            var isNew = !_database.Contains(typeof(ServerProjectLinkInfoRecord), SyncObjectQueriesTexts.FilterByKey.InitFilter(LinkInfo.Key));
            _database.SaveObject(LinkInfo, isNew);
        }

        /// <summary>Links the file to the server project just saved to or loaded from.</summary>
        public ServerProjectLinkInfoRecord UpdateLinkInfo(SyncObject project, SqlDatabase serverDatabase, DbConnectionBuilder serverConnection, LastServerOperation operation)
        {
            if (LinkInfo == null)
                NewLinkInfo();
            LinkInfo.ServerName = serverConnection.ServerName;
            LinkInfo.DbName = serverConnection.DatabaseName;
            LinkInfo.DbKey = serverDatabase.GetDbInfo().Key;
            LinkInfo.ProjectName = (project as INamedObject)?.Name;
            LinkInfo.IsDeleted = false;
            SetOperation(operation);
            return LinkInfo;
        }

        public void MarkLinkInfoAsDeleted()
        {
            if (LinkInfo == null)
                return;
            LinkInfo.IsDeleted = true;
            SetOperation(LastServerOperation.Delete);
        }

        private void SetOperation(LastServerOperation operation)
        {
            LinkInfo.LastOperation = operation;
            LinkInfo.LastOperationTime = DateTime.Now;
            LinkInfo.LastOperationPerfomer = Environment.UserName;
            SaveLinkInfo();
        }
    }
}
