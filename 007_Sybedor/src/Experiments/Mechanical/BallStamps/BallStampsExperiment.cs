/*
 * Ball-stamp experiment that keeps temperature, load, diameter and two lists of measurement series
 * in its XML data, and averages the series results into Result. Long series count at full value
 * and short series at 0.8 of their value. Ceq is a flag result created lazily and rebound to this
 * experiment when data changes, and the series lists are also created on first access. Series
 * results read stored Ceq values that are not serialized, so each SeriesDataCollection must be
 * recalculated with RecalcResults before Result means anything.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Xml.Serialization;

using Common.Extensions;

using Sybedor.Experiments.Mechanical.BallStamps.SeriesData;

using JetBrains.Annotations;

namespace Sybedor.Experiments.Mechanical.BallStamps
{
    public sealed class BallStampsExperiment : BaseExperiment<BallStampsExperiment.BallStampsExperimentData>
    {
        [XmlType("BallStampsExperimentData")]
        public sealed class BallStampsExperimentData : BaseExperimentData
        {
            [XmlElement(ElementName = "Ceq")]
            public ExpResultWithFlag<double?> Ceq { get; set; }

            [XmlElement(ElementName = "Temperature")]
            public double Temperature { get; set; }

            [XmlElement(ElementName = "Load")]
            public double Load { get; set; }

            [XmlElement(ElementName = "Diameter")]
            public double Diameter { get; set; }

            [XmlArray(ElementName = "LongSeries")]
            [XmlArrayItem("Series")]
            public List<SeriesDataCollection> LongSeries { get; set; }

            [XmlArray(ElementName = "ShortSeries")]
            [XmlArrayItem("Series")]
            public List<SeriesDataCollection> ShortSeries { get; set; }
        }


        /// <summary>
        /// The base runs first, then a loaded Ceq is bound to this experiment.
        /// </summary>
        protected override void OnDataChanged()
        {
            base.OnDataChanged();
            if (Data.Ceq != null)
            {
                Data.Ceq.FlagHolder = this;
            }
        }

        public override string TypeName => "Шариковой штамп";

        public ExpResultWithFlag<double?> Ceq => Data.Ceq ?? (Data.Ceq = ExpResultWithFlag<double?>.Create(this));

        public double Temperature
        {
            get => Data.Temperature;
            set => Data.Temperature = value;
        }

        public double Load
        {
            get => Data.Load;
            set => Data.Load = value;
        }

        public double Diameter
        {
            get => Data.Diameter;
            set => Data.Diameter = value;
        }

        /// <summary>
        /// Averages every series that has a result, long ones as is and short ones times 0.8. For
        /// example, long results 2.0 and 3.0 and a short 5.0 give (2 + 3 + 4) / 3 = 3.0. The result
        /// is null when no series has a result, and reading the lists creates them if absent.
        /// </summary>
        public double? Result
        {
            get
            {
                double? sum = null;
                int? count = null;
                foreach (SeriesDataCollection item in LongSeries.Where(item => item.Result.HasValue))
                {
                    sum = sum.HasValue ? sum + item.Result : item.Result;
                    count = count.HasValue ? count + 1 : 1;
                }
                foreach (double? value in (from item in ShortSeries
                                           where item.Result.HasValue
                                           select item).Select(delegate (SeriesDataCollection item)
                                           {
                                               double? result = item.Result;
                                               // Same number as SeriesDataCollection.K, but written
                                               // out here rather than read from it.
                                               double factor = 0.8;
                                               if (!result.HasValue)
                                               {
                                                   return default(double?);
                                               }
                                               return result.GetValueOrDefault() * factor;
                                           }))
                {
                    sum = sum.HasValue ? sum + value : value;
                    count = count.HasValue ? count + 1 : 1;
                }

                double? total = sum;
                int? itemCount = count;
                // The count is converted to double? so the division is floating-point. sum and
                // count are set together, so both are null or neither.
                double? divisor = (itemCount.HasValue ? itemCount.GetValueOrDefault() : default(double?));
                if (!(total.HasValue & divisor.HasValue))
                {
                    return default(double?);
                }
                return total.GetValueOrDefault() / divisor.GetValueOrDefault();
            }
        }

        /// <summary>
        /// The lazily created list is stored in Data, so additions to it are serialized.
        /// </summary>
        public List<SeriesDataCollection> LongSeries => Data.LongSeries ?? (Data.LongSeries = new List<SeriesDataCollection>()); 

        public List<SeriesDataCollection> ShortSeries => Data.ShortSeries ?? (Data.ShortSeries = new List<SeriesDataCollection>());
    }
}
