/*
 * Merges the contents of a source model into a destination model. Unless everything is inserted as
 * new, InsertData first validates: collections are checked against their destination counterparts
 * and probes against the source holes. A failed name check stops the insert; otherwise invalid
 * items are removed. Each source item is then offered to the import helper. When it returns an
 * object, the item leaves the source and dependents are updated to that object; when it returns
 * null, the item gets a new Guid. Whatever remains in the source is finally added to the matching
 * destination collections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonModel;
using CommonModel.SyncCollection;
using Dal;
using Dal.ChangeLog;
using Dal.DataPortal;
using Dal.ObjectMappers;
using GeoDal.Helpers;
using Sybedor;
using Sybedor.Holes;
using Sybedor.Iges;
using Sybedor.Import;
using Sybedor.Probes;
using Sybedor.Projects;
using Sybedor.Stamp;
using Sybedor.WaterHorizons;

namespace GeoDal.TempProject
{
	internal sealed class ModelDataInserter
	{
		private readonly GeoLabModel _sourceModel;
		private readonly GeoLabModel _destinationModel;
		private readonly ImportInputData _inputData;
		private readonly CommonObjectsImportHelper _importHelper;
		private readonly CollectionNamesValidator _validator;

		private void ChangeObjectsKeysAndNames()
		{
			//SharedData
			ProccessCollectionsData(_sourceModel.SharedData, _destinationModel.SharedData);

			//ProjectData
			ISyncCollection[] contentColls = new ISyncCollection[]
			{
				_sourceModel.ProjectData.IgeCol, _sourceModel.ProjectData.WaterHorizonCol,
				_sourceModel.ProjectData.HoleCol, _sourceModel.ProjectData.SoilProbeCol,
				_sourceModel.ProjectData.WaterProbeCol
			};
			//Note: all content collections should be always defined in the top of the circle, because they are used by the other ones.
			ProccessCollectionsData(contentColls.Concat(_sourceModel.ProjectData.Except(contentColls)), _destinationModel.ProjectData);
		}

		/// <summary>
		/// Elements are copied to an array because items are deleted from the source collection
		/// during the loop. Each kind of key changer is created only when first needed, at most
		/// once per collection.
		/// </summary>
		private void ProcessCollectionItems(ISyncCollection sourceColl, ISyncCollection destColl)
		{
			var dependanciesChanger = default(GeoObjectsWithDependeciesKeysChanger);
			var resetChanger = default(GeoObjectsWithDependeciesKeysChanger);

			bool canOverwrite = _inputData.CanOverwriteObjects(sourceColl.ElementType);
			foreach (SyncObject item in sourceColl.Elements.ToArray())
			{
				var addedItem = _importHelper.AddObjectToCollection(destColl, item, canOverwrite);
				if (addedItem == null)
				{
					// The reset changer is built with true and the dependency changer with false.
					// A rejected item keeps its place in the source under a fresh Guid, so it is
					// later inserted as a new object.
					resetChanger = resetChanger ?? new GeoObjectsWithDependeciesKeysChanger(() => _sourceModel, true);
					resetChanger.ResetObjectGuid(item);
				}
				else
				{
					sourceColl.DeleteItem(item.Guid);//Delete created object from source collection
					dependanciesChanger = dependanciesChanger ?? new GeoObjectsWithDependeciesKeysChanger(() => _sourceModel, false);
					dependanciesChanger.UpdateDependentKeys(addedItem, item.Guid);
				}
			}
		}

		/// <summary>
		/// Only items still in the source after processing are added. Each non-empty collection
		/// goes to the first destination collection with the same element type.
		/// </summary>
		private void InsertToDestionationModel()
		{
			foreach(ISyncCollection coll in _sourceModel.SharedData.Where(_collectionsFilter))
				_destinationModel.SharedData.First(item => item.ElementType == coll.ElementType)
					.AddRange(coll.Elements);

			foreach (ISyncCollection coll in _sourceModel.ProjectData.Where(_collectionsFilter))
				_destinationModel.ProjectData.First(item => item.ElementType == coll.ElementType)
					.AddRange(coll.Elements);
		}

		/// <summary>
		/// Each non-empty source collection is paired with the first destination collection of its
		/// element type. First throws if there is none.
		/// </summary>
		private void ProccessCollectionsData(IEnumerable<ISyncCollection> sourceCollections, IReadOnlyCollection<ISyncCollection> destColls)
		{
			foreach (ISyncCollection sourceColl in sourceCollections.Where(_collectionsFilter))
				ProcessCollectionItems(sourceColl, destColls.First(coll => coll.ElementType == sourceColl.ElementType));
		}

		/// <summary>
		/// Probe collections are validated against the source holes rather than against the
		/// destination. IGE and water horizon collections are left out of RemoveInvalidItems.
		/// </summary>
		private bool ValidateCollections()
		{
			if (_inputData.InsertAllAsNew)
				return true;
			foreach (ISyncCollection sourceColl in _sourceModel.SharedData.Where(_collectionsFilter))
			{
				var destColl = _destinationModel.SharedData.First(coll => coll.ElementType == sourceColl.ElementType);
				_validator.ValidateCollection(sourceColl.Elements, destColl.Elements);
			}

			foreach (ISyncCollection sourceColl in _sourceModel.ProjectData.Where(_collectionsFilter))
			{
				if (sourceColl is SoilProbeCollection)
					_validator.ValidateSoilProbeColl(_sourceModel.ProjectData.SoilProbeCol, _sourceModel.ProjectData.HoleCol);
				else if (sourceColl is WaterProbeCollection)
					_validator.ValidateWaterProbeColl(_sourceModel.ProjectData.WaterProbeCol, _sourceModel.ProjectData.HoleCol);
				else
				{
					ISyncCollection destColl = _destinationModel.ProjectData.First(coll => coll.ElementType == sourceColl.ElementType);
					_validator.ValidateCollection(sourceColl.Elements, destColl.Elements);
				}
			}

			if (!_validator.CheckCollectionsNames())
				return false;

			foreach(ISyncCollection coll in _sourceModel.SharedData.Where(_collectionsFilter).Concat(_sourceModel.ProjectData.Where(_collectionsFilter).Where(item => item.ElementType != typeof(Ige) && item.ElementType != typeof(WaterHorizon))))
				_validator.RemoveInvalidItems(coll);

			return true;
		}

		//Filter for collections
		private readonly Func<ISyncCollection, bool> _collectionsFilter = item => item.Elements.Any();

		public ModelDataInserter(GeoLabModel sourceModel, GeoLabModel destinationModel, ImportInputData inputData, CollectionNamesValidator validator)
		{
			_sourceModel = sourceModel;
			_destinationModel = destinationModel;
			_inputData = inputData;
			_validator = validator;
			// This assignment changes the validator passed in, pointing its dependency lookups at
			// this inserter's source model.
			_validator.DependeciesFinder = new GeoObjectsDependenciesFinder(() => _sourceModel);
			_importHelper = new CommonObjectsImportHelper { Inputs = inputData };
		}

		public void InsertData()
		{
			if (!ValidateCollections())
				return;
			ChangeObjectsKeysAndNames();
			InsertToDestionationModel();
		}
	}
}
