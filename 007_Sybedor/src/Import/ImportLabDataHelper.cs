using System;
using System.Collections.Generic;
using System.Linq;
using CommonModel;
using CommonModel.SyncCollection;
using Sybedor.Holes;
using Sybedor.Models;
using Sybedor.Probes;
using Sybedor.Probes.ExperimentsHelper;

namespace Sybedor.Import
{
    /// <summary>
    /// Puts imported holes, probes and other objects into the project: an object matching a
    /// project object (see GetSearchFunc) is merged into it, any other one is added as new.
    /// </summary>
    public class ImportLabDataHelper : BaseImportObjectsHelper
    {
        private readonly List<Hole> _addedHoles = new List<Hole>();

        /// <summary>
        /// Returns the project object that now stands for the imported one; its data is replaced
        /// when the options allow overwriting objects of its type.
        /// </summary>
        public T AddObjectToCollection<T>(SyncCollection<T> collection, T objectToAdd) where T : SyncObject, new()
        {
            var copyData = Inputs != null && Inputs.CanOverwriteObjects(typeof(T));
            return AddObjectToCollection(collection, objectToAdd, out _, copyData);
        }

        /// <param name="changed">True when the object was merged into an existing project object.</param>
        public T AddObjectToCollection<T>(SyncCollection<T> collection, T objectToAdd, out bool changed, bool copyData)
            where T : SyncObject, new()
        {
            changed = false;
            if (Inputs != null && Inputs.InsertAllAsNew)
            {
                if (objectToAdd is INamedObject named)
                    named.Name += Inputs.NameSuffix;
                return AddAsNew(collection, objectToAdd);
            }

            var searchFunc = GetSearchFunc(objectToAdd);
            var existing = collection.FirstOrDefault(item => !HasImportedObjectKey(item) && searchFunc(item));
            if (existing == null)
                return AddAsNew(collection, objectToAdd);

            changed = true;
            AddImportedObjectKey(existing);
            if (copyData)
            {
                if (existing is SoilProbe)
                    CopyExistedProbeData(SoilProbeExperimentsHelper.Instance, objectToAdd, existing);
                else if (existing is WaterProbe)
                    CopyExistedProbeData(WaterProbeExperimentsHelper.Instance, objectToAdd, existing);
                else
                {
                    existing.CopyData(objectToAdd);
                    existing.Modify(SyncObjectState.Modified);
                }
            }
            return existing;
        }

        public SoilProbe AddSoilProbeToCollection(ProjectData projectData, SoilProbe probe, Guid parentGuid)
        {
            probe.ParentGuid = parentGuid;
            return AddObjectToCollection(projectData.SoilProbeCol, probe, out _, Inputs == null || Inputs.OverwriteSoilProbes);
        }

        public WaterProbe AddWaterProbeToCollection(ProjectData projectData, WaterProbe probe, Guid parentGuid)
        {
            probe.ParentGuid = parentGuid;
            return AddObjectToCollection(projectData.WaterProbeCol, probe, out _, Inputs == null || Inputs.OverwriteWaterProbes);
        }

        /// <summary>
        /// Removes the holes this import added that got no soil or water probe.
        /// </summary>
        public void DeleteHolesWithoutProbes(ProjectData projectData)
        {
            foreach (var hole in _addedHoles)
            {
                if (!projectData.SoilProbeCol.Any(probe => probe.ParentGuid == hole.Guid)
                    && !projectData.WaterProbeCol.Any(probe => probe.ParentGuid == hole.Guid))
                    projectData.HoleCol.Remove(hole);
            }
            _addedHoles.Clear();
        }

        private T AddAsNew<T>(SyncCollection<T> collection, T objectToAdd) where T : SyncObject, new()
        {
            // An object from another copy of this project may bring a key the project already has.
            if (objectToAdd.Guid == Guid.Empty || collection.Find(objectToAdd.Guid) != null)
                objectToAdd.NewGuid();
            collection.Add(objectToAdd);
            // A probe added as new is saved with its experiments, as new records of their own.
            var experimentsHelper = objectToAdd is SoilProbe ? SoilProbeExperimentsHelper.Instance
                : objectToAdd is WaterProbe ? WaterProbeExperimentsHelper.Instance : (ProbeExperimentsHelper)null;
            foreach (var experiment in experimentsHelper?.GetProbeExperiments(objectToAdd) ?? Enumerable.Empty<SyncObject>())
            {
                experiment.NewGuid();
                experiment.ParentGuid = objectToAdd.Guid;
                experiment.Modify(SyncObjectState.Added);
            }
            AddImportedObjectKey(objectToAdd);
            if (objectToAdd is Hole hole)
                _addedHoles.Add(hole);
            return objectToAdd;
        }
    }
}
