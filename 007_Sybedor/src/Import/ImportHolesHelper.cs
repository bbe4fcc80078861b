/*
 * Imports IGEs, water horizons, holes and their probes into a model's project data. IGEs and
 * horizons are added first, and the map from old to new objects rewrites the references inside
 * each hole's layers. Each hole is then added, and its probes are re-parented from the imported
 * hole key to the resulting hole before they are added. When the add reports the hole as changed,
 * Options choose which fields, layers and probe sets replace the existing ones; otherwise every
 * probe of the hole is added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Data.Import;
using CommonModel;
using Sybedor.Holes;
using Sybedor.Iges;
using Sybedor.Models;
using Sybedor.Probes;
using Sybedor.WaterHorizons;
using Sybedor.Holes.Layers;

namespace Sybedor.Import
{
    public sealed class ImportHolesHelper : ImportLabDataHelper
    {
        private readonly GeoLabModel _model;

        public ImportHolesHelper(GeoLabModel model, IHoleImportData options)
        {
            _model = model;
            Options = options;
            // Imported objects are matched against existing ones instead of all being inserted as
            // new.
            Inputs = new ImportInputData {InsertAllAsNew = false};
        }

        private IHoleImportData Options { get; set; }

        public void ImportToModel(
            IEnumerable<Ige> importedIges, 
            IEnumerable<WaterHorizon> importedHorizons, 
            IEnumerable<Hole> importedHoles,
            List<SoilProbe> importedProbes, 
            List<WaterProbe> importedWaterProbes)
        {
            var igeChanges = new Dictionary<Guid, Ige>();
            foreach (var ige in importedIges)
                igeChanges[ige.Guid] = AddObjectToCollection<Ige>(_model.ProjectData.IgeCol, ige);

            var horizonChanges = new Dictionary<Guid, WaterHorizon>();
            foreach (var horizon in importedHorizons)
                horizonChanges[horizon.Guid] = AddObjectToCollection<WaterHorizon>(_model.ProjectData.WaterHorizonCol, horizon);

            foreach (var hole in importedHoles)
            {
                foreach (var layer in hole.GeoLayers)
                {
                    Ige ige;
                    // Layers whose IGE was not among the imported ones keep their reference.
                    if(igeChanges.TryGetValue(layer.Ige, out ige))
                        layer.Ige = ige.Guid;
                }

                foreach (var waterLayer in hole.WaterLayers)
                {
                    WaterHorizon horizon;
                    if (horizonChanges.TryGetValue(waterLayer.WaterHorizonGuid, out horizon))
                        waterLayer.WaterHorizonGuid = horizon.Guid;
                }

                // Probes still point at this key, and it is kept because real may be a different
                // object with another Guid.
                var oldHoleKey = hole.Guid;
                
                bool holeChanged;
                var real = AddObjectToCollection(_model.ProjectData.HoleCol, hole, out holeChanged, false);

                // Each overwrite flag copies only its own part of the imported hole onto real and
                // marks real as modified.
                if (holeChanged)
                {
                    if (Options.OverwriteDiameter)
                    {
                        real.DrillDiameter = hole.DrillDiameter;
                        real.Modify(SyncObjectState.Modified);
                    }

                    if (Options.OverwriteCoordinatesXY)
                    {
                        real.Coordinates.X = hole.Coordinates.X;
                        real.Coordinates.Y = hole.Coordinates.Y;
                        real.Modify(SyncObjectState.Modified);
                    }

                    if (Options.OverwriteCoordinateZ)
                    {
                        real.Coordinates.Z = hole.Coordinates.Z;
                        real.Modify(SyncObjectState.Modified);
                    }

                    if (Options.OverwritePenetrationMethod)
                    {
                        real.PenetrationMethod = hole.PenetrationMethod;
                        real.Modify(SyncObjectState.Modified);
                    }

                    if (Options.OverwriteHorizons)
                    {
                        // The layers are replaced as a whole, not merged.
                        real.GeoLayers.Clear();
                        foreach (var layer in hole.GeoLayers)
                            real.GeoLayers.AddLayer(layer.Internal);
                        real.Modify(SyncObjectState.Modified);
                    }

                    // Without this option, the soil probes of a changed hole are skipped entirely.
                    if (Options.OverwriteSoilProbes)
                        foreach (var p in importedProbes.Where(item => item.ParentGuid == oldHoleKey))
                        {
                            p.ParentGuid = real.Guid;
                            bool probeChanged;

                            AddObjectToCollection(_model.ProjectData.SoilProbeCol, p, out probeChanged, true);
                        }

                    if (Options.OverwriteWaterHorizons)
                    {
                        real.WaterLayers.Clear();
                        foreach (var waterLayer in hole.WaterLayers)
                            real.WaterLayers.AddLayer(waterLayer);
                        real.Modify(SyncObjectState.Modified);
                    }

                    if (Options.OverwriteWaterProbes)
                        foreach (var p in importedWaterProbes.Where(item => item.ParentGuid == oldHoleKey))
                        {
                            p.ParentGuid = real.Guid;
                            bool probeChanged;

                            AddObjectToCollection(_model.ProjectData.WaterProbeCol, p, out probeChanged, true);
                        }
                }
                else
                {
                    // For an unchanged hole, every probe that belongs to it is re-parented to
                    // real's Guid and then added.
                    foreach (var p in importedProbes.Where(item => item.ParentGuid == oldHoleKey))
                    {
                        p.ParentGuid = real.Guid;
                        AddSoilProbeToCollection(_model.ProjectData, p, p.ParentGuid);
                    }

                    foreach (var p in importedWaterProbes.Where(item => item.ParentGuid == oldHoleKey))
                    {
                        p.ParentGuid = real.Guid;
                        AddWaterProbeToCollection(_model.ProjectData, p, p.ParentGuid);
                    }
                }
            }
        }
    }
}
