/*
 * Portal for a server database that resolves saving conflicts and versions saved objects. Before
 * saving, an optional conflict manager may refuse the save. Otherwise each added or modified,
 * conflict-free object in the chosen parts has its Version raised by one. If a DalException
 * follows, the base class calls back here and those versions are lowered again. Refreshing the
 * project model for a project that is missing from the server calls the supplied action and loads
 * the project list instead.
 */
using System;
using System.Linq;
using CommonModel;
using Dal.Database;
using Dal.DataPortal.FilterStrategies;
using Dal.Database.DbFilters;
using Dal.Database.TableQueries;
using Dal.Helpers;
using Dal.SavingConflicts;

namespace Dal.DataPortal
{
    public sealed class ServerGeoModelDataPortal : GeoModelDataPortal
    {
        private readonly SavingConflictsManager _savingConflictsManager;

        private readonly DbGateWay _gateWayWithoutFilter;
        private readonly DbGateWay _gateWayWithFilter;

        /// <summary>
        /// Set from when versions are raised until either a successful save or their undo after an
        /// exception, so versions that were never raised are not lowered.
        /// </summary>
        private bool _isObjectsVersionChanged;
        private readonly Action _projectNotExistsAction;

        protected override void OnDalExceptionCatched(ModelParts parts)
        {
            if (!_isObjectsVersionChanged)
                return;
            // Uses the same filter as the increment, and the object flags are still uncleared at
            // this point, so the same objects are stepped back; for example Version 4 returns to
            // 3.
            var savedObjects = GetCollections(parts)
                .SelectMany(syncCollection => syncCollection.Elements.Where(item => item.IsAddedOrModified && !item.HasSavingConflict));
            foreach (var so in savedObjects)
                so.Version--;
            _isObjectsVersionChanged = false;
        }

        protected override bool OnModelSaving(ref ModelParts parts)
        {
            //ПРИОРИТЕТЫ:
            //1. Пытаемся разрешить конфликты сохранения
            //2. Если не можем разрешить, просим пользователя выбрать в следующую точку
            //3. В процессе сохранения меняем версии объектов
            if(_savingConflictsManager != null && !_savingConflictsManager.FindAndResolveConflicts(parts))
                return false;

            //помечаем все сохраняемые объекты увеличением версии
            var allCollections = GetCollections(parts);
            
            var allSavableItems = allCollections.SelectMany(coll => coll.Elements)
                .Where(item => item.IsAddedOrModified && !item.HasSavingConflict);

            foreach (var item in allSavableItems)
            {
                // For example, an object at Version 3 is written as 4.
                item.Version++;
                _isObjectsVersionChanged = true;
            }

            return base.OnModelSaving(ref parts);
        }

        public bool IsProjectExists(Guid projectKey)
        {
            var collType = Model.Projects.ElementType;
            return Database.Contains(collType, SyncObjectQueriesTexts.FilterByKey.InitFilter(projectKey));
        }

        protected override void OnModelRefreshing(ModelParts parts)
        {
            // Model.Project is dereferenced here, so refreshing ProjectModel needs a current
            // project.
            if (parts.HasFlag(ModelParts.ProjectModel) && !IsProjectExists(Model.Project.Guid))
            {
                _projectNotExistsAction();
                // ProjectModel is dropped and ProjectCollection is set, so the project list
                // gets loaded.
                parts = (parts | ModelParts.ProjectCollection) & ~ModelParts.ProjectModel;
            }
            base.OnModelRefreshing(parts);
        }

        protected override DbGateWay GetDbGateWay(ModelParts parts)
        {
            // The project list and shared data are unfiltered, and only project collections are
            // limited to the current project.
            if (parts.HasFlag(ModelParts.ProjectCollection) || parts.HasFlag(ModelParts.SharedModel))
                return _gateWayWithoutFilter;
            return _gateWayWithFilter;
        }

        protected override void OnModelSavedSuccessful()
        {
            _isObjectsVersionChanged = false;
        }

        public ServerGeoModelDataPortal(
            SqlDatabase database,
            ISaveConflictsResolver saveConflictsResolver,
            Action projectNotExistsAction,
            IModel model,
            ModelKeysChanger keysChanger)
            :base(database, model)
        {
            _projectNotExistsAction = projectNotExistsAction;

            // Without a resolver the conflict step is skipped and saves go straight to versioning.
            if (saveConflictsResolver != null)
                _savingConflictsManager = new SavingConflictsManager(this, saveConflictsResolver,keysChanger);

            _gateWayWithFilter = new DbGateWay(database);
            _gateWayWithFilter.SetFilterStrategy(new FilterProjectStrategy(GetCurrentProjectKey));
            
            _gateWayWithoutFilter = new DbGateWay(database);
        }
    }
}
