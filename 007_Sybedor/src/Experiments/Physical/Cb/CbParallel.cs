/*
 * Holds one cone-penetration reading together with its cone device data. It turns the depth into a
 * consistency value by interpolating over the device's depth-to-consistency table.
 */
using Cb;
using static Cb.CbTare;
using Common.Utils;
using Sybedor.LabDevices;
using System.Collections.Generic;

namespace Sybedor.Experiments.Physical.Cb
{
    public sealed class CbParallel : IDeviceHolder<ConeData>, IParallel
    {
        public CbParallel()
        {
            DeviceData = new ConeData();
        }

        #region DeviceData

        /// <summary>
        /// The device data is written under the element name CbTare.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "CbTare")]
        public ConeData DeviceData { get; set; }

        #endregion

        #region Depth

        /// <summary>
        ///     Погружение конуса, см
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName = "Depth")]
        public double? Depth { get; set; }

        #endregion

        /// <summary>
        /// Recomputed on every read, and null until both a table and a depth exist.
        /// </summary>
        public double? CalcResult => GetConsistence(DeviceData.DepthConsistenceTable, Depth);

        #region static methods

        private static double? GetConsistence(IEnumerable<DepthConsistenceItem> depthConsistenceValues, double? depth)
        {
            if (depthConsistenceValues == null)
            {
                return null;
            }
            if (depth == null)
            {
                return null;
            }
            var value = LinearInterpolation.Calculate(depthConsistenceValues, depth.Value, true);
            // When the interpolation itself returns null, the result is 0 rather than null, so
            // only missing inputs produce null.
            return value ?? default(double);
        }

        #endregion
    }
}
