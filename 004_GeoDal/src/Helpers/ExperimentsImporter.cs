/*
 * Imports holes and their soil and water probes, each with its lab experiments, from another
 * database file into the current project data. Import reads everything through LoadData and,
 * unless every item is inserted as new, has the names validator check the loaded collections
 * against the project and drop invalid items. Probes whose parent hole is not among the loaded
 * holes go in with an empty parent key, and the other probes are re-parented to the hole the
 * project actually received. The import finishes by calling DeleteHolesWithoutProbes on the
 * project data.
 */
namespace GeoDal.Helpers
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using Dal.Database;
    using Dal.Database.DbFilters;
    using Dal.DbConnectionBuilders;
    using Dal.Helpers;
    using Dal.ObjectMappers;
    using Sybedor.Holes;
    using Sybedor.Import;
    using Sybedor.Models;
    using Sybedor.Probes;
    using Sybedor.Probes.ExperimentsHelper;
    using Sybedor.WaterHorizons;
    using CommonModel.SyncCollection;

    internal sealed class ExperimentsImporter
    {
        private readonly ProjectData _projectData;
        private readonly ImportLabDataHelper _importHelper;
        private readonly CollectionNamesValidator _validator;
        private readonly IObjectMapperList _objectsInfoList;

        #region Helpers

        /// <summary>
        /// Returns null, not an empty list, when the table has no rows, which is why callers test
        /// for null. Otherwise the delegate lets ProbeExperimentsDbWork read each experiment type
        /// from the same open mapper and attach the experiments to the probes.
        /// </summary>
        private static List<T> LoadProbesWithExperiments<T>(
            SqlDatabase mapper,
            ProbeExperimentsHelper helper)
            where T : CommonModel.SyncObject, Sybedor.Common.IGeoSyncObject, IBaseProbeProperties, IBaseProbeWork, new()
        {
            List<T> probes = null;
            object[] probesObjs = mapper.LoadObjects(typeof(T), null);
            if (probesObjs.Length != 0)
            {
                probes = probesObjs.Cast<T>().ToList();
                ProbeExperimentsDbWork<T>.LoadExperimentsToProbes(type => (object[])mapper.LoadObjects(type, null), helper, probes);
            }

            return probes;
        }

        /// <summary>
        /// Returns false without opening anything when the path is empty or the file is missing.
        /// Otherwise it returns true only if at least one soil or water probe was read, so a file
        /// holding holes alone makes Import do nothing.
        /// </summary>
        private static bool LoadData(
            string filePath,
            out List<Hole> holes,
            out List<SoilProbe> soilProbes,
            out List<WaterProbe> waterProbes,
            IObjectMapperList objectsInfoList)
        {
            holes = null;
            soilProbes = null;
            waterProbes = null;

            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
            {
                return false;
            }

            string list = null;
            try
            {
                // The database is opened from the path returned here, and the finally block
                // deletes that path whether loading succeeds or throws.
                list = FileWorkHelper.CreateTemporaryFile(filePath);
                var mapper = SqlDatabase.LocalDbInstance(objectsInfoList);
                // No schema is created, because the data is only read from this file.
                mapper.OpenDb(new LocalDbConnectionBuilder(list), createSchema: false);
                holes = mapper.LoadObjects(typeof(Hole), null).Cast<Hole>().ToList();
                soilProbes = LoadProbesWithExperiments<SoilProbe>(mapper, SoilProbeExperimentsHelper.Instance);
                waterProbes = LoadProbesWithExperiments<WaterProbe>(mapper, WaterProbeExperimentsHelper.Instance);
                mapper.CloseConnection();
            }
            finally
            {
                // A failure to delete the temporary file is only traced, so it cannot replace the
                // loading result or an exception already thrown.
                try
                {
                    if (list != null && File.Exists(list))
                    {
                        File.Delete(list);
                    }
                }
                catch (IOException ex)
                {
                    Trace.WriteLine(ex.Message);
                }
            }

            return soilProbes != null && soilProbes.Any() || waterProbes != null && waterProbes.Any();
        }

        /// <summary>
        /// Adds each probe whose ParentGuid equals oldHoleKey through the import helper, giving it
        /// newHoleKey as its parent in the project. Either list may be null and is then skipped.
        /// </summary>
        private void ImportHoleProbes(
            IEnumerable<SoilProbe> soilProbesObjs,
            IEnumerable<WaterProbe> waterProbesObjs,
            Guid oldHoleKey,
            Guid newHoleKey)
        {
            if (soilProbesObjs != null)
            {
                foreach (var item in soilProbesObjs.Where(item => item.ParentGuid == oldHoleKey))
                {
                    _importHelper.AddSoilProbeToCollection(_projectData, item, newHoleKey);
                }
            }
            if (waterProbesObjs == null)
            {
                return;
            }
            foreach (var item in waterProbesObjs.Where(item => item.ParentGuid == oldHoleKey))
            {
                _importHelper.AddWaterProbeToCollection(_projectData, item, newHoleKey);
            }
        }

        #endregion

        public ExperimentsImporter(ProjectData projectData, ImportInputData inputData, CollectionNamesValidator validator, IObjectMapperList objectsInfoList)
        {
            _projectData = projectData;
            _validator = validator;
            _objectsInfoList = objectsInfoList;
            _importHelper = new ImportLabDataHelper { Inputs = inputData };
        }

        public void Import()
        {
            if (!LoadData(_importHelper.Inputs.FilePath, out List<Hole> holes, out List<SoilProbe> soilWorks, out List<WaterProbe> waterWorks, _objectsInfoList))
            {
                return;
            }

            // With InsertAllAsNew, validation is skipped and everything loaded is imported.
            // Otherwise a failed CheckCollectionsNames stops the import before anything is added.
            if (!_importHelper.Inputs.InsertAllAsNew)
            {
                _validator.ValidateCollection(holes, _projectData.HoleCol);
                if (soilWorks != null)
                {
                    _validator.ValidateSoilProbeColl(soilWorks, holes);
                }
                if (waterWorks != null)
                {
                    _validator.ValidateWaterProbeColl(waterWorks, holes);
                }

                if (!_validator.CheckCollectionsNames())
                {
                    return;
                }

                // Invalid holes go first together with their child probes, and then invalid probes
                // on their own.
                _validator.RemoveInvalidItemsWithChildren(holes, soilWorks, waterWorks);
                _validator.RemoveInvalidItems(soilWorks);
                _validator.RemoveInvalidItems(waterWorks);
            }

            IEnumerable<Guid> keys = Enumerable.Empty<Guid>();
            // keys is lazy, so this test sees holes as they are after the removals above. Probes
            // whose parent is not among those holes are imported once per distinct parent key,
            // with Guid.Empty as their new parent.
            Func<Guid, bool> keyCondition = key => holes.All(hole => hole.Guid != key);
            if (soilWorks != null)
            {
                keys = soilWorks.Select(item => item.ParentGuid).Where(keyCondition);
            }

            if (waterWorks != null)
            {
                keys = keys.Concat(waterWorks.Select(item => item.ParentGuid).Where(keyCondition));
            }

            foreach (Guid guid in keys.Distinct())
            {
                ImportHoleProbes(soilWorks, waterWorks, guid, Guid.Empty);
            }

            foreach (Hole item in holes)
            {
                // The returned hole's Guid becomes the parent key of the matching probes; when the
                // result is null, that hole's probes are not imported here.
                Hole hole = _importHelper.AddObjectToCollection(_projectData.HoleCol, item);
                if (hole != null)
                {
                    ImportHoleProbes(soilWorks, waterWorks, item.Guid, hole.Guid);
                }
            }

            _importHelper.DeleteHolesWithoutProbes(_projectData);
        }
    }
}
