/*
 * Extends ModelHolder for GeoLabModel with geo-specific object mappers and a key changer that
 * reads the current Model lazily. It adds creating a local database, importing experiments into
 * the project data, building a change log manager over the same database and mappers, and
 * regenerating the keys of a local project. The connection id given at construction decides how
 * Name is chosen.
 */
using System;
using CommonModel.SyncCollection;
using Dal;
using Dal.ChangeLog;
using Dal.Helpers;
using Dal.ObjectMappers;
using GeoDal.Helpers;
using Sybedor;
using Sybedor.Holes;
using Sybedor.Holes.Layers;
using Sybedor.Import;
using Sybedor.Probes.ExperimentsHelper;
using Sybedor.Projects;

namespace GeoDal
{
	public class GeoModelHolder : ModelHolder<GeoLabModel>
	{
		public Guid ConnectionGuid { get; private set; }

		protected override ObjectsWithDependeciesKeysChanger CreateDependentKeysChanger()
		{
			// The lambda defers reading Model until the changer runs, so the changer works on
			// whichever model is loaded at that time.
			return new GeoObjectsWithDependeciesKeysChanger(() => Model, false);
		}

		public GeoModelHolder(IProjectMessagesReceiver messagesReceiver, Guid connectionId = default(Guid))
			: base(messagesReceiver, ObjectMapperList.Create<GeoObjectMapperList>())
		{
			ConnectionGuid = connectionId;
		}

		/// <summary>A new file without a given project gets a new one from the model's project collection.</summary>
		public void CreateLocalDb(string filePath, Project project)
		{
			base.CreateLocalDb(filePath, project ?? Model.Projects.Create());
		}

		public void ImportExperiments(ImportInputData inputData, CollectionNamesValidator validator)
		{
			var importer = new ExperimentsImporter(Model.ProjectData, inputData, validator, this.ObjectsInfoList);
			importer.Import();
		}

		public ChangeLogManager CreateChangeLogManager()
		{
			return new ChangeLogManager(this.ModelDataPortal.Database, this.ObjectsInfoList);
		}

		/// <summary>
		/// Keys are reset in memory first, then the data is saved as new, and only then is the
		/// change log cleared. A non-local project or a portal that is not local stops the method
		/// early.
		/// </summary>
		public void ResetLocalProjectGuids()
		{
			if (!IsLocalProject)
				return;
			GetModelKeysChanger().ResetProjectGuids();
			var portal = PortalAsLocal;
			if (portal == null)
				return;
			portal.SaveProjectDataAsNew();
			CreateChangeLogManager().ClearChangeLog();
		}

		/// <summary>
		/// With a non-empty connection id, the project name is used when a project is loaded. In
		/// every other case the database name from the connection builder is returned.
		/// </summary>
		public string Name
		{
			get
			{
				if (Model == null)
					return null;
				Project project = Model.Project;
				if (ConnectionGuid != Guid.Empty)
				{
					if (project == null)
						return ModelDataPortal.Database.ConnectionBuilder.DatabaseName;
					return project.Name;
				}
				return ModelDataPortal.Database.ConnectionBuilder.DatabaseName;
			}
		}
	}
}
