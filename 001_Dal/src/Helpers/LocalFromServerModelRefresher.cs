/*
 * Replaces the local project's data with the copy held on the server. RefreshModelFromServer looks
 * up the project on the server by the local project's key and has CanLoadProject decide whether it
 * may be used. It then updates the link info and has a server data portal refill the in-memory
 * project model, after which SaveDataToLocalDb writes that model into the local database in one
 * transaction and clears the change log. If a DalException occurs during the refill or save, the
 * local model is reloaded from the local database and the exception is rethrown.
 */
using Dal.ObjectMappers;
using System.Linq;

using CommonModel;
using SyncCollection = CommonModel.SyncCollection;
using Dal.ChangeLog;
using Dal.Database;
using Dal.Database.DataAdapters;
using Dal.DataPortal;
using Dal.DbConnectionBuilders;
using Dal.Exceptions;
using Dal.ServerProjectLinkInfo;
using Dal.Database.TableQueries;

namespace Dal.Helpers
{
	sealed class LocalFromServerModelRefresher
	{
		#region Fields

		/// <summary>
		/// These parts are reloaded from the local database when the server refresh fails,
		/// restoring both the project list and the project data.
		/// </summary>
		const ModelParts UsedModelParts = ModelParts.ProjectCollection | ModelParts.ProjectModel;

		readonly ChangeLogManager _changeLogManager;
		readonly IModel _localModel;
		readonly LocalGeoModelDataPortal _localModelDataPortal;
		readonly IObjectMapperList _objectsInfoList;
		readonly ModelKeysChanger _keysChanger;

		#endregion

		#region Public methods

		public LocalFromServerModelRefresher(LocalGeoModelDataPortal localModelDataPortal,
			IObjectMapperList objectsInfoList, ModelKeysChanger keysChanger)
		{
			_localModelDataPortal = localModelDataPortal;
			_objectsInfoList = objectsInfoList;
			_keysChanger = keysChanger;
			_localModel = _localModelDataPortal.Model;
			// The change log manager works on the local database, so SaveDataToLocalDb can clear
			// the local change records once the server data is written.
			_changeLogManager = new ChangeLogManager(_localModelDataPortal.Database, objectsInfoList);
		}

		public bool RefreshModelFromServer(DbConnectionBuilder serverConnection, IProjectMessagesReceiver messagesReceiver,
			out ServerProjectLinkInfoRecord linkInfo)
		{
			linkInfo = null;
			SqlDatabase serverDatabase = SqlDatabase.ServerDbInstance(_objectsInfoList);
			serverDatabase.OpenDb(serverConnection, true);
            // Finds the server project row by the local project's Guid; the result is null when no
            // row matches.
            var project = serverDatabase.LoadObjects(_localModel.Projects.ElementType,
				SyncObjectQueriesTexts.FilterByKey.InitFilter(_localModel.Project.Guid)).FirstOrDefault() as SyncObject;

			// On refusal linkInfo stays null, and neither the model nor the local database has
			// been touched yet.
			if (!CanLoadProject(project, messagesReceiver, _localModelDataPortal.LinkInfoHelper, serverDatabase))
				return false;

			_localModelDataPortal.LinkInfoHelper.UpdateLinkInfo(project, serverDatabase, serverConnection,
				LastServerOperation.Load);
			linkInfo = _localModelDataPortal.LinkInfoHelper.LinkInfo;

			// The local model must hold exactly one project, since Single throws otherwise; its
			// data is overwritten with the server record before the project model is refreshed.
			_localModel.Projects.Elements.Single().CopyData(project);
			// The server portal is given the local model, so its refresh works on the same
			// collections that SaveDataToLocalDb then writes out.
			var serverModelDataPortal = new ServerGeoModelDataPortal(serverDatabase, null, null,
				_localModel, _keysChanger);

			try
			{
				serverModelDataPortal.RefreshModel(ModelParts.ProjectModel);
				SaveDataToLocalDb(project);
			}
			catch (DalException)
			{
				// Возвращаем модель в первоначальное состояние
				_localModelDataPortal.RefreshModel(UsedModelParts);
				// Only DalException triggers the reload. Any other exception passes through
				// without it, and the link info has already been updated by then.
				throw;
			}

			return true;
		}

		#endregion

		#region Private methods

        /// <summary>
        /// Reports the reason for a refusal through messagesReceiver. A missing project counts as
        /// "doesn't exist" when there is no link or the link is deleted, and as "linked project
        /// missing" when a live link exists. A database version mismatch is also reported as a
        /// missing linked project. An existing project whose link is marked deleted is reported as
        /// not existing.
        /// </summary>
        static bool CanLoadProject(SyncObject project, IProjectMessagesReceiver messagesReceiver,
			LinkInfoWorkHelper linkInfoHelper, SqlDatabase database)
		{
			ServerProjectLinkInfoRecord linkInfo = linkInfoHelper.LinkInfo;

			if (project == null)
			{
				if (linkInfo == null || linkInfo.IsDeleted)
				{
					messagesReceiver.ProjectDoesntExistOnServer();
				}
				else
				{
					messagesReceiver.LinkedProjectDoesntExistOnServer();
				}
				return false;
			}

			if (LinkInfoWorkHelper.HasDifferentDbVersion(database, linkInfo))
			{
				messagesReceiver.LinkedProjectDoesntExistOnServer();
				return false;
			}

			if (linkInfo != null && linkInfo.IsDeleted)
			{
				messagesReceiver.ProjectDoesntExistOnServer();
				return false;
			}

			return true;
		}

		void SaveDataToLocalDb(SyncObject project)
		{
			SqlDatabase localDatabase = _localModelDataPortal.Database;

			try
			{
				localDatabase.BeginSaveTransaction();
				localDatabase.SaveObject(project, false, ProcessedColumns.AllColumns);

				// Копируем данные из новой модели в локальную модель
				foreach (SyncCollection.ISimpleSyncCollection collection in _localModelDataPortal.GetCollections(
					ModelParts.ProjectModel))
				{
					// Each project table is emptied and refilled from the model, so rows that are
					// absent on the server disappear locally as well.
					localDatabase.ClearTable(collection.ElementType);
					DbGateWay.InsertCollection(localDatabase, collection);
				}

				// The change log is cleared inside the same transaction, so a rollback keeps the
				// old log together with the old data.
				_changeLogManager.ClearChangeLog();
				localDatabase.CommitTransaction();
			}
			catch (DalException)
			{
				localDatabase.RollbackTransaction();
				throw;
			}
		}

		#endregion
	}
}
