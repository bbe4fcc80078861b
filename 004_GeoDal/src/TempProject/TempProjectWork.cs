/*
 * Manages a scratch local database file holding a temporary project with a fixed key, used to move
 * objects between models. CopyDataToTempProject creates or opens the file and writes selected
 * objects through ModelDataCopier in one transaction. InsertDataFromTempProject loads the file
 * into its own holder and merges it into the current model through ModelDataInserter. Model and
 * ApplicationDirectory supply the source model and the file path, so both are set before either
 * call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CommonModel;
using Dal;
using Dal.Database;
using Dal.DbConnectionBuilders;
using Dal.ObjectMappers;
using Sybedor.Import;
using Sybedor;
using Sybedor.Projects;
using Dal.Exceptions;
using GeoDal.Helpers;

namespace GeoDal.TempProject
{
	public sealed class TempProjectWork
    {
		private static TempProjectWork _tempProjectWork;

        /// <summary>
        /// The instance is created on first access and reused after that.
        /// </summary>
        public static TempProjectWork Instance
        {
            get
            {
                if (_tempProjectWork == null)
                    _tempProjectWork = new TempProjectWork(); 
                return _tempProjectWork;
            }
        }

		private Func<GeoLabModel> _getModelFunc;
		private readonly IObjectMapperList _objectsInfoList;

		public const string TempProjectGuid = "1b2b869c-5576-41af-adc5-9c9a2bb4f031";

		private TempProjectWork()
		{
			_objectsInfoList = ObjectMapperList.Create<GeoObjectMapperList>();
		}

		public Func<GeoLabModel> Model
		{
			set { _getModelFunc = value; }
		}
		
		public string FilePath { get; private set; }

		public static string DbFileName { get { return "TempProject.tmp"; } }

		public static Project CreateTempProject()
		{
			var project = new Project{Name = "Временный проект"};
			project.Guid = Guid.Parse(TempProjectGuid);
			project.Modify(SyncObjectState.Inserted);
			return project;
		}

		public string ApplicationDirectory
		{
			// The file path is built from the given directory and DbFileName.
			set { FilePath = Path.Combine(value, DbFileName); }
		}

		public bool IsTempProjectOpened { get; internal set; }
		
		public bool DoesTempProjectExist()
		{
			return File.Exists(FilePath);
		}

		/// <summary>
		/// If the existing file has a different database version, it is deleted and the copy
		/// restarts on a fresh file. If deletion fails, nothing is copied.
		/// </summary>
		public void CopyDataToTempProject(IEnumerable<SyncObject> syncObjects, bool copyDependencies)
		{
			var database = SqlDatabase.LocalDbInstance(_objectsInfoList);
			if (!DoesTempProjectExist())
			{
				database.CreateLocalDb(FilePath);
				database.SaveObject(CreateTempProject(), true);
			}
			else
			{
				try
				{
					database.OpenDb(new LocalDbConnectionBuilder(FilePath), true);
				}
				catch (DifferentDbVersionException)
				{
					if(ClearTempProject())
						CopyDataToTempProject(syncObjects, copyDependencies);
					return;
				}
			}
			// The whole copy runs in one save transaction, and the connection is closed even if
			// copying throws.
			var copier = new ModelDataCopier(database, _getModelFunc().ProjectData, Guid.Parse(TempProjectGuid), copyDependencies);
			try
			{
				database.BeginSaveTransaction();
				copier.CopyData(syncObjects);
				database.CommitTransaction();
			}
			finally
			{
				database.CloseConnection();
			}
		}

		public void InsertDataFromTempProject(ImportInputData inputData, CollectionNamesValidator validator)
		{
			var holder = new GeoModelHolder(null);
			holder.OpenLocalDb(FilePath);
			var inserter = new ModelDataInserter(holder.Model, _getModelFunc(), inputData, validator);
			inserter.InsertData();
			holder.CloseDb();
		}

		/// <summary>
		/// Returns false when an IO or access error prevents deletion; other exceptions propagate.
		/// A missing file counts as cleared, because File.Delete does not throw for it.
		/// </summary>
		public bool ClearTempProject()
		{
			var isCleared = false;
			try
			{
				File.Delete(FilePath);
				isCleared = true;
			}
			catch (IOException)
			{
				//File Is In Use
			}
			catch (UnauthorizedAccessException)
			{
				//File Is In Use
			}
			return isCleared;
		}
	}
}
