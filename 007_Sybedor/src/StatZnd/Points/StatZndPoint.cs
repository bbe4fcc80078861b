using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Sybedor.Common;
using Sybedor.Holes.Layers;
using Sybedor.Iges;
using Sybedor.StatZnd.Calculations.Modules;
using Sybedor.StatZnd.Measurements;

namespace Sybedor.StatZnd.Points
{
    /// <summary>
    /// Static sounding point: its readings (cone resistance and side friction by depth), its own
    /// layers and the subsidence data used by the carrying capacity calculation.
    /// </summary>
    public sealed class StatZndPoint : PointObject<StatZndPoint.StatZndPointData>
    {
        public override string TypeName => "Точка статического зондирования";

        /// <summary>
        /// Hole the point is linked to; Guid.Empty when it stands alone.
        /// </summary>
        public Guid GeoHoleGuid
        {
            get => Data.GeoHoleGuid;
            set => Data.GeoHoleGuid = value;
        }

        public bool IsLinkedToGeoHole => GeoHoleGuid != Guid.Empty;

        public string ZndDeviceType
        {
            get => Data.ZndDeviceType;
            set => Data.ZndDeviceType = value;
        }

        public SubsidenceTypes SubsidenceType
        {
            get => Data.SubsidenceType;
            set => Data.SubsidenceType = value;
        }

        /// <summary>
        /// Thickness of the subsiding stratum, m.
        /// </summary>
        public double? Subsidence
        {
            get => Data.Subsidence;
            set => Data.Subsidence = value;
        }

        public Coordinates Coordinates => Data.Coordinates ?? (Data.Coordinates = new Coordinates());

        public WGS84Coordinates WGS84Coordinates => Data.WGS84Coordinates ?? (Data.WGS84Coordinates = new WGS84Coordinates());

        public GeoLayerCollection Layers => Data.GeoLayers ?? (Data.GeoLayers = new GeoLayerCollection());

        public StatZndMeasurementCollection MeasurementCollection =>
            Data.MeasurementCollection ?? (Data.MeasurementCollection = new StatZndMeasurementCollection());

        /// <summary>
        /// One averaged module result per layer of the point.
        /// </summary>
        public IEnumerable<ModuleResult> GetModulesColumn() => new ModuleCalculation(this).CalculateColumn();

        /// <summary>
        /// One module result per reading inside the layers of the IGE.
        /// </summary>
        public IEnumerable<ModuleResult> GetModulesByIge(Ige ige) => new ModuleCalculation(this).Calculate(ige);

        [XmlType(nameof(StatZndPointData))]
        public sealed class StatZndPointData : PointObjectData
        {
            [XmlElement(ElementName = nameof(GeoHoleGuid))]
            public Guid GeoHoleGuid { get; set; }

            [XmlElement(ElementName = nameof(ZndDeviceType))]
            public string ZndDeviceType { get; set; }

            [XmlElement(ElementName = nameof(SubsidenceType))]
            public SubsidenceTypes SubsidenceType { get; set; }

            [XmlElement(ElementName = nameof(Subsidence))]
            public double? Subsidence { get; set; }

            [XmlElement(ElementName = "Measurements")]
            public StatZndMeasurementCollection MeasurementCollection { get; set; }
        }
    }
}
