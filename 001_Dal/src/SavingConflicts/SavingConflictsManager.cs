/*
 * Before model changes are saved to the server database, locks the affected server rows, compares
 * them with the model and collects conflicts, then hands these to an ISaveConflictsResolver.
 * FindAndResolveConflicts drives the sequence. CheckIfProjectExists may remove project data from
 * the parts to save. LockObjectsAndCheckConflicts locks rows between BeginLockingObjects and
 * EndLockingObjects and records version, deletion and new-dependent conflicts in three lists.
 * ConflictsResolve passes these lists to the resolver, applies its choices and empties them.
 * Objects chosen for saving get Added state and new keys through ModelKeysChanger.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

using CommonModel;
using SyncCollection = CommonModel.SyncCollection;
using Dal.Database;
using Dal.DataPortal;
using Dal.Helpers;
using Dal.Database.TableQueries;

namespace Dal.SavingConflicts
{
	sealed class SavingConflictsManager
	{
		/// <summary>
		/// Holds only NewDependentObjectExists conflicts, where the server already holds an object
		/// of the same type under the same parent.
		/// </summary>
		readonly List<Tuple<SyncObject, SavingConflictsTypes>> _savingObjectsConflicts =
			new List<Tuple<SyncObject, SavingConflictsTypes>>();

		readonly List<ObjectVersionConflict> _objectVersionConflicts = new List<ObjectVersionConflict>();

		/// <summary>
		/// Created on first use through DeletedObjectsConflicts and null until a deletion-type
		/// conflict is added, so code that reads the field directly checks for null.
		/// </summary>
		List<ObjectDeletedConflict> _deletedObjectsConflicts;

		readonly ServerGeoModelDataPortal _serverGeoModelDataPortal;
		readonly ISaveConflictsResolver _saveConflictsResolver;
		readonly ModelKeysChanger _keysChanger;

		List<ObjectDeletedConflict> DeletedObjectsConflicts
		{
			get { return _deletedObjectsConflicts ?? (_deletedObjectsConflicts = new List<ObjectDeletedConflict>()); }
		}

		SqlDatabase Database
		{
			get { return _serverGeoModelDataPortal.Database; }
		}

		IModel Model
		{
			get { return _serverGeoModelDataPortal.Model; }
		}

		public SavingConflictsManager([NotNull] ServerGeoModelDataPortal serverGeoModelDataPortal,
			[NotNull] ISaveConflictsResolver saveConflictsResolver, ModelKeysChanger keysChanger)
		{
			if (serverGeoModelDataPortal == null)
				throw new ArgumentNullException(nameof(serverGeoModelDataPortal));

			if (saveConflictsResolver == null)
				throw new ArgumentNullException(nameof(saveConflictsResolver));

			_serverGeoModelDataPortal = serverGeoModelDataPortal;
			_saveConflictsResolver = saveConflictsResolver;
			_keysChanger = keysChanger;
		}

		void AddVersionConflict([NotNull] SyncObject serverSyncObject, [NotNull] SyncObject modelSyncObject)
		{
			modelSyncObject.HasSavingConflict = true;
			_objectVersionConflicts.Add(new ObjectVersionConflict(serverSyncObject, modelSyncObject));
		}

		/// <summary>
		/// NewDependentObjectExists goes into the tuple list, and every other conflict type becomes
		/// an ObjectDeletedConflict that carries the parent.
		/// </summary>
		void AddSavingObjectConflict([NotNull] SyncObject syncObject, SavingConflictsTypes savingConflictsTypes,
			SyncObject parent = null)
		{
			syncObject.HasSavingConflict = true;

			if (savingConflictsTypes == SavingConflictsTypes.NewDependentObjectExists)
			{
				_savingObjectsConflicts.Add(Tuple.Create(syncObject, savingConflictsTypes));
				return;
			}

			DeletedObjectsConflicts.Add(new ObjectDeletedConflict(syncObject, savingConflictsTypes, parent));
		}

		/// <summary>
		/// Locks the modified, not newly added objects and the deleted keys of one collection, then
		/// classifies each modified object. A missing server row gives a deletion conflict, and a
		/// differing Version gives a version conflict. Added objects are not checked here.
		/// </summary>
		void LockObjectsAndCheckConflicts([NotNull] SyncCollection.ISimpleSyncCollection collection, Guid projectKey,
			Func<Guid, SyncObject> getObjectParentFunc = null)
		{
			SyncObject[] objectsToLock = collection.Elements
				.Where(item => item.IsModified && !item.IsAdded)
				.ToArray();

			// With nothing to lock, the database call is skipped.
			if (!objectsToLock.Any() && !collection.DeletedElementsKeys.Any())
				return;

			SyncObject[] loadedObjects = Database.LockSyncObjects(objectsToLock, collection.DeletedElementsKeys,
				projectKey, collection.ElementType);

			foreach (SyncObject objToLock in objectsToLock)
			{
				SyncObject syncObject = loadedObjects.FirstOrDefault(item => item.Guid == objToLock.Guid);

				if (syncObject == null)
				{
					SyncObject parent = null;
					var saveConflictType = SavingConflictsTypes.ObjectIsDeleted;

					// With a parent lookup the object is treated as a dependent: a missing row
					// becomes DependentObjectIsDeleted, or ParentObjectNotExists when the parent
					// is also gone from the server. For example, a child with ParentGuid P, where
					// P is absent from the server, gets ParentObjectNotExists with parent P.
					if (getObjectParentFunc != null)
					{
						saveConflictType = SavingConflictsTypes.DependentObjectIsDeleted;
						parent = getObjectParentFunc(objToLock.ParentGuid);

						if (parent != null && !Database.Contains(parent.GetType(),
							    SyncObjectQueriesTexts.FilterByKey.InitFilter(parent.Guid)))
						{
							saveConflictType = SavingConflictsTypes.ParentObjectNotExists;
						}
					}

					AddSavingObjectConflict(objToLock, saveConflictType, parent);
				}
				else if (syncObject.Version != objToLock.Version)
				{
					AddVersionConflict(syncObject, objToLock);
				}
			}
		}

		/// <summary>
		/// Checks the dependent collections of one parent collection, then locks the parents of
		/// deleted dependents and the existing parents that receive new children.
		/// </summary>
		void LockDependentObjectsAndCheckConflicts([NotNull] SyncCollection.ISimpleSyncCollection parents,
			IEnumerable<SyncCollection.ISimpleSyncCollection> dependentObjectsCollections,
			Func<Guid, SyncObject> getParentFunc)
		{
			SyncCollection.ISimpleSyncCollection[] dependentCollections = dependentObjectsCollections.ToArray();

			foreach (SyncCollection.ISimpleSyncCollection dependentCollection in dependentCollections)
			{
				LockObjectsAndCheckConflicts(dependentCollection, Model.Project.Guid, getParentFunc);
			}

			if (_deletedObjectsConflicts != null && _deletedObjectsConflicts.Any())
			{
				// Parents recorded in the DependentObjectIsDeleted conflicts collected so far are
				// locked as rows of the parent collection's type.
				SyncObject[] deletedParents = _deletedObjectsConflicts
					.Where(item => item.ConflictType == SavingConflictsTypes.DependentObjectIsDeleted)
					.Select(item => item.Parent)
					.ToArray();

				Database.LockSyncObjects(deletedParents, null, Model.Project.Guid, parents.ElementType);
			}

			// New children are grouped by ParentGuid. The query is deferred, so it is evaluated
			// again each time it is enumerated below.
			IEnumerable<IGrouping<Guid, SyncObject>> newDependentObjectsGroups =
				dependentCollections.SelectMany(collection => collection.Elements.Where(itm => itm.IsAdded))
					.GroupBy(itm => itm.ParentGuid);

			// Only parents that are not IsAdded and have new children are locked.
			var parentSyncObjects = parents.Elements
				.Where(
					parent =>
						!parent.IsAdded &&
						newDependentObjectsGroups.Any(group => group.Key == parent.Guid)).ToArray();

			if (parentSyncObjects.Length == 0)
				return;

			SyncObject[] loadedObjects = Database.LockSyncObjects(parentSyncObjects, null,
				Model.Project.Guid, parents.ElementType);

			foreach (IGrouping<Guid, SyncObject> newDependentObjectsGroup in newDependentObjectsGroups)
			{
				// Groups whose parent is new or not in this collection are skipped.
				if (parentSyncObjects.All(item => item.Guid != newDependentObjectsGroup.Key))
					continue;

				SyncObject parent = loadedObjects.FirstOrDefault(probe => probe.Guid == newDependentObjectsGroup.Key);

				foreach (SyncObject childObject in newDependentObjectsGroup)
				{
					// If the lock returned no row, the parent is gone on the server, and each new
					// child gets ParentObjectNotExists with the model's parent. Otherwise a
					// conflict arises only when the server already has an object of the child's
					// type under that parent.
					if (parent == null)
					{
						AddSavingObjectConflict(childObject, SavingConflictsTypes.ParentObjectNotExists,
							parentSyncObjects.FirstOrDefault(item => item.Guid == newDependentObjectsGroup.Key));
					}
					else
					{
						if (Database.Contains(childObject.GetType(),
							SyncObjectQueriesTexts.FilterByParentKey.InitFilter(parent.Guid, Model.Project.Guid)))
						{
							AddSavingObjectConflict(childObject, SavingConflictsTypes.NewDependentObjectExists, null);
						}
					}
				}
			}
		}

		/// <summary>
		/// When the server has no project with the model's key, the XOR clears the ProjectModel
		/// flag (known to be set at this point) and the project is marked Modified. If
		/// ProjectCollection is also being saved, locking then finds no server row and records an
		/// ObjectIsDeleted conflict.
		/// </summary>
		void CheckIfProjectExists(ref ModelParts parts)
		{
			if (!parts.HasFlag(ModelParts.ProjectModel) || Model.Project == null)
				return;

			var projectNotExists = !_serverGeoModelDataPortal.IsProjectExists(Model.Project.Guid);
			SyncObject project = Model.Project;

			if (projectNotExists && project != null)
			{
				parts = parts ^ ModelParts.ProjectModel;
				project.SetState(SyncObjectState.Modified);
			}
		}

		/// <summary>
		/// If the resolver left a deleted project unsaved, every added or modified object in the
		/// project data is flagged as conflicting. It is called only after the null check on the
		/// deletion list.
		/// </summary>
		void CheckIfProjectWasNotRestored()
		{
			if (Model.Project == null)
				return;

			if (_deletedObjectsConflicts.FirstOrDefault(item => item.ModelObject.GetType() == Model.Project.GetType()
			                                                    && !item.SaveToDataBase) == null)
				return;

			foreach (SyncObject modelObject
				in GeoModelDataPortal.GetAllProjectCollections(Model.ProjectData)
					.SelectMany(coll => coll.Elements).Where(item => item.IsAddedOrModified))
			{
				modelObject.HasSavingConflict = true;
			}
		}

		/// <summary>
		/// Locks in order the project list, the shared collections (both with an empty project
		/// key), then each project collection followed by its dependents, all within one Begin/End
		/// locking pair.
		/// </summary>
		void LockObjectsAndCheckConflicts(ModelParts parts)
		{
			Database.BeginLockingObjects();

			if (parts.HasFlag(ModelParts.ProjectCollection))
			{
				LockObjectsAndCheckConflicts(Model.Projects, Guid.Empty);
			}

			if (parts.HasFlag(ModelParts.SharedModel))
			{
				foreach (SyncCollection.ISyncCollection collection in Model.SharedData)
				{
					LockObjectsAndCheckConflicts(collection, Guid.Empty);
				}
			}

			if (parts.HasFlag(ModelParts.ProjectModel))
			{
				foreach (SyncCollection.ISyncCollection collection in Model.ProjectData)
				{
					LockObjectsAndCheckConflicts(collection, Model.Project.Guid);

					if (collection.DependentCollsHelper != null)
					{
						LockDependentObjectsAndCheckConflicts(collection, collection.DependentCollsHelper.GetCollections(),
							key => collection.Elements.FirstOrDefault(item => item.Guid == key));
					}
				}
			}

			Database.EndLockingObjects();
		}

		void SetProjectDataStateAndKeysNew()
		{
			foreach (SyncObject modelObject in
				GeoModelDataPortal.GetAllProjectCollections(Model.ProjectData).SelectMany(coll => coll.Elements))
			{
				SetObjectStateAndKeyNew(modelObject);
			}
		}

		/// <summary>
		/// Dependents of the object whose ParentGuid matches its current Guid become Added and lose
		/// their conflict flag. Only state and flag change here.
		/// </summary>
		void SetDepndentObjectsStateNew([NotNull] SyncObject modelObject)
		{
			SyncCollection.ISyncCollection parentColl =
				Model.ProjectData.FirstOrDefault(coll => coll.ElementType == modelObject.GetType());

			if (parentColl == null || parentColl.DependentCollsHelper == null)
				return;

			foreach (SyncObject dependentObject in parentColl.DependentCollsHelper
				.GetCollections().SelectMany(coll => coll.Elements)
				.Where(item => item.ParentGuid == modelObject.Guid))
			{
				dependentObject.SetState(SyncObjectState.Added);
				dependentObject.HasSavingConflict = false;
			}
		}

		/// <summary>
		/// Returns true without calling the resolver when there are no conflicts; otherwise it
		/// returns the resolver's answer. On true, version conflicts chosen for overwrite take the
		/// server Version, so the model object's Version matches the locked row. Deleted objects
		/// chosen for saving are re-added with new keys. On false, the conflict flag is cleared on
		/// every processed object.
		/// </summary>
		bool ConflictsResolve()
		{
			if (!_objectVersionConflicts.Any() &&
			    (_deletedObjectsConflicts == null || !_deletedObjectsConflicts.Any()) && !_savingObjectsConflicts.Any())
			{
				return true; // No conflicts to resolve
			}

			bool resolveResult = _saveConflictsResolver.Solve(_objectVersionConflicts, _deletedObjectsConflicts,
				_savingObjectsConflicts);

			IEnumerable<SyncObject> processedObjects = _objectVersionConflicts.Select(item => item.ModelObject)
				.Concat(_savingObjectsConflicts.Select(item => item.Item1));
			if (_deletedObjectsConflicts != null)
			{
				processedObjects = processedObjects.Concat(_deletedObjectsConflicts.Select(item => item.ModelObject));
			}

			if (resolveResult)
			{
				// Update objects if user selected overwrite server data
				foreach (var conflict in _objectVersionConflicts.Where(versionConflict => versionConflict.SaveToDataBase))
				{
					conflict.ModelObject.HasSavingConflict = false;
					conflict.ModelObject.Version = conflict.DatabaseObject.Version;
				}

				if (_deletedObjectsConflicts != null)
				{
					HashSet<SyncObject> processedParents = null;

					foreach (ObjectDeletedConflict conflict in _deletedObjectsConflicts.Where(item => item.SaveToDataBase))
					{
						conflict.ModelObject.HasSavingConflict = false;

						// For ParentObjectNotExists the missing parent is re-created instead of
						// the child.
						SyncObject parentObject = conflict.ConflictType == SavingConflictsTypes.ParentObjectNotExists
							? conflict.Parent
							: conflict.ModelObject;

						processedParents = processedParents ?? new HashSet<SyncObject>();

						// The HashSet makes sure a parent shared by several conflicts is reset
						// only once.
						if (processedParents.Add(parentObject))
							SetObjectStateAndKeyNew(parentObject);
					}

					CheckIfProjectWasNotRestored();
				}
			}
			else
			{
				foreach (SyncObject modelObject in processedObjects)
				{
					modelObject.HasSavingConflict = false;
				}
			}

			_objectVersionConflicts.Clear();
			_savingObjectsConflicts.Clear();

			if (_deletedObjectsConflicts != null)
			{
				_deletedObjectsConflicts.Clear();
			}

			return resolveResult;
		}

		/// <summary>
		/// Marks an object Added with a fresh key from ModelKeysChanger and updates its dependents.
		/// A project object also triggers the same reset for all project data.
		/// </summary>
		void SetObjectStateAndKeyNew([NotNull] SyncObject modelObject)
		{
			modelObject.SetState(SyncObjectState.Added);
			modelObject.HasSavingConflict = false;
			_keysChanger.ResetObjectGuid(modelObject);
			SetDepndentObjectsStateNew(modelObject);

			if (modelObject.GetType() == Model.Projects.ElementType)
			{
				// Reset all project data keys
				SetProjectDataStateAndKeysNew();
			}
		}

		/// <summary>
		/// parts is passed by value, so if CheckIfProjectExists removes ProjectModel, the caller's
		/// value stays unchanged.
		/// </summary>
		public bool FindAndResolveConflicts(ModelParts parts)
		{
			CheckIfProjectExists(ref parts);

			LockObjectsAndCheckConflicts(parts);

			return ConflictsResolve();
		}
	}
}
