/*
 * Pushes a local project to a server database and then brings the local data in line with the
 * outcome. Three cases are tried in order. A project missing from the server, or one whose link is
 * deleted, is written whole. A local project at version 0 is written as a fresh copy. Otherwise
 * the local change log is replayed into server-side collections and saved through a server data
 * portal. Afterwards keys, short data and the change log are reconciled locally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonModel;
using CommonModel.SyncCollection;
using Dal.ChangeLog;
using Dal.DataPortal;
using Dal.Database;
using Dal.Database.DataAdapters;
using Dal.Database.TableQueries;
using Dal.DbConnectionBuilders;
using Dal.Exceptions;
using Dal.ObjectMappers;
using Dal.SavingConflicts;
using Dal.ServerProjectLinkInfo;

namespace Dal.Helpers
{
	internal sealed class LocalToServerModelSaver
	{
        /// <summary>
        /// Receives change log records collection by collection: added or modified objects are
        /// gathered with their state flags restored, and deleted keys are buffered until the
        /// collection is done.
        /// </summary>
        sealed class ModelStateFromChangeLogLoader : IChangeLogRecordsHandler
        {
            /// <summary>
            /// Stays null when no added or modified record was seen; callers read null as no
            /// changes.
            /// </summary>
            public LinkedList<SyncObject> ChangedObjects { get; private set; }
            
            public void ProcessDeletedItem(ChangeLogRecord record, IObjectMapper objectMapper)
			{
				_deletedElementsKeys = _deletedElementsKeys ?? new LinkedList<Guid>();
				_deletedElementsKeys.AddLast(record.ObjectGuid);
            }
            
            public void ProcessNewOrModifiedItem(ChangeLogRecord record, SyncObject modelObject)
            {
                ChangedObjects = ChangedObjects ?? new LinkedList<SyncObject>();
                ChangedObjects.AddLast(modelObject);
                // SetState adds its flag, so a record flagged with both leaves the object marked
                // Added and Modified.
                if (record.State.HasFlag(ObjectState.Added))
                {
                    modelObject.SetState(SyncObjectState.Added);
                }
                if (record.State.HasFlag(ObjectState.Modified))
                {
                    modelObject.SetState(SyncObjectState.Modified);
                }
            }
            
            /// <summary>
            /// Hands the buffered keys to the collection just finished and empties the buffer, so
            /// keys never leak into the next collection.
            /// </summary>
            public void CollectionProcessed(ISimpleSyncCollection collection)
            {
				if (_deletedElementsKeys == null || !_deletedElementsKeys.Any())
				{
					return;
				}
				collection.LoadKeysDeletedItems(_deletedElementsKeys);
				_deletedElementsKeys.Clear();
            }
            
            LinkedList<Guid> _deletedElementsKeys;
        }

		/// <summary>
		/// Saving covers the project collection and the project model, not shared data.
		/// </summary>
		private const ModelParts UsedModelParts = ModelParts.ProjectCollection | ModelParts.ProjectModel;

		private readonly LocalGeoModelDataPortal _localModelDataPortal;
		private readonly IObjectMapperList _objectsInfoList;
		private readonly ModelKeysChanger _keysChanger;
		private readonly IProjectMessagesReceiver _messagesReceiver;
		private readonly LinkInfoWorkHelper _linkInfoHelper;
		private readonly IModel _localModel;
		private readonly ChangeLogManager _changeLogManager;
		private readonly SqlDatabase _localDatabase;

		public LocalToServerModelSaver(
			LocalGeoModelDataPortal localModelDataPortal,
			IObjectMapperList objectsInfoList,
			ModelKeysChanger keysChanger,
			IProjectMessagesReceiver messagesReceiver)
		{
			_localModelDataPortal = localModelDataPortal;
			_objectsInfoList = objectsInfoList;
			_keysChanger = keysChanger;
			_messagesReceiver = messagesReceiver;
			_linkInfoHelper = _localModelDataPortal.LinkInfoHelper;
			_localModel = localModelDataPortal.Model;
			_localDatabase = localModelDataPortal.Database;
			_changeLogManager = new ChangeLogManager(_localDatabase, objectsInfoList);
		}

		/// <summary>
		/// linkInfo is filled whenever SaveModel hands back a project object, and is otherwise
		/// null.
		/// </summary>
		public bool SaveModelToServer(
			DbConnectionBuilder serverConnection,
			ISaveConflictsResolver saveConflictsResolver,
			out ServerProjectLinkInfoRecord linkInfo)
		{
			linkInfo = null;
			var serverDatabase = SqlDatabase.ServerDbInstance(_objectsInfoList);
			serverDatabase.OpenDb(serverConnection, true);
			SyncObject savedProject;
			var result = SaveModel(serverDatabase, saveConflictsResolver, out savedProject);
			if (savedProject != null)
			{
				linkInfo = _linkInfoHelper.UpdateLinkInfo(savedProject, serverDatabase, serverConnection, LastServerOperation.Save);
			}
			return result;
		}

		/// <summary>
		/// The whole-project cases come first; the change log is replayed only when neither
		/// applies. A null messages receiver counts as declining.
		/// </summary>
		private bool SaveModel(SqlDatabase serverDatabase, ISaveConflictsResolver saveConflictsResolver, out SyncObject savedProject)
		{
			if (ProccessIfProjectIsNew(serverDatabase, out savedProject))
			{
				return savedProject != null;
			}
			if (ProccessIfProjectCopyExist(serverDatabase, ref savedProject))
			{
				return savedProject != null;
			}
			var serverDataPortal = new ServerGeoModelDataPortal(serverDatabase, saveConflictsResolver, null, _localModel, _keysChanger);
			var changedObjects = LoadChangesIntoColections(_changeLogManager, serverDataPortal.GetCollections(UsedModelParts).ToArray());
			List<Tuple<Guid, SyncObject>> objectsOldKeys = null;
			if (changedObjects != null)
			{
				// Each changed object's key is recorded before the save, alongside the project key
				// below, so that a key changed by the save can be detected afterwards.
				objectsOldKeys = new List<Tuple<Guid, SyncObject>>(changedObjects.Select(item => Tuple.Create(item.Guid, item)));
			}
			var projectOldKey = _localModel.Project.Guid;
			try
			{
				if (!serverDataPortal.SaveModel(UsedModelParts))
				{
					// A rejected save still runs the finally block, which clears the server
					// portal's model state.
					return false;
				}
				UpdateLocalDataAfterSave(serverDatabase, changedObjects, objectsOldKeys, projectOldKey, out savedProject);
			}
			finally
			{
				serverDataPortal.ClearModelState(UsedModelParts);
			}
			return true;
		}

		/// <summary>
		/// Reloads savedProject from the server, rebuilds the change log, and writes short data
		/// columns back locally only when the project was not re-saved as new.
		/// </summary>
		private void UpdateLocalDataAfterSave(
			SqlDatabase serverDatabase,
			ICollection<SyncObject> changedObjects,
			IEnumerable<Tuple<Guid, SyncObject>> objectsOldKeys,
			Guid projectOldKey,
			out SyncObject savedProject)
		{
			savedProject = LoadServerProject(serverDatabase);
			var savedAsNew = ProccessRestoredObjects(objectsOldKeys, projectOldKey);
			ModifyChangeLog(changedObjects);
			if (changedObjects == null || savedAsNew)
			{
				return;
			}
			foreach (var changedObject in changedObjects)
			{
				_localDatabase.SaveObject(changedObject, false, ProcessedColumns.ShortDataColumns);
			}
		}

		private bool ProccessRestoredObjects(IEnumerable<Tuple<Guid, SyncObject>> objectsOldKeys, Guid projectOldKey)
		{
			// Example: if every tuple's stored Guid still equals its object's Guid and the project
			// key is unchanged, nothing happens; any difference saves the local project as new.
			if ((objectsOldKeys == null || objectsOldKeys.All(tuple => tuple.Item1 == tuple.Item2.Guid))
				&& _localModel.Project.Guid == projectOldKey)
			{
				return false;
			}
			_localModelDataPortal.SaveProjectDataAsNew();
			return true;
		}

		/// <summary>
		/// Returns true when this case settles the save, with savedProject null if nothing was
		/// written; returns false to let later steps run, leaving savedProject as the server's row
		/// or null.
		/// </summary>
		private bool ProccessIfProjectIsNew(SqlDatabase serverDatabase, out SyncObject savedProject)
		{
			savedProject = null;
			var linkInfo = _linkInfoHelper.LinkInfo;
			// A server on another database version is reported as lacking the linked project, and
			// nothing is saved.
			if (LinkInfoWorkHelper.HasDifferentDbVersion(serverDatabase, linkInfo))
			{
				if (_messagesReceiver != null)
				{
					_messagesReceiver.LinkedProjectDoesntExistOnServer();
				}
				return true;
			}
			var isLinked = linkInfo != null;
			var isDeleted = linkInfo != null && linkInfo.IsDeleted;
			savedProject = LoadServerProject(serverDatabase);
			// The server already holds this key and the link isn't deleted, so the incremental
			// path handles it.
			if (savedProject != null && !isDeleted)
			{
				return false;
			}
			// A live link whose project is missing on the server also falls through.
			if (savedProject == null && isLinked && !linkInfo.IsDeleted)
			{
				return false;
			}
			// What remains is an unlinked project absent from the server, or a deleted link, and
			// it is written only with the receiver's consent.
			if (_messagesReceiver == null || !_messagesReceiver.AddNewLocalProjectToServer())
			{
				savedProject = null;
				return true;
			}
			// Keys are renewed when a versioned project has no link, or when a deleted link's key
			// still exists on the server.
			if ((_localModel.Project.Version != 0 && linkInfo == null) || (isDeleted && savedProject != null))
			{
				_keysChanger.ResetProjectGuids();
			}
			WriteProjectToServerDb(serverDatabase);
			savedProject = _localModel.Project;
			return true;
		}

		/// <summary>
		/// Applies only at version 0; any other version leaves savedProject as it came in and
		/// returns false.
		/// </summary>
		private bool ProccessIfProjectCopyExist(SqlDatabase serverDatabase, ref SyncObject savedProject)
		{
			if (_localModel.Project.Version != 0)
			{
				return false;
			}
			if (_messagesReceiver == null || !_messagesReceiver.AddNewLocalProjectToServer())
			{
				savedProject = null;
			}
			else
			{
				_keysChanger.ResetProjectGuids();
				WriteProjectToServerDb(serverDatabase);
				savedProject = _localModel.Project;
			}
			return true;
		}

		/// <summary>
		/// Writes every project collection to the server and refreshes the local project row and
		/// short data in two transactions. The server transaction commits first, and both are
		/// rolled back on a DAL error.
		/// </summary>
		private void WriteProjectToServerDb(SqlDatabase serverDatabase)
		{
			var collections = _localModelDataPortal.GetCollections(UsedModelParts).ToArray();
			// Versions rise before the transactions start, for example from 0 to 1 for an object
			// never saved.
			foreach (var syncObject in collections.SelectMany(item => item.Elements))
			{
				syncObject.Version++;
			}
			try
			{
				serverDatabase.BeginSaveTransaction();
				_localDatabase.BeginSaveTransaction();
				_localDatabase.ClearTable(_localModel.Project.GetType());
				DbGateWay.InsertCollection(_localDatabase, _localModel.Projects);
				foreach (var collection in collections)
				{
					DbGateWay.InsertCollection(serverDatabase, collection);
					DbGateWay.UpdateCollectionShortData(_localDatabase, collection);
				}
				// A full write leaves nothing pending, so the change log is emptied inside the
				// local transaction.
				_changeLogManager.ClearChangeLog();
				serverDatabase.CommitTransaction();
				_localDatabase.CommitTransaction();
			}
			catch (DalException)
			{
				_localDatabase.RollbackTransaction();
				serverDatabase.RollbackTransaction();
				throw;
			}
		}

		private static ICollection<SyncObject> LoadChangesIntoColections(ChangeLogManager changesManager, ISimpleSyncCollection[] collections)
		{
			var loader = new ModelStateFromChangeLogLoader();
			changesManager.ProcessChangeLogRecords(collections, loader);
			return loader.ChangedObjects;
		}

		private void ModifyChangeLog(IEnumerable<SyncObject> changedObjects)
		{
			_changeLogManager.ClearChangeLog();
			if (changedObjects == null)
			{
				return;
			}
			// The log is rebuilt holding only objects still flagged added or modified after the
			// save.
			foreach (var changedObject in changedObjects.Where(item => item.IsAddedOrModified))
			{
				_changeLogManager.OnObjectSaved(changedObject);
			}
		}

		/// <summary>
		/// Finds the server's project row with the local project's key, or null if the server has
		/// none.
		/// </summary>
		private SyncObject LoadServerProject(SqlDatabase serverDatabase)
		{
			return serverDatabase.LoadObjects(
					_localModel.Projects.ElementType,
					SyncObjectQueriesTexts.FilterByKey.InitFilter(_localModel.Project.Guid))
				.Cast<object>()
				.FirstOrDefault() as SyncObject;
		}
	}
}
