/*
 * Gives a model's project and its project data new keys. ModelKeysChanger fetches the model
 * through a delegate on every call and hands each object to ObjectsWithDependeciesKeysChanger. For
 * the project, that class renews the key and rewrites the project reference in project data and
 * dependent collections; any other object only gets a new key.
 */
using System;
using System.Linq;
using CommonModel;

namespace Dal.Helpers
{
    public class ModelKeysChanger
    {
		private readonly Func<IModel> _getModelFunc;
		private readonly ObjectsWithDependeciesKeysChanger _keysChanger;

        public ModelKeysChanger(ObjectsWithDependeciesKeysChanger keysChanger)
        {
            _getModelFunc = keysChanger.GetModelFunc;
            _keysChanger = keysChanger;
        }

        /// <summary>
        /// The project is re-keyed first, so its new key reaches every element's ProjectGuid before
        /// the elements get their own keys.
        /// </summary>
        public void ResetProjectGuids()
        {
            ResetObjectGuid(_getModelFunc().Project);
            foreach (var obj in _getModelFunc().ProjectData.SelectMany(collection => collection.Elements))
            {
                ResetObjectGuid(obj);
            }
        }

        public void ResetObjectGuid(SyncObject syncObject)
        {
            _keysChanger.ResetObjectGuid(syncObject);
        }
    }

    public class ObjectsWithDependeciesKeysChanger
    {
        public readonly Func<IModel> GetModelFunc;

        /// <summary>
        /// Dependent collections are walked too, so their elements also point at the new project
        /// key.
        /// </summary>
        private void NewProjectGuid(SyncObject project)
        {
            project.NewGuid();
            var model = GetModelFunc();
            foreach (var collection in model.ProjectData)
            {
                foreach (var obj in collection.Elements)
                {
                    obj.ProjectGuid = project.Guid;
                }
                if (collection.DependentCollsHelper != null)
                {
                    foreach (var obj in collection.DependentCollsHelper.GetCollections().SelectMany(depColl => depColl.Elements))
                    {
                        obj.ProjectGuid = project.Guid;
                    }
                }
            }
        }

        /// <summary>
        /// Overridable per-object step; the base version only renews the key.
        /// </summary>
        protected virtual void NewObjectGuid(SyncObject syncObject)
        {
            syncObject.NewGuid();
        }

        public ObjectsWithDependeciesKeysChanger(Func<IModel> getGetModelFunc)
        {
            GetModelFunc = getGetModelFunc;
        }

        public void ResetObjectGuid(SyncObject syncObject)
        {
            var model = GetModelFunc();
            // Routing is by exact type, so only an instance of the project element type takes the
            // project path.
            if (syncObject.GetType() == model.Projects.ElementType)
            {
                NewProjectGuid(syncObject);
            }
            else
            {
                NewObjectGuid(syncObject);
            }
        }
    }
}
