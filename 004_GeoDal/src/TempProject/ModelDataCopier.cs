/*
 * Copies selected model objects into another database under a temporary project key, together with
 * the objects they rely on. CopyData saves one batch of a single type and always adds probe
 * experiments. When dependency copying is requested, it also follows type-specific links: holes to
 * probes and layer content, soundings and impeller tests to holes or IGE content, and stamp tests
 * to parent holes. Each related batch goes through CopyData again. Every save swaps in the
 * temporary key only for the database call and then restores the original keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonModel;
using GeoDal.Helpers;
using Sybedor;
using Sybedor.Holes;
using Sybedor.Impeller;
using Sybedor.Models;
using Sybedor.Probes;
using Sybedor.Probes.ExperimentsHelper;
using Sybedor.StatZnd.Points;
using Sybedor.Stamp;
using Sybedor.Holes.Layers;
using Dal.Database;
using CommonModel.SyncCollection;
using Sybedor.DynZnd;

namespace GeoDal.TempProject
{
	internal sealed class ModelDataCopier
	{
		private readonly SqlDatabase _database;
		private readonly ProjectData _projectData;
		private readonly Guid _tmpProjectKey;
		private readonly bool _copyDependencies;

		public ModelDataCopier(SqlDatabase database, ProjectData projectData, Guid tmpProjectKey, bool copyDependencies)
		{
			_database = database;
			_projectData = projectData;
			_tmpProjectKey = tmpProjectKey;
			_copyDependencies = copyDependencies;
		}

		/// <summary>
		/// The input is materialised once. The batch type is taken from the first element and used
		/// for all of them, and an empty input returns without touching the database.
		/// </summary>
		public void CopyData(IEnumerable<SyncObject> syncObjects)
		{
			SyncObject[] targetObjs = syncObjects.ToArray();
			SyncObject first = targetObjs.FirstOrDefault();
			if (first == null)
				return;
			// The project key is set to the temporary key only while saving, then restored.
			var type = first.GetType();
			SaveWithTmpProjectKey(targetObjs, type);
			CopyRequiredDependencies(targetObjs, type);
			if (_copyDependencies)
				CopyDependencies(targetObjs, type);
		}

		//Always copying dependencies
		private void CopyRequiredDependencies(IEnumerable<SyncObject> syncObjects, Type syncObjectType)
		{
			if (syncObjectType == typeof(SoilProbe))
				CopyProbesExperiments(syncObjects, SoilProbeExperimentsHelper.Instance);
			else if (syncObjectType == typeof(WaterProbe))
				CopyProbesExperiments(syncObjects, WaterProbeExperimentsHelper.Instance);
		}

		//Copying only at the user's request
		private void CopyDependencies(IEnumerable<SyncObject> syncObjects, Type syncObjectType)
		{
			if (syncObjectType == typeof(Hole))
				CopyHolesDependencies(syncObjects);
			else if (syncObjectType == typeof(StatZndPoint))
				CopyHoleReferences(syncObjects.Cast<StatZndPoint>(), znd => znd.GeoHoleGuid, znd => znd.Layers);
			else if (syncObjectType == typeof(DynZndPoint))
				CopyHoleReferences(syncObjects.Cast<DynZndPoint>(), znd => znd.HoleGuid, znd => znd.Layers);
			else if (syncObjectType == typeof(StampExperiment))
				CopyStampDependencies(syncObjects);
			else if (syncObjectType == typeof(ImpellerExperiment))
				CopyHoleReferences(syncObjects.Cast<ImpellerExperiment>(), imp => imp.GeoHoleGuid, imp => imp.Layers);
		}

		/// <summary>
		/// Experiments of all given probes are flattened and grouped by runtime type, since each
		/// save handles one type. For example, three probes whose experiments have two types lead
		/// to two saves.
		/// </summary>
		private void CopyProbesExperiments(IEnumerable<SyncObject> probes, ProbeExperimentsHelper helper)
		{
			var grouped = probes.SelectMany(helper.GetProbeExperiments).GroupBy(item => item.GetType());
			foreach (IGrouping<Type,SyncObject> group in grouped)
			{
				SaveWithTmpProjectKey(group.ToArray(), group.Key);
			}
		}

		/// <summary>
		/// Probes are copied hole by hole through CopyData, which also copies their experiments.
		/// IGE and water horizon keys are gathered over all holes, with empty Guids skipped, and
		/// their content is copied once at the end.
		/// </summary>
		private void CopyHolesDependencies(IEnumerable<SyncObject> holes)
		{
			var egeKeysList = new List<Guid>();
			var waterLayerKeysList = new List<Guid>();
			foreach (Hole hole in holes.Cast<Hole>())
			{
				//Copying probes
				CopyData(_projectData.SoilProbeCol.Where(item => item.ParentGuid == hole.Guid));
				CopyData(_projectData.WaterProbeCol.Where(item => item.ParentGuid == hole.Guid));
				//Collecting IGE keys
				egeKeysList.AddRange(hole.GeoLayers.Select(item => item.Ige).Where(key => key != Guid.Empty));
				//Collecting water layers keys
				waterLayerKeysList.AddRange(hole.WaterLayers.Select(item => item.WaterHorizonGuid).Where(key => key != Guid.Empty));
			}
			//Copying IGE
			if(egeKeysList.Count != 0)
				CopyLayersContent(egeKeysList, _projectData.IgeCol);
			//Copying water layers
			if(waterLayerKeysList.Count != 0)
				CopyLayersContent(waterLayerKeysList, _projectData.WaterHorizonCol);
		}

		/// <summary>
		/// An object with a non-empty hole key pulls in that hole through CopyData. An object
		/// without one contributes the IGE keys of its own layers instead, so only one of the two
		/// paths applies to each object.
		/// </summary>
		private void CopyHoleReferences<T>(IEnumerable<T> objects, Func<T, Guid> getHoleKey, Func<T, GeoLayerCollection> getLayers)
			where T : SyncObject
		{
			var layerGuidsList = new List<Guid>();
			var holeKeys = new List<Guid>();
			foreach (T obj in objects)
			{
				if (getHoleKey(obj) != Guid.Empty)
					holeKeys.Add(getHoleKey(obj));
				else
					layerGuidsList.AddRange(getLayers(obj).Select(item => item.Ige).Where(key => key != Guid.Empty));
			}
			if (layerGuidsList.Count != 0)
				CopyLayersContent(layerGuidsList, _projectData.IgeCol);
			if (holeKeys.Count != 0)
				CopyData(_projectData.HoleCol.Where(item => holeKeys.Distinct().Any(key => key == item.Guid)));
		}

		private void CopyStampDependencies(IEnumerable<SyncObject> stamps)
		{
			//Copying parent holes
			IEnumerable<Guid> holeKeys = stamps.Select(stamp => stamp.ParentGuid);
			// Parent keys are matched against the project's holes, so only holes that exist in the
			// project data are copied.
			CopyData(_projectData.HoleCol.Where(item => holeKeys.Distinct().Any(key => key == item.Guid)));
		}

		private void CopyLayersContent(IEnumerable<Guid> contentKeys, ISimpleSyncCollection contentColl)
		{
			// Selection walks the collection's elements, so a key that appears several times in
			// the list still yields each element once.
			CopyData(contentColl.Elements.Where(item => contentKeys.Distinct().Any(key => key == item.Guid)));
		}

		/// <summary>
		/// Original keys are captured by index before being overwritten. The finally block puts
		/// them back even when the save throws, so the in-memory objects keep their own project
		/// keys.
		/// </summary>
		private void SaveWithTmpProjectKey(SyncObject[] syncObjects, Type type)
		{
			var originalKeys = syncObjects.Select(item => item.ProjectGuid).ToArray();
			SetTmpProjectKey(syncObjects);
			try
			{
				_database.SaveNonStateSyncObjects(syncObjects, type);
			}
			finally
			{
				for (int i = 0; i < syncObjects.Length; i++)
					syncObjects[i].ProjectGuid = originalKeys[i];
			}
		}

		private void SetTmpProjectKey(IEnumerable<SyncObject> syncObjects)
		{
			foreach (SyncObject syncObject in syncObjects)
				syncObject.ProjectGuid = _tmpProjectKey;
		}
	}
}
