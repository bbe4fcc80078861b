/*
 * Wraps a serializable HoleData record in a hole object whose properties read and write that
 * record. Missing child objects are created on first access and stored back into the record, so
 * they are serialized later. HoleData decides which XML elements get written, through
 * ShouldSerialize methods that leave out unset values and empty collections. The hole also queries
 * the project-wide soil and water probe collections for probes tied to its Guid and a given layer,
 * and it passes temperature lookup to its thermometry. HoleCollection adds a view that leaves out
 * holes with an ImagineType set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Common.Utils;
using Sybedor.Common;
using Sybedor.Holes.Layers;
using Sybedor.Holes.Thermometries;
using Sybedor.Probes;
using CommonModel;
using JetBrains.Annotations;

namespace Sybedor.Holes
{
    public sealed class Hole : PointObject<Hole.HoleData>
    {
        public override string TypeName => "Скважина";

        /// <summary>
        /// The new collection is stored in Data, so the first read both creates it and makes it
        /// part of the saved data; later reads return the same instance.
        /// </summary>
        public GeoLayerCollection GeoLayers => Data.GeoLayers ?? (Data.GeoLayers = new GeoLayerCollection());

        /// <summary>
        /// ParentHole is set here only when the collection is created; when Data is replaced,
        /// OnDataChanged sets it again on the collection that came with the new data.
        /// </summary>
        public WaterLayerCollection WaterLayers => Data.WaterLayers ?? (Data.WaterLayers = new WaterLayerCollection
        {
            ParentHole = this
        });

        /// <summary>
        /// The getter returns the Depth of the last geo layer when one exists and falls back to the
        /// stored value only when the collection is empty, so a value written through the setter is
        /// not seen while layers exist.
        /// </summary>
        public double? Depth
        {
            get
            {
                if (GeoLayers == null)
                {
                    return Data.Depth;
                }
                var layer = GeoLayers.LastOrDefault();
                return layer == null ? Data.Depth : layer.Depth;
            }
            set => Data.Depth = value;
        }

        public double? DepthGso
        {
            get => Data.DepthGso;
            set => Data.DepthGso = value;
        }

        public bool IsDepthGsoManual
        {
            get => Data.IsDepthGsoManual;
            set => Data.IsDepthGsoManual = value;
        }

        public int CountLayersCalcGsoGsp
        {
            get => Data.CountLayersCalcGsoGsp;
            set => Data.CountLayersCalcGsoGsp = value;
        }

        public double? DepthGsp
        {
            get => Data.DepthGsp;
            set => Data.DepthGsp = value;
        }

        public bool IsDepthGspManual
        {
            get => Data.IsDepthGspManual;
            set => Data.IsDepthGspManual = value;
        }

        public double? DepthMmg
        {
            get => Data.DepthMmg;
            set => Data.DepthMmg = value;
        }

        public Coordinates Coordinates => Data.Coordinates ?? (Data.Coordinates = new Coordinates());

        public double? CasingDepth
        {
            get => Data.CasingDepth;
            set => Data.CasingDepth = value;
        }

        public double? CasingPipeDiameter
        {
            get => Data.CasingPipeDiameter;
            set => Data.CasingPipeDiameter = value;
        }

        public string DrillRigType
        {
            get => Data.DrillRigType;
            set => Data.DrillRigType = value;
        }

        public double? DrillOut
        {
            get => Data.DrillOut;
            set => Data.DrillOut = value;
        }

        public double? DrillDiameter
        {
            get => Data.DrillDiameter;
            set => Data.DrillDiameter = value;
        }

        public string PenetrationMethod
        {
            get => Data.PenetrationMethod;
            set => Data.PenetrationMethod = value;
        }

        public double? AirTemperature
        {
            get => Data.AirTemperature;
            set => Data.AirTemperature = value;
        }

        /// <summary>
        /// A null assigned here is replaced by a fresh empty Thermometry on the next read.
        /// </summary>
        public Thermometry Thermometry
        {
            get => Data.Thermometry ?? (Data.Thermometry = new Thermometry());
            set => Data.Thermometry = value;
        }

        /// <summary>
        /// Returns null, not an empty sequence, for a null layer. A probe counts when its
        /// ParentGuid matches this hole and its bottom depth lies in (Top, Depth]: for a layer from
        /// 2 to 5, a probe ending at 5 is included and one ending at 2 is not. The query is
        /// deferred, so the project collection is scanned again on each enumeration.
        /// </summary>
        public IEnumerable<SoilProbe> ProbesInsideLayer(GeoLayer layer)
        {
            if (layer == null)
            {
                return null;
            }
            return Model.ProjectData.SoilProbeCol.Where(probe =>
                        probe.ParentGuid == Guid &&
                        probe.Depth.To <= layer.Depth &&
                        probe.Depth.To > layer.Top);
        }

        /// <summary>
        /// The layer's lower bound is the top of the following water layer in WaterLayers, and the
        /// depth test itself is left to IsDepthExactInLayer; like the soil query, this one runs
        /// lazily over the whole project collection.
        /// </summary>
        public IEnumerable<WaterProbe> WaterProbesInsideLayer(WaterLayer layer)
        {
            var nextLayerTop = WaterLayers.GetNextLayerTopDepth(layer);
            return Model.ProjectData.WaterProbeCol
                        .Where(p =>
                               p.ParentGuid == Guid &&
                               WaterLayerCollection.IsDepthExactInLayer(p.Depth, layer.Top, nextLayerTop));
        }

        public WGS84Coordinates WGS84Coordinates => Data.WGS84Coordinates ?? (Data.WGS84Coordinates = new WGS84Coordinates());

        [XmlType("HoleData")]
        public sealed class HoleData : PointObjectData
        {
            [XmlElement(ElementName = "Depth")]
            public double? Depth { get; set; }

            [XmlElement(ElementName = "DepthGsp")]
            public double? DepthGsp { get; set; }

            [XmlElement(ElementName = "IsDepthGspManual")]
            public bool IsDepthGspManual { get; set; }

            /// <summary>
            /// XmlSerializer calls a ShouldSerialize method named after a property to decide
            /// whether to write it, so a null DepthGsp leaves the element out; the flags and the
            /// layer count have no such method and are always written.
            /// </summary>
            [UsedImplicitly]
            public bool ShouldSerializeDepthGsp() => DepthGsp.HasValue;

            [XmlElement(ElementName = "CountLayersCalcGsoGsp")]
            public int CountLayersCalcGsoGsp { get; set; }

            [XmlElement(ElementName = "DepthGso")]
            public double? DepthGso { get; set; }

            [XmlElement(ElementName = "IsDepthGsoManual")]
            public bool IsDepthGsoManual { get; set; }

            [UsedImplicitly]
            public bool ShouldSerializeDepthGso() => DepthGso.HasValue;

            [XmlElement(ElementName = "Depth_MMG")]
            public double? DepthMmg { get; set; }

            [UsedImplicitly]
            public bool ShouldSerializeDepthMmg() => DepthMmg.HasValue;

            [XmlElement("WaterLayers")]
            public WaterLayerCollection WaterLayers { get; set; }

            /// <summary>
            /// Null or empty water-layer and thermometry collections are omitted, so such a hole
            /// reads back with null there, which the Hole properties turn into fresh empty objects.
            /// </summary>
            [UsedImplicitly]
            public bool ShouldSerializeWaterLayers() => WaterLayers != null && !WaterLayers.IsEmpty;

            [XmlElement(ElementName = "CasingDepth")]
            public double? CasingDepth { get; set; }

            [UsedImplicitly]
            public bool ShouldSerializeCasingDepth() => CasingDepth.HasValue;

            [XmlElement(ElementName = "CasingPipeDiameter")]
            public double? CasingPipeDiameter { get; set; }

            [UsedImplicitly]
            public bool ShouldSerializeCasingPipeDiameter() => CasingPipeDiameter.HasValue;

            [XmlElement(ElementName = "DrillRigType")]
            public string DrillRigType { get; set; }

            [XmlElement(ElementName = "DrillOut")]
            public double? DrillOut { get; set; }

            [UsedImplicitly]
            public bool ShouldSerializeDrillOut() => DrillOut.HasValue;

            /// <summary>
            /// Maps the BoringDate element onto the base Date; because
            /// ShouldSerializeDateSerializer returns false, the element is read when present but
            /// never written.
            /// </summary>
            [XmlElement(ElementName = "BoringDate")]
            public DateTime? DateSerializer
            {
                get => Date;
                set => Date = value;
            }

            [UsedImplicitly]
            public bool ShouldSerializeDateSerializer() => false;

            [XmlElement(ElementName = "DrillDiameter")]
            public double? DrillDiameter { get; set; }

            [UsedImplicitly]
            public bool ShouldSerializeDrillDiameter() => DrillDiameter.HasValue;

            [XmlElement(ElementName = "PenetrationMethod")]
            public string PenetrationMethod { get; set; }

            [XmlElement(ElementName = "AirTemperature")]
            public double? AirTemperature { get; set; }

            [XmlElement(ElementName = "Thermometry")]
            public Thermometry Thermometry { get; set; }

            [UsedImplicitly]
            public bool ShouldSerializeThermometry() => Thermometry != null && !Thermometry.IsEmpty;

            public enum ImagineHoleType
            {
                Imagine = 1,
                IntersectProfs
            }

            /// <summary>
            /// Stored as a nullable int rather than as ImagineHoleType; any non-null value excludes
            /// the hole from HoleCollection.NotImagineItems.
            /// </summary>
            [XmlElement(ElementName = "ImagineType")]
            public int? ImagineType { get; set; }

            [UsedImplicitly]
            public bool ShouldSerializeImagineType() => ImagineType.HasValue;
        }

        /// <summary>
        /// Reading WaterLayers here also creates the collection in the new data if it is missing.
        /// </summary>
        protected override void OnDataChanged() => WaterLayers.ParentHole = this;

        public int? ImagineType
        {
            get => Data.ImagineType;
            set => Data.ImagineType = value;
        }

        /// <summary>
        /// Goes through the Thermometry property, so a missing thermometry is created and stored
        /// before the lookup.
        /// </summary>
        public double? InterpolateTemperature(Depth depth) => Thermometry.InterpolateTemperature(depth);
    }

    public sealed class HoleCollection : GeoSyncCollection<Hole>
    {
        /// <summary>
        /// ToList takes a snapshot on each read, so holes added afterwards are not part of a
        /// sequence already returned.
        /// </summary>
        public IEnumerable<Hole> NotImagineItems => this.Where(v => !v.ImagineType.HasValue).ToList();
    }
}
