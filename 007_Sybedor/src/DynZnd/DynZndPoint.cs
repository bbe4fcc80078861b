namespace Sybedor.DynZnd;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Common;
using Sybedor.Common;
using static Sybedor.FieldDevices.DynZndDevice.DynZndDeviceTare;
using Sybedor.Holes.Layers;

/// <summary>
///     Точка ДПГ
/// </summary>
public sealed class DynZndPoint : PointObject<DynZndPoint.DynZndPointData>
{
    /// <inheritdoc />
    public override string TypeName => "Точка динамического зондирования";

    /// <summary>
    ///     Данные об устройстве
    /// </summary>
    public DynZndDeviceData DeviceData
    {
        // DeviceData is not created on demand like the other members, so it can be null on a new
        // or deserialized point.
        get => Data.DeviceData;
        set => Data.DeviceData = value;
    }

    /// <summary>
    ///     Guid скважины, к которой привязана точка
    /// </summary>
    public Guid HoleGuid
    {
        // Guid.Empty means the point is not linked to a hole, and IsLinkedToGeoHole relies on
        // that.
        get => Data.HoleGuid;
        set => Data.HoleGuid = value;
    }

    /// <summary>
    /// Координаты
    /// </summary>
    public Coordinates Coordinates => Data.Coordinates ?? (Data.Coordinates = new Coordinates());

    /// <summary>
    ///     Начальная глубина
    /// </summary>
    public double DepthFrom => ImpactModeMeasurements.Any() ? ImpactModeMeasurements.Min(measure => measure.Depth) : 0;

    /// <summary>
    ///     Конечная глубина
    /// </summary>
    public double DepthTo => ImpactModeMeasurements.Any() ? ImpactModeMeasurements.Max(measure => measure.Depth) : 0;

    /// <summary>
    ///     Количество измерений
    /// </summary>
    public int NumberOfMeasurements => ImpactModeMeasurements.Count;

    /// <summary>
    ///     Геослои
    /// </summary>
    public GeoLayerCollection Layers => Data.GeoLayers ?? (Data.GeoLayers = new GeoLayerCollection());

    /// <summary>
    ///     Измерения (ударный режим)
    /// </summary>
    public List<DynZndImpactMeasure> ImpactModeMeasurements { get => Data.ImpactModeMeasurements ?? (Data.ImpactModeMeasurements = new List<DynZndImpactMeasure>()); set => Data.ImpactModeMeasurements = value; }

    /// <summary>
    /// Признак, что точка привязана к скважине
    /// </summary>
    public bool IsLinkedToGeoHole => HoleGuid != Guid.Empty;

    /// <summary>
    /// Координаты в формате WGS84
    /// </summary>
    public WGS84Coordinates WGS84Coordinates => Data.WGS84Coordinates ?? (Data.WGS84Coordinates = new WGS84Coordinates());

    /// <summary>
    /// The XML type name is fixed by nameof, so renaming this class changes the saved format. The
    /// wrapper getters above create Coordinates, GeoLayers, WGS84Coordinates and
    /// ImpactModeMeasurements here on first read, so they never return null.
    /// </summary>
    [XmlType(nameof(DynZndPointData))]
    public sealed class DynZndPointData : PointObjectData
    {
        /// <summary>
        ///     Данные об устройстве
        /// </summary>
        [XmlElement(ElementName = "DeviceData")]
        public DynZndDeviceData DeviceData { get; set; }

        /// <summary>
        ///     Guid скважины, к которой привязана точка
        /// </summary>
        [XmlElement(ElementName = nameof(HoleGuid))]
        public Guid HoleGuid { get; set; }

        /// <summary>
        ///     Измерения (ударный режим)
        /// </summary>
        [XmlElement(ElementName = nameof(ImpactModeMeasurements))]
        public List<DynZndImpactMeasure> ImpactModeMeasurements { get; set; }
    }
}
