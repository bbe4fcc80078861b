/*
 * Base class for loading and saving an in-memory model through one SQL database inside a
 * transaction. ModelParts flags choose among the project list, shared collections and project
 * collections, and for each part the subclass supplies a gateway through GetDbGateWay. SaveModel
 * wraps the OnModelSaving hook in a save transaction. It rolls back if the hook returns false or a
 * DalException escapes, and clears collection state only after the commit. RefreshModel does the
 * same with a load transaction around OnModelRefreshing.
 */
using System;
using System.Collections.Generic;
using CommonModel;
using CommonModel.SyncCollection;
using Dal.Database;
using Dal.Exceptions;
using Dal.Helpers;

namespace Dal.DataPortal
{
    public abstract class GeoModelDataPortal
    {
        public SqlDatabase Database { get; private set;}
        public IModel Model { get; private set; }

        protected GeoModelDataPortal(SqlDatabase database, IModel model)
        {
            Database = database;
            Model = model;
        }

        //возвращает: успешность сохранения
        public bool SaveModel(ModelParts parts = ModelParts.All)
        {
            try
            {
                Database.BeginSaveTransaction();
                // parts is passed by ref, so a hook that narrows it also narrows what is cleared
                // after commit and what is passed to the exception hook.
                if (!OnModelSaving(ref parts))
                {
                    RollbackSaveOperation();
                    return false;
                }
                Database.CommitTransaction();
            }
            catch (DalException)
            {
                // The subclass hook runs before the rollback, while the model still has its
                // unsaved flags, and the exception is then rethrown.
                OnDalExceptionCatched(parts);
                RollbackSaveOperation();
                throw;
            }

            // State is cleared only after a commit, so a refused save keeps its added or modified
            // flags and can be retried.
            ClearModelState(parts);
            OnModelSavedSuccessful();
            return true;
        }

        public void RefreshModel(ModelParts parts = ModelParts.All)
        {
            try
            {
                Database.BeginLoadTransaction();
                OnModelRefreshing(parts);
                Database.CommitTransaction();
            }
            catch (DalException)
            {
                Database.RollbackTransaction();
                throw;
            }
        }

        public void ClearModelState(ModelParts parts)
        {
            foreach (var collection in GetCollections(parts))
                collection.ClearState();
        }

        /// <summary>
        /// Yields collections lazily in a fixed order: the project list, then the shared
        /// collections, then the project collections. For example, ProjectCollection | ProjectModel
        /// yields Projects, then each project collection.
        /// </summary>
        public IEnumerable<ISimpleSyncCollection> GetCollections(ModelParts parts)
        {
            if(parts.HasFlag(ModelParts.ProjectCollection))
                yield return Model.Projects;
            if (parts.HasFlag(ModelParts.SharedModel))
            {
                foreach (var collection in Model.SharedData)
                    yield return collection;
            }
            if (parts.HasFlag(ModelParts.ProjectModel))
            {
                foreach (var collection in GetAllProjectCollections(Model.ProjectData))
                    yield return collection;
            }
        }

        public static IEnumerable<ISimpleSyncCollection> GetAllProjectCollections(IEnumerable<ISyncCollection> projectData)
        {
            foreach (var collection in projectData)
            {
                // Each project collection is followed at once by its dependent collections, when
                // it has a helper.
                yield return collection;
                if (collection.DependentCollsHelper != null)
                {
                    foreach(var subcollection in collection.DependentCollsHelper.GetCollections())
                        yield return subcollection;
                }
            }        
        }

        protected abstract DbGateWay GetDbGateWay(ModelParts parts);

        /// <summary>
        /// Saves in the same order as GetCollections. The project-model branch goes through
        /// GetCollections, so dependent collections are saved too. Returns true unless a subclass
        /// overrides it.
        /// </summary>
        protected virtual bool OnModelSaving(ref ModelParts parts)
        {
            if (parts.HasFlag(ModelParts.ProjectCollection))
                GetDbGateWay(ModelParts.ProjectCollection).SaveCollection(Model.Projects);

            if (parts.HasFlag(ModelParts.SharedModel))
            {
                var dbGateWay = GetDbGateWay(ModelParts.SharedModel);
                foreach (var sharedColl in Model.SharedData)
                    dbGateWay.SaveCollection(sharedColl);
            }

            if (parts.HasFlag(ModelParts.ProjectModel))
            {
                var dbGateWay = GetDbGateWay(ModelParts.ProjectModel);
                foreach (var projColl in GetCollections(ModelParts.ProjectModel))
                    dbGateWay.SaveCollection(projColl);
            }
            return true;
        }

        protected virtual void OnModelRefreshing(ModelParts parts)
        {
            if (parts.HasFlag(ModelParts.ProjectCollection))
                GetDbGateWay(ModelParts.ProjectCollection).LoadCollection(Model.Projects);

            if (parts.HasFlag(ModelParts.SharedModel))
            {
                var dbGateWay = GetDbGateWay(ModelParts.SharedModel);
                foreach (var sharedColl in Model.SharedData)
                    dbGateWay.LoadCollection(sharedColl);
            }

            if (parts.HasFlag(ModelParts.ProjectModel))
            {
                var db = GetDbGateWay(ModelParts.ProjectModel);
                foreach (var projectColl in Model.ProjectData)
                {
                    db.LoadCollection(projectColl);
                    // Dependent collections are loaded by handing the helper this gateway's
                    // LoadObjects, so they go through the same filter strategy as their parent.
                    if (projectColl.DependentCollsHelper != null)
                        projectColl.DependentCollsHelper.LoadCollections(db.LoadObjects);
                }
            }
        }

        protected virtual void OnModelSavedSuccessful()
        {}

        protected virtual void OnDalExceptionCatched(ModelParts parts)
        {}

        protected Guid GetCurrentProjectKey()
        {
            // This method is passed as the key delegate for project filters, so the current
            // project is read again at each call.
            if (Model.Project != null)
                return Model.Project.Guid;
            return Guid.Empty;            
        }

        private void RollbackSaveOperation()
        {
            Database.RollbackTransaction();
        }

        public void CloseConnection()
        {
            Database.CloseConnection();
        }
    }
}
