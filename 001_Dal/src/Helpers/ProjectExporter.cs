/*
 * Writes a project from a data portal into a newly created local database file. The file receives
 * the project row, every shared data object and the project model collections, plus change log
 * entries for project objects. One local database instance is reused across calls, and its
 * connection is closed after each export even on failure. Only SaveProjectToFile writes link info.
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
using Dal.DbConnectionBuilders;
using Dal.ObjectMappers;
using Dal.ServerProjectLinkInfo;

namespace Dal.Helpers
{
    internal sealed class ProjectExporter
    {
    	private readonly SqlDatabase _database;
    	private readonly ChangeLogManager _changeLogManager;
		private readonly IObjectMapperList _objectsInfoList;

		/// <summary>
		/// Saves all columns without touching the change log; this is the path used for shared
		/// data.
		/// </summary>
		private void SaveObject(SyncObject syncObject)
		{
			_database.SaveObject(syncObject, true, ProcessedColumns.AllColumns);
		}

		/// <summary>
		/// Project objects flagged added or modified are also logged, so the file keeps their
		/// pending changes.
		/// </summary>
		private void SaveProjectObject(SyncObject syncObject)
		{
			SaveObject(syncObject);
			if (syncObject.IsAddedOrModified)
			{
				_changeLogManager.OnObjectSaved(syncObject);
			}
		}

		private void SaveModel(IEnumerable<ISimpleSyncCollection> collections, Guid projectGuid)
        {
            foreach (var collection in collections)
            {
                // Deleted keys are logged for each collection before its remaining elements are
                // saved.
                foreach (var deletedKey in collection.DeletedElementsKeys)
                {
                    _changeLogManager.OnObjectDeleted(collection.ElementType, deletedKey);
                }
                foreach (var syncObject in collection.Elements)
                {
					// Every element is stamped with the exported project's key before it is saved.
					syncObject.ProjectGuid = projectGuid;
                    SaveProjectObject(syncObject);
                }
            }
        }
        
        public ProjectExporter(IObjectMapperList objectsInfoList)
    	{
    		_objectsInfoList = objectsInfoList;
			_database = SqlDatabase.LocalDbInstance(objectsInfoList);
			_changeLogManager = new ChangeLogManager(_database, objectsInfoList);
    	}
        
		public void SaveDeletedProjectToFile(GeoModelDataPortal modelDataPortal, string filePath)
		{
			if (modelDataPortal == null)
			{
				throw new ArgumentNullException("modelDataPortal");
			}
			try
			{
				// File creation runs inside the try, so a failure here still closes the
				// connection.
				_database.CreateLocalDb(filePath);
				var model = modelDataPortal.Model;
				SaveProjectObject(model.Project);
				foreach (var syncObject in model.SharedData.SelectMany(collection => collection.Elements))
				{
					SaveObject(syncObject);
				}
				var collections = modelDataPortal.GetCollections(ModelParts.ProjectModel);
				SaveModel(collections, model.Project.Guid);
			}
			finally
			{
				_database.CloseConnection();	
			}
		}

		public void SaveProjectToFile(GeoModelDataPortal modelDataPortal, bool isLocalDb, string filePath)
		{
			if (modelDataPortal == null)
			{
				throw new ArgumentNullException("modelDataPortal");
			}
			try
			{
				_database.CreateLocalDb(filePath);
				var database = modelDataPortal.Database;
				var linkInfoHelper = new LinkInfoWorkHelper(_database);
				var model = modelDataPortal.Model;
				if (isLocalDb)
				{
					// A local source passes on its change log, and its link info when it has some.
					var changeLogManager = new ChangeLogManager(database, _objectsInfoList);
					changeLogManager.CopyTo(_database);
					var sourceLog = new LinkInfoWorkHelper(database);
					// A file never exchanged with a server has no link to carry over.
					if (sourceLog.LinkInfo != null)
					{
						linkInfoHelper.NewLinkInfo();
						linkInfoHelper.LinkInfo.CopyData(sourceLog.LinkInfo);
						linkInfoHelper.SaveLinkInfo();
					}
				}
				else
				{

					// For a server source, link info is built from the source connection with no
					// last operation recorded.
					linkInfoHelper.UpdateLinkInfo(model.Project, database, modelDataPortal.Database.ConnectionBuilder, LastServerOperation.None);
				}
				SaveProjectObject(model.Project);
				foreach (var syncObject in model.SharedData.SelectMany(collection => collection.Elements))
				{
					SaveObject(syncObject);
				}
				var collections = modelDataPortal.GetCollections(ModelParts.ProjectModel);
				SaveModel(collections, model.Project.Guid);
			}
			finally
			{
				_database.CloseConnection();
			}
		}
    }
}
