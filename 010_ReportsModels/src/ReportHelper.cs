/*
 * Computes report values for soil probes and sorts probe lists. The rounding and format helpers
 * turn nullable doubles into fixed-precision numbers, invariant-culture strings or format
 * patterns. Three chart-range builders walk a probe sequence and skip probes whose experiment is
 * missing or entered manually. They fold each probe's row extrema into one set of axis bounds, and
 * both compression builders then pass those bounds through CorrectChartData to give both axes the
 * same number of grid steps. The comparers order soil probes by name, hole, depth, IGE or
 * classification, and water probes by hole and depth; wherever a hole or IGE is compared, a probe
 * lacking it sorts first.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Common.Comparers;
using Common.Utils;
using Sybedor.Probes;
using Sybedor.Calculates.SoilClassification.Types;
using Sybedor.Experiments;
using Sybedor.Experiments.Mechanical.Compression;
using Reports.Models.ProbePassport;
using Common.Data;
using Sybedor.Experiments.Mechanical.Shrink;
using Sybedor.Experiments.Mechanical.Thaw;
using Sybedor.Experiments.Swelling.LoadSwell;

namespace Reports.Models
{
    /// <summary>
    /// Класс для вычисления данных для отчета.
    /// </summary>
    public static class ReportHelper
    {
        /// <summary>
        /// Округление значения.
        /// </summary>
        public static double? RoundResult(double? value, int precision)
        {
            // Null passes through, so callers can round optional results without checking first; a
            // present value goes to the non-nullable overload.
            if (!value.HasValue)
            {
                return null;
            }

            return RoundResult(value.Value, precision);
        }
        
        /// <summary>
        /// Округление значения.
        /// </summary>
        public static double RoundResult(double value, int precision)
        {
            // AwayFromZero sends midpoints outward: at precision 0, 0.5 becomes 1 and -0.5 becomes
            // -1, where the default banker's rounding would give 0 for both.
            var result = Math.Round(value, precision, MidpointRounding.AwayFromZero);
            
            // A small negative value such as -0.004 at precision 2 rounds to negative zero, which
            // current .NET formats as "-0"; replacing anything MathUtils.Equals matches to -0.0
            // within 1e-07 with 0 keeps the output "0".
            if (MathUtils.Equals(result, -0.0, 1e-07))
            {
                result = 0;
            }

            return result;
        }
        
        /// <summary>
        /// Возвращает значение эксперимента.
        /// </summary>
        public static double? ExpResult(ISimpleExperimentResult exp)
        {
            // Returns null both when the experiment object is absent and when its result holds no
            // value, so callers handle a single null case.
            if (exp == null || !exp.Result.Value.HasValue)
            {
                return null;
            }
            
            return exp.Result.Value;
        }

        /// <summary>
        /// Округление значения.
        /// </summary>
        public static string RoundToStringResult(double? value, int precision)
        {
            // Null stays null rather than becoming an empty string; otherwise the value is rounded
            // as in RoundResult and printed with the invariant culture, so the decimal separator
            // is a dot, e.g. 3.14159 at precision 2 gives "3.14".
            if (!value.HasValue)
            {
                return null;
            }

            return RoundResult(value.Value, precision)
                .ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Получить форматированную строку для точности числа.
        /// </summary>
        public static string GetParamFormat(Func<SoilProbeParams, int> getSoilProbeParamPrecision, SoilProbeParams param)
        {
            // Without a precision source there is no pattern, so null is returned; otherwise the
            // delegate gives the precision for param and GetStringFormat builds the pattern.
            if(getSoilProbeParamPrecision == null)
            {
                return null;
            }

            return GetStringFormat(getSoilProbeParamPrecision(param));
        }

        /// <summary>
        /// Получить форматированную строку для точности числа.
        /// </summary>
        public static string GetStringFormat(int precision, char decimalsPattern = '0')
        {
            // A negative precision yields an empty pattern instead of reaching new string with a
            // negative count, which would throw.
            if (precision < 0)
            {
                return string.Empty;
            }

            // Precision 0 gives "0" with no decimal point and precision 3 gives "0.000"; passing
            // '#' with precision 2 gives "0.##", which drops trailing zeros in .NET custom
            // formats.
            return precision == 0 ? "0" : "0." + new string(decimalsPattern, precision); //  -> "0.00"
        }
        
        /// <summary>
        /// Фильтрация грунтовой пробы.
        /// Предпосылка к проверке грунтовой пробы на относимость к скальному грунту.
        /// </summary>
        public static bool RockyFilter(SoilProbe arg)
        {
            return arg.Type == SoilProbe.SoilType.Rocky;
        }
        
        /// <summary>
        /// Фильтрация грунтовой пробы.
        /// Предпосылка к проверке грунтовой пробы на относимость к органическому грунту
        /// </summary>
        public static bool OrganicFilter(SoilProbe arg)
        {
            // Dereferences ClassificationHolder, so the probe must have one; the probe counts as
            // organic here only when its dispersive soil type is Peat.
            return arg.ClassificationHolder.GetDispersiveSoilType() == DispersiveSoil.Types.Peat;
        }
        
        /// <summary>
        /// Фильтрация грунтовой пробы.
        /// Предпосылка к проверке грунтовой пробы на мерзлость.
        /// </summary>
        public static bool FrozenFilter(SoilProbe arg)
        {
            return arg.Frozen;
        }

        /// <summary>
        /// Вычисляем must-have данные для графика компресионных кривых сжимаемости CompressionChart.
        /// </summary>
        public static CompressDataForChart FindDataLabPassportCompressChart(
            IEnumerable<SoilProbe> soilProbeList)
        {
            var chartData = new CompressDataForChart();
            // Only automatic compression results with at least one table row take part; the row
            // check matters because Max over the Load column, which is used as a plain double
            // below, throws on an empty sequence.
            var filtered = soilProbeList.Where(probe => 
            probe.Compression != null
            && probe.Compression.ManualInput == false
            && probe.Compression.CompressionExperimentTable != null
            && probe.Compression.CompressionExperimentTable.CompressionExperimentTableItems.Count > 0);
        
            foreach (var probe in filtered)
            {
                // Max and Min over the nullable compression columns skip nulls and return null
                // when every row is null.
                var data = probe.Compression.CompressionExperimentTable.CompressionExperimentTableItems;
                
                // Нагрузка
                var p = data.Select(data => data.Load).Max();
                
                // e-σ
                var compressMax = data.Select(data => data.ShrinkageProp).Max();
                var compressMin = data.Select(data => data.ShrinkageProp).Min();
                // Pmax keeps the largest load over all probes, e.g. probes peaking at 0.3 and 0.5
                // leave Pmax at 0.5; a bound without a value simply takes the probe's value.
                chartData.Pmax = chartData.Pmax.HasValue ? Math.Max(chartData.Pmax.Value, p) : p;
                
                // The e-σ bounds are merged only when the probe has a non-null ShrinkageProp; in
                // that case Max and Min are both present.
                if (compressMax.HasValue && compressMin.HasValue)
                {
                    chartData.SigmaMax = chartData.SigmaMax.HasValue
                        ? Math.Max(chartData.SigmaMax.Value, compressMax.Value)
                        : compressMax;
                    chartData.SigmaMin = chartData.SigmaMin.HasValue
                        ? Math.Min(chartData.SigmaMin.Value, compressMin.Value)
                        : compressMin;
                }
                
                // When a second e-w curve exists, its values widen the same SigmaMin and SigmaMax,
                // so both curves share one vertical range.
                if(probe.Compression.IsSecondCurveExist)
                {
                    // e-w
                    var compressWMax = data.Select(data => data.ShrinkageWProp).Max();
                    var compressWMin = data.Select(data => data.ShrinkageWProp).Min();
                    if (compressWMax.HasValue && compressWMin.HasValue)
                    {
                        chartData.SigmaMax = chartData.SigmaMax.HasValue
                            ? Math.Max(chartData.SigmaMax.Value, compressWMax.Value)
                            : compressWMax;
                        chartData.SigmaMin = chartData.SigmaMin.HasValue
                            ? Math.Min(chartData.SigmaMin.Value, compressWMin.Value)
                            : compressWMin;
                    }
                }
            }

            // Correction runs once after all probes are merged, so it works on the overall range
            // rather than on one probe's.
            chartData = CorrectChartData(chartData);
            return chartData;
        }
        
        /// <summary>
        /// Вычисляем must-have данные для графика компресионных кривых сжимаемости CompressionChart ТМ.
        /// </summary>
        public static CompressDataForChart FindDataThawExpCompressChart(
            IEnumerable<SoilProbe> soilProbeList)
        {
            var chartData = new CompressDataForChart();
            // Same selection as the laboratory chart, but over thaw measurements: manual input and
            // empty measurement lists are skipped, which also keeps Max over Load away from an
            // empty sequence.
            var filtered = soilProbeList.Where(probe => 
                probe.Thaw != null
                && probe.Thaw.ManualInput == false
                && probe.Thaw.Measurements != null
                && probe.Thaw.Measurements.Count > 0);
        
            foreach (var probe in filtered)
            {
                var thaw = probe.Thaw;
                var data = thaw.Measurements;
                
                // Нагрузка
                var p = data.Select(data => data.Load).Max();
                
                // e-σ
                var sigmaArray = data
                    .Select(data => data.GetRelativeCompression(thaw))
                    .Where(compr => compr != null)
                    .Select(compr => compr.Value).ToArray();

                // Relative compression is computed per measurement from the thaw experiment;
                // measurements where it is null are dropped, and the probe's range stays null when
                // none remain.
                double? sigmaMax = null;
                double? sigmaMin = null;
                // Any guards Max and Min, which throw on an empty array of doubles.
                if (sigmaArray.Any())
                {
                    sigmaMax = sigmaArray.Max();
                    sigmaMin = sigmaArray.Min();

                    // A present Ath widens the probe's range so that value also lies within the
                    // vertical bounds, e.g. values 0.02..0.05 with Ath 0.07 give 0.02..0.07.
                    var ath = thaw.Ath;
                    if (ath != null)
                    {
                        sigmaMax = Math.Max(sigmaMax.Value, ath.Value);
                        sigmaMin = Math.Min(sigmaMin.Value, ath.Value);
                    }
                }
                
                chartData.Pmax = chartData.Pmax.HasValue ? Math.Max(chartData.Pmax.Value, p) : p;
                
                // sigmaMin is always set together with sigmaMax, so reading sigmaMin.Value here
                // cannot meet a null.
                if (sigmaMax != null)
                {
                    chartData.SigmaMax = chartData.SigmaMax.HasValue
                        ? Math.Max(chartData.SigmaMax.Value, sigmaMax.Value)
                        : sigmaMax;
                    chartData.SigmaMin = chartData.SigmaMin.HasValue
                        ? Math.Min(chartData.SigmaMin.Value, sigmaMin.Value)
                        : sigmaMin;
                }
            }

            chartData = CorrectChartData(chartData);
            return chartData;
        }
        
        /// <summary>
        /// Вычисляем must-have данные для графика SwellShrinkChart.
        /// </summary>
        public static SwellShrinkDataForChart FindDataSwellShrinkChart(
            IEnumerable<SoilProbe> soilProbeList)
        {
            // Swell and shrink ranges are gathered independently: a probe may add to either, both
            // or neither, and each of the five bounds is merged only when the probe supplies a
            // value for it.
            var chartData = new SwellShrinkDataForChart();
            
            foreach (var probe in soilProbeList)
            {
                #region SwellExp

                var swellExp = probe.LoadSwell;
                // Unlike the compression charts there is no row-count check; P and Eswo are
                // nullable, so an empty collection gives null extrema instead of an exception.
                if (swellExp != null && swellExp.ManualInput == false && swellExp.CollectionData != null)
                {
                    var swellData = swellExp.CollectionData;
                    
                    // Для SwellExp
                    var pmax = swellData.Select(data => data.P).Max();
                    var eswoMax = swellData.Select(data => data.Eswo).Max();
                    var eswoMin = swellData.Select(data => data.Eswo).Min();

                    if (pmax.HasValue)
                    {
                        chartData.SwellPmax = chartData.SwellPmax.HasValue
                            ? Math.Max(chartData.SwellPmax.Value, pmax.Value)
                            : pmax;
                    }
                    
                    if (eswoMax.HasValue)
                    {
                        chartData.SwellEswoMax = chartData.SwellEswoMax.HasValue
                            ? Math.Max(chartData.SwellEswoMax.Value, eswoMax.Value)
                            : eswoMax;
                    }

                    if (eswoMin.HasValue)
                    {
                        chartData.SwellEswoMin = chartData.SwellEswoMin.HasValue
                            ? Math.Min(chartData.SwellEswoMin.Value, eswoMin.Value)
                            : eswoMin;

                    }
                }

                #endregion
                
                #region ShrinkExp

                var shrinkExp = probe.Shrink;
                // Shrink data is handled the same way, but only the maxima of W and Volume are
                // collected; no minimum is tracked for the shrink chart.
                if (shrinkExp != null && shrinkExp.ManualInput == false && shrinkExp.ShrinkExperimentsData != null)
                {
                    var shrinkData = shrinkExp.ShrinkExperimentsData;
                    
                    // Для ShrinkExp
                    var wmax = shrinkData.Select(data => data.W).Max();
                    var vmax = shrinkData.Select(data => data.Volume).Max();
     
                    if (wmax.HasValue)
                    {
                        chartData.ShrinkWmax = chartData.ShrinkWmax.HasValue
                            ? Math.Max(chartData.ShrinkWmax.Value, wmax.Value)
                            : wmax;
                    }
                    
                    if (vmax.HasValue)
                    {
                        chartData.ShrinkVmax = chartData.ShrinkVmax.HasValue
                            ? Math.Max(chartData.ShrinkVmax.Value, vmax.Value)
                            : vmax;
                    }
                }

                #endregion
            }

            // Final bounds are adjusted with per-axis steps: 0.01 for swell load and swell values,
            // 0.02 for W and 1000 for volume. Minima use ToLowerMultiple, maxima use
            // ToUpperMultiple, and null bounds stay null through ?.
            chartData.SwellPmax = chartData.SwellPmax?.ToUpperMultiple(0.01);
            chartData.SwellEswoMax = chartData.SwellEswoMax?.ToUpperMultiple(0.01);
            chartData.SwellEswoMin = chartData.SwellEswoMin?.ToLowerMultiple(0.01);
            
            chartData.ShrinkWmax = chartData.ShrinkWmax?.ToUpperMultiple(0.02);
            chartData.ShrinkVmax = chartData.ShrinkVmax?.ToUpperMultiple(1000);
            
            return chartData;
        }

        /// <summary>
        /// Делаем корректировку данных для выравнивания графика кривых сжимаемости.
        /// Подрезаем свободный объем бесполезный на графике - если имеется.
        /// </summary>
        private static CompressDataForChart CorrectChartData(CompressDataForChart chartData)
        {
            // Vertical steps are 0.01 and horizontal steps are 0.05; precision 8 goes to
            // RemoveNoise after each step calculation.
            const double defaultStepX = 0.05;
            const double defaultStepY = 0.01;
            const int precision = 8;
            // Pmax and both sigma bounds are first adjusted to step 0.01, the maxima with
            // ToUpperMultiple and the minimum with ToLowerMultiple.
            if (chartData.Pmax != null)
            {
                chartData.Pmax = chartData.Pmax.Value.ToUpperMultiple(0.01);
            }
            
            if (chartData.SigmaMax != null)
            {
                chartData.SigmaMax = chartData.SigmaMax.Value.ToUpperMultiple(defaultStepY);
            }
            
            if (chartData.SigmaMin != null)
            {
                chartData.SigmaMin = chartData.SigmaMin.Value.ToLowerMultiple(defaultStepY);
            }
            
            //масштабирование графика
            if (chartData.SigmaMax != null && chartData.SigmaMin != null && chartData.Pmax != null)
            {
                // allSigma counts 0.01 steps across the vertical range and allP counts 0.05 steps
                // from zero to Pmax; Math.Round absorbs floating-point error before the cast to
                // int.
                var allSigma = (int)Math.Round((chartData.SigmaMax.Value - chartData.SigmaMin.Value) / defaultStepY, 0); // к сотым
                var allP = (int)Math.Round(chartData.Pmax.Value / defaultStepX); // к пяти

                // The axis with fewer steps is stretched until both counts match. Example: sigma
                // 0.60..0.70 gives allSigma 10 and Pmax 0.30 gives allP 6, so Pmax grows by 0.05 ×
                // 4 to 0.50.
                if (allSigma > allP)
                {
                    chartData.Pmax = (chartData.Pmax + defaultStepX * (allSigma - allP)).Value.RemoveNoise(precision);
                }

                // Reverse case: Pmax 1.00 gives allP 20 and sigma 0.10..0.20 gives allSigma 10, so
                // SigmaMax rises by 0.01 × 10 to 0.30 while SigmaMin stays put.
                if (allP > allSigma)
                {
                    chartData.SigmaMax = (chartData.SigmaMax + defaultStepY * (allP - allSigma)).Value.RemoveNoise(precision);
                }

                // A zero-width range with zero load would give a chart with no extent; neither
                // branch above fires, so it gets one step on each axis: Pmax 0.05 and SigmaMax one
                // 0.01 step above SigmaMin.
                if (allSigma == 0 && allP == 0)
                {
                    chartData.Pmax = defaultStepX;
                    chartData.SigmaMax = (chartData.SigmaMin.Value + defaultStepY).RemoveNoise(precision);
                }
            }
            
            return chartData;
        }
        
        public static string IsNotUndefined(string result)
        {
            // Only the exact text "Не определено" is blanked; any other string, null included, is
            // returned unchanged.
            return result == "Не определено" ? string.Empty : result;
        }
        
        /// <summary>
        /// Maps full aggression names to short labels, and the undefined name maps to an empty
        /// label, matching IsNotUndefined. Keys are matched case-sensitively by the default string
        /// comparer.
        /// </summary>
        public static readonly Dictionary<string, string> AggressionType = new()
        {
            { "Неагрессивная", "неагр." },
            { "Слабоагрессивная", "слабоагр." },
            { "Среднеагрессивная", "среднеагр." },
            { "Сильноагрессивная", "сильноагр." },
            { "Не определено", "" },
        };
    }
    
    // Компараторы для сортировки выгрузки
    // Для номеров в формате "{Строка1}{Число1}-{Строка2}{Число2}"
    public sealed class SoilProbeNumberComparer : IComparer<SoilProbe>
    {
        /// <summary>
        /// Orders by probe Name through NaturalStringComparer.CompareStrings alone; equal names
        /// return 0.
        /// </summary>
        public int Compare(SoilProbe x, SoilProbe y) => SoilProbeComparerHelper.CompareByNumber(x, y);
    }

    // По глубине скважин
    public sealed class SoilProbeHoleDepthComparer : IComparer<SoilProbe>
    {
        public int Compare(SoilProbe x, SoilProbe y) => SoilProbeComparerHelper.CompareByHoleDepth(x, y);
    }

    // По глубине проб, если равны, то по скважинам.
    public sealed class SoilProbeDepthHoleComparer : IComparer<SoilProbe>
    {
        public int Compare(SoilProbe x, SoilProbe y)
        {
            // Depth decides first; holes are consulted only for probes at equal depth.
            var result = SoilProbeComparerHelper.CompareByDepth(x, y);
            if (result == 0)
            {
                // Hole names are compared only when both holes exist, because CompareByHole reads
                // Hole.Name from both probes.
                if (x.Hole != null && y.Hole != null)
                {
                    result = SoilProbeComparerHelper.CompareByHole(x, y);
                }
                else if (x.Hole == null ^ y.Hole == null)
                {
                    // Exactly one hole is missing here, and the probe without a hole sorts first;
                    // when both are missing the result stays 0.
                    if (x.Hole == null)
                        result = -1;
                    if (y.Hole == null)
                        result = 1;
                }
            }
            return result;
        }
    }

    // По номеру проб, если равны, то по глубине скважин
    public sealed class SoilProbeNumberHoleDepthComparer : IComparer<SoilProbe>
    {
        public int Compare(SoilProbe x, SoilProbe y)
        {
            // Name first; equal names fall back to hole and then depth through CompareByHoleDepth.
            var result = SoilProbeComparerHelper.CompareByNumber(x, y);
            if (result == 0)
            {
                result = SoilProbeComparerHelper.CompareByHoleDepth(x, y);
            }
            return result;
        }
    }

    // По номеру ИГЭ, если равны, то по глубине скважин. 
    // Если у одной пробы не задано ИГЭ, то она считается меньше.
    public sealed class SoilProbeIgeHoleDepthComparer : IComparer<SoilProbe>
    {
        public int Compare(SoilProbe x, SoilProbe y)
        {
            var result = 0;
            if (x.Ige != null && y.Ige != null)
            {
                result = SoilProbeComparerHelper.CompareByIge(x, y);
                if (result == 0)
                {
                    result = SoilProbeComparerHelper.CompareByHoleDepth(x, y);
                }
            }
            else if (x.Ige == null && y.Ige == null)
            {
                // With no IGE on either probe, hole and depth alone set the order, so such probes
                // still get a defined order among themselves.
                result = SoilProbeComparerHelper.CompareByHoleDepth(x, y);
            }
            else
            {
                // x without IGE returns -1 and y without IGE returns 1, so either way the probe
                // without IGE comes first, e.g. before a probe whose IGE is "1".
                if (x.Ige == null)
                    result = -1;
                if (y.Ige == null)
                    result = 1;
            }
            return result;
        }
    }

    // По наименованию грунта, если равны, то по глубине скважин
    public sealed class SoilProbeClassifyHoleDepthComparer : IComparer<SoilProbe>
    {
        public int Compare(SoilProbe x, SoilProbe y)
        {
            // Classification strings are compared by NaturalStringComparer; equal names fall back
            // to hole and depth.
            var result = SoilProbeComparerHelper.CompareByClassification(x, y);
            if (result == 0)
            {
                result = SoilProbeComparerHelper.CompareByHoleDepth(x, y);
            }
            return result;
        }
    }

    // Сравнители для групп
    internal static class SoilProbeComparerHelper
    {
        public static int CompareByNumber(SoilProbe x, SoilProbe y) => NaturalStringComparer.CompareStrings(x.Name, y.Name);
        /// <summary>
        /// CompareByHole and CompareByIge dereference Hole and Ige on both probes, so callers must
        /// check for null first, as every comparer above does.
        /// </summary>
        public static int CompareByHole(SoilProbe x, SoilProbe y) => NaturalStringComparer.CompareStrings(x.Hole.Name, y.Hole.Name);
        public static int CompareByDepth(SoilProbe x, SoilProbe y) => x.Depth.CompareTo(y.Depth);
        public static int CompareByIge(SoilProbe x, SoilProbe y) => NaturalStringComparer.CompareStrings(x.Ige.Name, y.Ige.Name);
        public static int CompareByClassification(SoilProbe x, SoilProbe y) => NaturalStringComparer.CompareStrings(x.Classification, y.Classification);
        public static int CompareByHoleDepth(SoilProbe x, SoilProbe y)
        {
            // Hole name first, depth second; a probe with no hole sorts before one with a hole,
            // and two probes without holes are ordered by depth. Example: a hole-less probe at 2.0
            // precedes hole "A" at 1.0.
            var result = 0;
            if (x.Hole != null && y.Hole != null)
            {
                result = CompareByHole(x, y);
                if (result == 0)
                {
                    result = CompareByDepth(x, y);
                }
            }
            else if (x.Hole == null && y.Hole == null)
            {
                result = CompareByDepth(x, y);
            }
            else
            {
                if (x.Hole == null)
                    result = -1;
                if (y.Hole == null)
                    result = 1;
            }
            return result;
        }
    }

    // Компаратор для проб воды
    public sealed class WaterProbeComparer : IComparer<WaterProbe>
    {
        /// <summary>
        /// Gives water probes the same ordering CompareByHoleDepth gives soil probes.
        /// </summary>
        public int Compare(WaterProbe x, WaterProbe y) => CompareWaterProbes(x, y);

        private static int CompareWaterProbes(WaterProbe x, WaterProbe y)
        {
            var result = 0;
            // When exactly one hole is missing, neither branch here runs and result stays 0 until
            // the XOR check below sets it.
            if (x.Hole != null && y.Hole != null)
            {
                result = NaturalStringComparer.CompareStrings(x.Hole.Name, y.Hole.Name);
                if (result == 0)
                {
                    result = x.Depth.CompareTo(y.Depth);
                }
            }
            else if (x.Hole == null && y.Hole == null)
            {
                result = x.Depth.CompareTo(y.Depth);
            }
            
            // The probe without a hole sorts first; this check runs after the branches and changes
            // their result only when exactly one hole is missing.
            if (x.Hole == null ^ y.Hole == null)
            {
                if (x.Hole == null)
                    result = -1;
                if (y.Hole == null)
                    result = 1;
            }
            return result;
        }
    }
}
