/*
 * Imports a version-4 project file in three passes. The IGE table comes first, then the inherited
 * test-table import of probes, then the sounding table, and each pass skips rows flagged deleted.
 * Soundings are built from row columns plus XML strings that hold coordinates, layers and
 * measurements. They are linked to the model's holes by GUID and to IGEs by name.
 */
using System;
using System.Data.OleDb;
using System.Linq;
using System.Xml.Linq;
using GeologVersion4Convertor.DataAdapters;
using GeologVersion4Convertor.ExportToGdDataSet.ExportToGdDataSetTableAdapters;
using Sybedor;
using Sybedor.Holes.Layers;
using Sybedor.Iges;
using Sybedor.StatZnd.Measurements;
using Sybedor.StatZnd.Points;
using static GeologVersion4Convertor.ExportToGdDataSet.ExportToGdDataSet;

namespace GeologVersion4Convertor
{
    /// <summary>
    /// Reads a version-4 project file (".geo"): its IGEs (tIGE), probes with their tests
    /// (tTestGeneral) and static soundings (tProbe), as the export writes them.
    /// </summary>
    public sealed class GeologV4DataAdapter : LaboratoryV4ExperimentsAdapter
    {
        public GeologV4DataAdapter(GeoLabModel model) : base(model) { }

        protected override void LoadData(OleDbConnection connection)
        {
            using (var adapter = new tIGETableAdapter { Connection = connection })
            {
                foreach (var row in adapter.GetData().Where(r => !r.IsDeleted))
                {
                    var ige = new Ige { Guid = DaHelper.GetGuidFromString(row.Guid), Name = row.IGE, Description = row.Desc };
                    ImportHelper.AddObjectToCollection(Model.ProjectData.IgeCol, ige);
                }
            }
            // IGEs must be in the model before the soundings are read, because CreatePoint finds
            // each layer's IGE by name in the model's IGE collection.
            base.LoadData(connection);
            using (var adapter = new tProbeTableAdapter { Connection = connection })
            {
                foreach (var row in adapter.GetData().Where(r => !r.IsDeleted))
                    ImportHelper.AddObjectToCollection(Model.ProjectData.StatZndPointCol, CreatePoint(row));
            }
        }

        /// <summary>
        /// A sounding with its hole (when the model has it), coordinates, layers (their IGE found
        /// by name among the model's) and measurements.
        /// </summary>
        private StatZndPoint CreatePoint(tProbeRow row)
        {
            var data = Model.ProjectData;
            var holeGuid = DaHelper.GetGuidFromString(row.GeoHGuid);
            // A hole GUID the model does not hold becomes Guid.Empty, and a DrillStart of
            // DateTime.MinValue becomes no date. SubType is cast to the enum without a range
            // check.
            var point = new StatZndPoint
            {
                Guid = DaHelper.GetGuidFromString(row.Guid),
                Name = row.Name,
                GeoHoleGuid = data.HoleCol.Find(holeGuid) == null ? Guid.Empty : holeGuid,
                Subsidence = row.Sub,
                SubsidenceType = (SubsidenceTypes)row.SubType,
                Sidedness = row.Place,
                Date = row.DrillStart == DateTime.MinValue ? (DateTime?)null : row.DrillStart,
                Organization = row.Organization
            };
            // A null or empty Coordinates string leaves the coordinates as they are, and a missing
            // X, Y or Z attribute reads as null. Malformed XML throws XmlException, which
            // LoadData(string) does not wrap, since it catches only DbException.
            if (!string.IsNullOrEmpty(row.Coordinates))
            {
                var coordinates = XElement.Parse(row.Coordinates);
                point.Coordinates.X = (double?)coordinates.Attribute("X");
                point.Coordinates.Y = (double?)coordinates.Attribute("Y");
                point.Coordinates.Z = (double?)coordinates.Attribute("Z");
            }
            foreach (var layer in ReadElements(row.HorizontLayers, "Layer"))
            {
                // The first IGE with exactly the same name wins; a layer whose name matches none
                // gets Guid.Empty as its type.
                var ige = data.IgeCol.FirstOrDefault(item => item.Name == (string)layer.Attribute("IGE"));
                // The (double) casts parse with XmlConvert, so Depth="2.5" reads as 2.5 whatever
                // the culture, and a missing attribute throws.
                point.Layers.AddLayer(new InternalLayer
                {
                    Depth = new LayerDepth((double)layer.Attribute("Depth")),
                    Description = (string)layer.Attribute("Description"),
                    TypeGuid = ige?.Guid ?? Guid.Empty
                });
            }
            foreach (var measure in ReadElements(row.ZndMeasures, "Measure"))
            {
                point.MeasurementCollection.Add(StatZndMeasurement.CreateAndInitValues((double)measure.Attribute("Depth"),
                    (double)measure.Attribute("Front"), (double)measure.Attribute("Side")));
            }
            return point;
        }

        private static XElement[] ReadElements(string xml, string name)
        {
            // Only direct children with the given name are read; null or empty XML gives no
            // elements.
            return string.IsNullOrEmpty(xml) ? new XElement[0] : XElement.Parse(xml).Elements(name).ToArray();
        }
    }
}
