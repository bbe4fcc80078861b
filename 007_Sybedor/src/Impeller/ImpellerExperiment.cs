/*
 * Stores a vane shear test as a point object whose state lives in the nested serializable
 * ImpellerExpData, and the outer properties read and write that data directly. Coordinates, layers
 * and the reading list are created on first access and stored back into the data, so callers never
 * get null and the new objects are saved with the test. Readings are reached through
 * MeasurementCollection, a cached wrapper over the data's list that is rebuilt whenever that list
 * object is replaced. Depth comes from the readings.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Sybedor.Common;
using Sybedor.Holes.Layers;

namespace Sybedor.Impeller
{
    /// <summary>
    /// Vane (impeller) shear test: the device and vane constants, its readings by depth, and its
    /// own layers unless it is linked to a hole.
    /// </summary>
    public sealed class ImpellerExperiment : PointObject<ImpellerExperiment.ImpellerExpData>
    {
        /// <summary>
        /// Cached wrapper over Data.Measurements; each access checks it by reference against the
        /// list the data currently holds.
        /// </summary>
        private ImpellerMeasurementCollection _measurementCollection;

        public override string TypeName => "Испытание крыльчаткой";

        public Guid GeoHoleGuid
        {
            get => Data.GeoHoleGuid;
            set => Data.GeoHoleGuid = value;
        }

        /// <summary>
        /// Guid.Empty marks a test with no hole, so a freshly created data object counts as
        /// unlinked.
        /// </summary>
        public bool IsLinkedToGeoHole => GeoHoleGuid != Guid.Empty;

        public string DeviceName
        {
            get => Data.DeviceName;
            set => Data.DeviceName = value;
        }

        /// <summary>Torque per unit of the device reading.</summary>
        public double DeviceConstant
        {
            get => Data.DeviceConstant;
            set => Data.DeviceConstant = value;
        }

        /// <summary>Vane constant K of τ = M / K.</summary>
        public double ImpellerConstant
        {
            get => Data.ImpellerConstant;
            set => Data.ImpellerConstant = value;
        }

        /// <summary>
        /// The ?? assignment writes the new Coordinates into Data, so later reads return the same
        /// instance.
        /// </summary>
        public Coordinates Coordinates => Data.Coordinates ?? (Data.Coordinates = new Coordinates());

        public WGS84Coordinates WGS84Coordinates => Data.WGS84Coordinates ?? (Data.WGS84Coordinates = new WGS84Coordinates());

        public GeoLayerCollection Layers => Data.GeoLayers ?? (Data.GeoLayers = new GeoLayerCollection());

        /// <summary>
        /// Depth of the deepest reading.
        /// </summary>
        public double Depth => MeasurementCollection.MaxDepth;

        internal List<ImpellerMeasurement> Measurements
        {
            get => Data.Measurements;
            set => Data.Measurements = value;
        }

        public ImpellerMeasurementCollection MeasurementCollection
        {
            get
            {
                // A new list assigned to Data.Measurements, or reloaded data, leaves the old
                // wrapper pointing at a list the test no longer saves; comparing references forces
                // a rebuild so adds and sorts reach the stored list.
                if (_measurementCollection == null || !ReferenceEquals(_measurementCollection.Measurements, Data.Measurements))
                {
                    // A missing list is replaced by an empty one stored in Data before wrapping;
                    // the constructor links every reading to the new wrapper.
                    _measurementCollection = new ImpellerMeasurementCollection(Data.Measurements ?? (Data.Measurements = new List<ImpellerMeasurement>()))
                    {
                        // Parent is assigned after the constructor runs, so the Measurements
                        // setter inside the constructor does not write back into Data.
                        Parent = this
                    };
                }
                return _measurementCollection;
            }
        }

        /// <summary>
        /// Going through the collection links the reading to it and re-sorts by depth; no depth
        /// uniqueness check is made here.
        /// </summary>
        public void AddMeasure(ImpellerMeasurement measurement) => MeasurementCollection.Add(measurement);

        [XmlType(nameof(ImpellerExpData))]
        public sealed class ImpellerExpData : PointObjectData
        {
            [XmlElement(ElementName = nameof(GeoHoleGuid))]
            public Guid GeoHoleGuid { get; set; }

            [XmlElement(ElementName = nameof(DeviceName))]
            public string DeviceName { get; set; }

            [XmlElement(ElementName = nameof(DeviceConstant))]
            public double DeviceConstant { get; set; }

            [XmlElement(ElementName = nameof(ImpellerConstant))]
            public double ImpellerConstant { get; set; }

            /// <summary>
            /// Readings are written as a Measurements element with one ImpellerMeasurement child
            /// each; their parent link is not serialized and is restored when MeasurementCollection
            /// wraps the list.
            /// </summary>
            [XmlArray("Measurements")]
            [XmlArrayItem("ImpellerMeasurement")]
            public List<ImpellerMeasurement> Measurements { get; set; }
        }
    }
}
