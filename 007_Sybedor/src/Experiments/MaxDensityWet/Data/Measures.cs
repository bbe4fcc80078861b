/*
 * Keeps the serializable list of Measure rows for one experiment. It picks the row with the
 * greatest dry density as the result, and builds three NullAirResult points that start from the
 * last row that has a moisture value.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using Common.Extensions;

namespace Sybedor.Experiments.MaxDensityWet.Data
{
    public sealed class Measures
    {
        #region Fields

        [XmlArray(ElementName = "Measurements")]
        [XmlArrayItem("Item")]
        public readonly List<Measure> Measurements = new List<Measure>();

        #endregion

        #region Method

        /// <summary>
        /// The row is chosen by MaxBy on DryDensity, and the result is null when the list is empty.
        /// </summary>
        public Measure ResultMeasurement =>
            this.Measurements.Any() ? this.Measurements.MaxBy(m => m.DryDensity) : null;

        /// <summary>
        /// This is a lazy iterator, so nothing is computed until it is enumerated. Moisture steps
        /// by 1 percent: a last W of 14 gives points at 14, 15 and 16, each converted with ps. It
        /// yields nothing when no row has W.
        /// </summary>
        public IEnumerable<NullAirResult> CreateNullAirMeasures(double? ps)
        {
            Measure last = this.Measurements.LastOrDefault(it => it.W.HasValue);

            if (last == null)
            {
                yield break;
            }

            for (int i = 0; i < 3; i++)
            {
                NullAirResult nullAirMeasure = new NullAirResult();
                var nullAirResult = nullAirMeasure;
                nullAirResult.W = last.W + i;
                nullAirResult.CalcDryDensity(ps);
                yield return nullAirResult;
            }
        }

        public void Add(Measure item)
        {
            this.Measurements.Add(item);
        }

        public void Remove(Measure item)
        {
            this.Measurements.Remove(item);
        }

        #endregion
    }
}
