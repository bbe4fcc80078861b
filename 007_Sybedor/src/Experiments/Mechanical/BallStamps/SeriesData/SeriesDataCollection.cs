/*
 * Holds a numbered series of SeriesData readings, whose Result is the Ceq of the last reading.
 * RecalcResults must run before Result means anything. It sets each reading's Depth relative to
 * the first reading's Indicator, then its Ceq from f and d.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using static Common.Utils.MathUtils;

namespace Sybedor.Experiments.Mechanical.BallStamps.SeriesData
{
    public sealed class SeriesDataCollection : ISeriesNumber
    {
        public const double K = 0.8;

        [XmlArray(ElementName = "SeriesItem")]
        [XmlArrayItem("SeriesData")]
        public List<SeriesData> CollectionData { get; set; }

        [XmlElement(ElementName = "SeriesNumber")]
        public int SeriesNumber { get; set; }

        /// <summary>
        /// Null when the list is empty or the last reading has no Ceq.
        /// </summary>
        public double? Result => this.CollectionData.LastOrDefault<SeriesData>()?.Ceq;

        public SeriesDataCollection() 
            : this(new List<SeriesData>())
        {
        }

        /// <summary>
        /// The given list is kept by reference, not copied, so later changes to it by the caller
        /// show up here.
        /// </summary>
        public SeriesDataCollection(List<SeriesData> lisData)
        {
            this.CollectionData = lisData;
        }

        public void Add(SeriesData item)
        {
            this.CollectionData.Add(item);
        }

        public bool Contains(SeriesData item)
        {
            return this.CollectionData.Contains(item);
        }

        public void Remove(SeriesData item)
        {
            this.CollectionData.Remove(item);
        }

        /// <summary>
        /// An empty list returns at once, leaving nothing to recompute.
        /// </summary>
        public void RecalcResults(double f, double d)
        {
            if (!this.CollectionData.Any<SeriesData>())
            {
                return;
            }
            SeriesData seriesDataFirst = this.CollectionData.FirstOrDefault<SeriesData>();
            SeriesData seriesDataLast = this.CollectionData.LastOrDefault<SeriesData>();
            foreach (SeriesData sd in this.CollectionData)
            {
                if (seriesDataFirst != null)
                {
                    // SetDepth must come before SetCeq for the same reading, because SetCeq reads
                    // the Depth just set.
                    sd.SetDepth(seriesDataFirst.Indicator);
                }
                if (seriesDataLast != null)
                {
                    sd.SetCeq(f, d);
                }
            }
        }
    }
}
