/*
 * Wraps a GeneralStatistics accumulator and answers statistical parameters by name through an
 * indexer. The ion subclass adds a single-value mode in which only the normative value is
 * reported.
 */
using System.Collections.Generic;
using Common.Utils;

namespace Sybedor.WaterHorizons
{
    public static class ParamNormResultExt
    {
        /// <summary>
        /// Turns one nullable value into a one-element sequence, keeping a null as the single
        /// element, so the single-value constructor can reuse the sequence constructor.
        /// </summary>
        public static IEnumerable<double?> FromSingleItem(this double? item)
        {
            yield return item;
        }
    }

    internal sealed class ParamNormIonResult: ParamNormResult
    {
        /// <summary>
        /// This constructor implicitly calls the parameterless base constructor, so values are
        /// added here rather than through the base AddRange.
        /// </summary>
        public ParamNormIonResult(IEnumerable<double?> values)
        {
            foreach (double? i in values)
            {
                // A null value is stored as 0 here, so null readings count as zeros in every
                // statistic.
                StatisticValues.Add(i ?? 0);
            }
        }

        public bool SingleMode { get; set; }

        /// <summary>
        /// Chains to the sequence constructor and only then switches SingleMode on; a null value
        /// becomes a stored 0.
        /// </summary>
        public ParamNormIonResult(double? value)
            :this(value.FromSingleItem())
        {
            SingleMode = true;
        }

        public override double? this[WaterNormParams param]
        {
            get
            {
                // When SingleMode is off, every parameter is answered by the base indexer,
                // including its exception for unknown parameters.
                if (!SingleMode)
                {
                    return base[param];
                }
                // In single mode only NormativeValue is answered; every other parameter returns
                // null instead of throwing.
                switch (param)
                {
                    case WaterNormParams.NormativeValue:
                        return StatisticValues.Mean;
                    default:
                        return null;
                }
            }
        }


    }

    public class ParamNormResult
    {
        private readonly GeneralStatistics _statisticValues = new GeneralStatistics();


        public ParamNormResult()
        {
        }

        public ParamNormResult(IEnumerable<double?> values)
        {
            StatisticValues.AddRange(values);
        }

        public GeneralStatistics StatisticValues
        {
            get { return _statisticValues; }
        }


        public virtual double? this[WaterNormParams param]
        {
            get
            {
                switch (param)
                {
                    case WaterNormParams.NormativeValue:
                        return StatisticValues.Mean;
                    case WaterNormParams.Max:
                        return StatisticValues.Max;
                    case WaterNormParams.Min:
                        return StatisticValues.Min;
                    case WaterNormParams.Count:
                        return StatisticValues.Count;
                    case WaterNormParams.Deviation:
                        return StatisticValues.StandardDeviation;
                    case WaterNormParams.Variation:
                        return StatisticValues.VariationCoefficient;
                    default:
                        // Any WaterNormParams value not listed above throws rather than returning
                        // null.
                        throw new System.InvalidOperationException("Некорректный параметр статистики водоносного горизонта");
                }
            }
        }
    }

}
