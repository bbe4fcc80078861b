/*
 * Portal for a local database that records project changes in a change log. The project list and
 * the project collections each get a change-logging gateway, and the one for project collections
 * is also limited to the current project. Shared data uses a plain gateway. Logging is allowed
 * only while the server link is not marked as deleted and the current project, if there is one,
 * has a nonzero version.
 */
using System;
using System.Linq;
using CommonModel;
using Dal.ChangeLog;
using Dal.Database;
using Dal.Database.DataAdapters;
using Dal.DataPortal.FilterStrategies;
using Dal.Exceptions;
using Dal.Helpers;
using Dal.ObjectMappers;
using Dal.ServerProjectLinkInfo;

namespace Dal.DataPortal
{
    public sealed class LocalGeoModelDataPortal : GeoModelDataPortal
    {
        public LinkInfoWorkHelper LinkInfoHelper { get; private set; }

        private readonly DbGateWay _dbGateWay;
        private readonly ChangeLogDbGateWay _projectCollectionDbGateWay;
        private readonly ChangeLogDbGateWay _projectDbGateWay;

        public LocalGeoModelDataPortal(
            SqlDatabase database,
            IModel model,
            IObjectMapperList objectsInfoList)
            :base(database, model)
        {

            LinkInfoHelper = new LinkInfoWorkHelper(database);
            
            _dbGateWay = new DbGateWay(database);
            _projectCollectionDbGateWay = new ChangeLogDbGateWay(database, objectsInfoList, CanFillChangeLog);
            _projectDbGateWay = new ChangeLogDbGateWay(database, objectsInfoList, CanFillChangeLog);
            _projectDbGateWay.SetFilterStrategy(new FilterProjectStrategy(GetCurrentProjectKey));
        }

        protected override DbGateWay GetDbGateWay(ModelParts parts)
        {
            // ProjectCollection is tested first, so flags with both bits set select the
            // project-list gateway.
            if (parts.HasFlag(ModelParts.ProjectCollection))
                return _projectCollectionDbGateWay;
            if (parts.HasFlag(ModelParts.ProjectModel))
                return _projectDbGateWay;
            return _dbGateWay;
        }

        public void SaveProjectDataAsNew()
        {
            try
            {
                Database.BeginSaveTransaction();

                // Empty collections are skipped, so their tables are not cleared and keep their
                // existing rows.
                var collections = this.GetCollections(ModelParts.ProjectCollection | ModelParts.ProjectModel).Where(coll => coll.Elements.Any());

                foreach (var projColl in collections)
                {
                    // Each table is wiped and then fully re-inserted inside one transaction, so a
                    // DalException rolls back every table together.
                    Database.ClearTable(projColl.ElementType);
                    Database.SaveObjects(projColl.Elements, projColl.ElementType, true, ProcessedColumns.AllColumns);
                }
                Database.CommitTransaction();
            }
            catch (DalException)
            {
                Database.RollbackTransaction();
                throw;
            }
        }

        private bool CanFillChangeLog()
        {
            // For example, a project with Version 0 turns logging off, while a null helper or a
            // null project does not block it.
            return (LinkInfoHelper == null || !LinkInfoHelper.IsLinkMarkedAsDeleted()) && 
                (Model.Project == null || Model.Project.Version != 0);
        }

        public string DatabasePath
        {
            // Throws InvalidCastException unless the connection builder is a
            // LocalDbConnectionBuilder.
            get { return ((Dal.DbConnectionBuilders.LocalDbConnectionBuilder)Database.ConnectionBuilder).DatabasePath; }
        }
    }
}
