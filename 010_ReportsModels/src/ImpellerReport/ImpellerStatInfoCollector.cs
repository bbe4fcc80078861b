/*
 * Finds the impeller measurements whose depth lies inside a layer assigned to one Ige and
 * publishes them as a sorted data set. It also publishes the statistics of that Ige's impeller
 * normatives as named report parameters. InitDataSets walks every impeller experiment and takes
 * its layers either from a linked hole or from the experiment itself. It stores each matching
 * measurement twice: as a report row and in a private list. InitParams recalculates the normatives
 * from that list before reading them, so it depends on InitDataSets having run first. With an
 * empty list no recalculation happens, and whatever the normatives already hold is reported.
 */
using Common.Data;
using Sybedor.Holes.Layers;
using Sybedor.Impeller;
using Sybedor.Iges;
using Sybedor.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Reports.Models.ImpellerReport
{
    public sealed class ImpellerStatInfoCollector : BaseIgeCollector
    {
        /// <summary>
        /// All state lives in the base collector; this constructor only forwards its arguments.
        /// </summary>
        public ImpellerStatInfoCollector(ProjectData projectData, TemplatesReports templateReports, string projectName,
            string projectDescription, Ige ige, Func<SoilProbeParams, int> getSoilProbeParamPrecision) :
            base(projectData, templateReports, projectName, projectDescription, ige, getSoilProbeParamPrecision)
        {
        }

        /// <summary>
        /// Matches the signature of normatives.GetPeatType, so that method can be bound to it
        /// below. Only Item2, the text part of the result, is used in this class.
        /// </summary>
        public delegate Tuple<int, string, string> GetPeat(NormParam param);

        /// <summary>
        /// Filled by InitDataSets and consumed by InitParams to recalculate the normatives. It is
        /// only appended to and never cleared, so each InitDataSets call adds its matches to
        /// whatever earlier calls left in it.
        /// </summary>
        private readonly List<ImpellerMeasurement> _listForNormativesRecalc = new List<ImpellerMeasurement>();

        /// <summary>
        /// Builds one report row per matching measurement. The same measurement objects are also
        /// kept for the normatives recalculation, so the table and the statistics describe the same
        /// sample.
        /// </summary>
        protected override void InitDataSets()
        {
            var impellerInfos = new List<ImpellerInfo>();
            foreach (var impellerExperiment in ProjectData.ImpellerExperiments)
            {
                // Stays null when a linked hole cannot be found, and that skips the experiment
                // entirely at the layer check below.
                var layers = default(GeoLayerCollection);
                // Stays empty for experiments that use their own layers, so their rows show no
                // hole name.
                var holeName = string.Empty;
                // An experiment marked as linked but carrying an empty hole guid takes the else
                // branch and falls back to its own layers instead of being skipped.
                if (impellerExperiment.IsLinkedToGeoHole && impellerExperiment.GeoHoleGuid != Guid.Empty)
                {
                    // A guid that matches no hole yields null, which leaves layers null and
                    // holeName empty.
                    var hole = ProjectData.HoleCol.Find(impellerExperiment.GeoHoleGuid);
                    if (hole != null)
                    {
                        layers = hole.GeoLayers;
                        holeName = hole.Name;
                    }
                }
                else
                    layers = impellerExperiment.Layers;

                // Experiments with no layers, or with a null layer collection, contribute no rows.
                if (layers != null && layers.Count > 0)
                {
                    // A measurement is kept if at least one layer assigned to this Ige contains
                    // its depth, with both bounds inclusive. For example, with a layer from Top
                    // 2.0 to Depth 3.5, depths 2.0 and 3.5 are kept and 3.6 is not. Layers with an
                    // empty Ige guid never match. A depth on the shared boundary of two matching
                    // layers is still yielded once, because Where tests each measurement only
                    // once.
                    foreach (var measurement in impellerExperiment.MeasurementCollection.Where(

                        // Выбираем измерения, которые относятся к данному ИГЭ.
                        measure => layers.Any(
                            layer => measure.Depth >= layer.Top && measure.Depth <= layer.Depth &&
                                     layer.Ige != Guid.Empty &&
                                     layer.Ige == Ige.Guid)))
                    {
                        // Adding here, in the same loop that adds the row, keeps the recalculation
                        // input equal to the set of rows shown.
                        _listForNormativesRecalc.Add(measurement);

                        // PeatType is a tuple whose second item is the text shown. A measurement
                        // without one gets an empty string rather than null.
                        impellerInfos.Add(new ImpellerInfo
                        {
                            ImpellerName = impellerExperiment.Name,
                            HoleName = holeName,
                            Depth = measurement.Depth,
                            Nmax = measurement.Nmax,
                            Nstdy = measurement.Nstdy,
                            N0 = measurement.N0,
                            Mmax = measurement.Mmax,
                            Mstdy = measurement.Mstdy,
                            M0 = measurement.M0,
                            Taumax = measurement.Taumax,
                            Taustdy = measurement.Taustdy,
                            Pstr = measurement.Pstr,
                            Strength = measurement.Strength,
                            PeatType = measurement.PeatType != null ? measurement.PeatType.Item2 : string.Empty
                        });
                    }
                }
            }

            // Rows are grouped by experiment name and ordered by depth inside each group. OrderBy
            // is stable, so rows with the same name and depth keep their insertion order. The data
            // set is registered even when no row matched.
            AddDataSet("ImpellerStatDataSet", impellerInfos.OrderBy(item => item.ImpellerName).ThenBy(item => item.Depth));
        }

        /// <summary>
        /// Publishes the Ige header values, the tau format and the statistics of the impeller
        /// normatives. The recalculation must come before any statistic is read, or the values
        /// would not reflect the measurements gathered in InitDataSets.
        /// </summary>
        protected override void InitParams()
        {
            AddParam("ProjectDescription", ProjectDescription);
            AddParam("IgeDescription", Ige.Description);
            AddParam("IgeName", Ige.Name);

            // When the classification is null, no IgeClassification parameter is added at all,
            // rather than one with an empty value.
            if (Ige.ClassificationString != null)
                AddParam("IgeClassification", Ige.ClassificationString);

            // The format comes from the base class's precision lookup for the Tau soil parameter.
            var precision = GetParamFormat(SoilProbeParams.Tau);
            AddParam("FormatTau", precision);

            // Recalculation runs only when InitDataSets found at least one measurement. Otherwise
            // the normatives are reported as they stand.
            if (_listForNormativesRecalc != null && _listForNormativesRecalc.Any())
                Ige.ImpellerNormatives.Recalculate(_listForNormativesRecalc.ToArray());
            // Read after the recalculation, so every value below comes from the recalculated
            // normatives.
            var normatives = Ige.ImpellerNormatives;

            // Средние значения

            AddParam("MeanNmax", normatives.Nmax.Mean);
            // Every statistic block from here down lists the same nine quantities in the same
            // order: Nmax, Nstdy, N0, Mmax, Mstdy, M0, Taumax, Taustdy, Pstr. Each key is the
            // block prefix followed by the quantity name; for example, normatives.Nstdy.Mean goes
            // under MeanNstdy. A new quantity needs one line in each of the eighteen blocks.
            AddParam("MeanNstdy", normatives.Nstdy.Mean);
            AddParam("MeanN0", normatives.N0.Mean);
            AddParam("MeanMmax", normatives.Mmax.Mean);
            AddParam("MeanMstdy", normatives.Mstdy.Mean);
            AddParam("MeanM0", normatives.M0.Mean);
            AddParam("MeanTaumax", normatives.Taumax.Mean);
            AddParam("MeanTaustdy", normatives.Taustdy.Mean);
            AddParam("MeanPstr", normatives.Pstr.Mean);

            // минимальные значения

            AddParam("MinNmax", normatives.Nmax.Min);
            AddParam("MinNstdy", normatives.Nstdy.Min);
            AddParam("MinN0", normatives.N0.Min);
            AddParam("MinMmax", normatives.Mmax.Min);
            AddParam("MinMstdy", normatives.Mstdy.Min);
            AddParam("MinM0", normatives.M0.Min);
            AddParam("MinTaumax", normatives.Taumax.Min);
            AddParam("MinTaustdy", normatives.Taustdy.Min);
            AddParam("MinPstr", normatives.Pstr.Min);

            // максимальные значения

            AddParam("MaxNmax", normatives.Nmax.Max);
            AddParam("MaxNstdy", normatives.Nstdy.Max);
            AddParam("MaxN0", normatives.N0.Max);
            AddParam("MaxMmax", normatives.Mmax.Max);
            AddParam("MaxMstdy", normatives.Mstdy.Max);
            AddParam("MaxM0", normatives.M0.Max);
            AddParam("MaxTaumax", normatives.Taumax.Max);
            AddParam("MaxTaustdy", normatives.Taustdy.Max);
            AddParam("MaxPstr", normatives.Pstr.Max);

            // количества проб

            AddParam("CountNmax", (double?)normatives.Nmax.Count);
            // The explicit cast decides which AddParam overload receives each count: the count is
            // handed over as a nullable double, not in its own type.
            AddParam("CountNstdy", (double?)normatives.Nstdy.Count);
            AddParam("CountN0", (double?)normatives.N0.Count);
            AddParam("CountMmax", (double?)normatives.Mmax.Count);
            AddParam("CountMstdy", (double?)normatives.Mstdy.Count);
            AddParam("CountM0", (double?)normatives.M0.Count);
            AddParam("CountTaumax", (double?)normatives.Taumax.Count);
            AddParam("CountTaustdy", (double?)normatives.Taustdy.Count);
            AddParam("CountPstr", (double?)normatives.Pstr.Count);

            // среднеквадратичные отклонения

            AddParam("StandardDeviationNmax", normatives.Nmax.StandardDeviation);
            AddParam("StandardDeviationNstdy", normatives.Nstdy.StandardDeviation);
            AddParam("StandardDeviationN0", normatives.N0.StandardDeviation);
            AddParam("StandardDeviationMmax", normatives.Mmax.StandardDeviation);
            AddParam("StandardDeviationMstdy", normatives.Mstdy.StandardDeviation);
            AddParam("StandardDeviationM0", normatives.M0.StandardDeviation);
            AddParam("StandardDeviationTaumax", normatives.Taumax.StandardDeviation);
            AddParam("StandardDeviationTaustdy", normatives.Taustdy.StandardDeviation);
            AddParam("StandardDeviationPstr", normatives.Pstr.StandardDeviation);

            // коэффициенты вариации

            AddParam("VariationCoefficientNmax", normatives.Nmax.VariationCoefficient);
            AddParam("VariationCoefficientNstdy", normatives.Nstdy.VariationCoefficient);
            AddParam("VariationCoefficientN0", normatives.N0.VariationCoefficient);
            AddParam("VariationCoefficientMmax", normatives.Mmax.VariationCoefficient);
            AddParam("VariationCoefficientMstdy", normatives.Mstdy.VariationCoefficient);
            AddParam("VariationCoefficientM0", normatives.M0.VariationCoefficient);
            AddParam("VariationCoefficientTaumax", normatives.Taumax.VariationCoefficient);
            AddParam("VariationCoefficientTaustdy", normatives.Taustdy.VariationCoefficient);
            AddParam("VariationCoefficientPstr", normatives.Pstr.VariationCoefficient);

            // нормативные значения 085

            AddParam("Calculated085Nmax", normatives.Nmax.Calculated085);
            AddParam("Calculated085Nstdy", normatives.Nstdy.Calculated085);
            AddParam("Calculated085N0", normatives.N0.Calculated085);
            AddParam("Calculated085Mmax", normatives.Mmax.Calculated085);
            AddParam("Calculated085Mstdy", normatives.Mstdy.Calculated085);
            AddParam("Calculated085M0", normatives.M0.Calculated085);
            AddParam("Calculated085Taumax", normatives.Taumax.Calculated085);
            AddParam("Calculated085Taustdy", normatives.Taustdy.Calculated085);
            AddParam("Calculated085Pstr", normatives.Pstr.Calculated085);

            // нормативные значения 090

            AddParam("Calculated090Nmax", normatives.Nmax.Calculated090);
            AddParam("Calculated090Nstdy", normatives.Nstdy.Calculated090);
            AddParam("Calculated090N0", normatives.N0.Calculated090);
            AddParam("Calculated090Mmax", normatives.Mmax.Calculated090);
            AddParam("Calculated090Mstdy", normatives.Mstdy.Calculated090);
            AddParam("Calculated090M0", normatives.M0.Calculated090);
            AddParam("Calculated090Taumax", normatives.Taumax.Calculated090);
            AddParam("Calculated090Taustdy", normatives.Taustdy.Calculated090);
            AddParam("Calculated090Pstr", normatives.Pstr.Calculated090);

            // нормативные значения 095

            AddParam("Calculated095Nmax", normatives.Nmax.Calculated095);
            AddParam("Calculated095Nstdy", normatives.Nstdy.Calculated095);
            AddParam("Calculated095N0", normatives.N0.Calculated095);
            AddParam("Calculated095Mmax", normatives.Mmax.Calculated095);
            AddParam("Calculated095Mstdy", normatives.Mstdy.Calculated095);
            AddParam("Calculated095M0", normatives.M0.Calculated095);
            AddParam("Calculated095Taumax", normatives.Taumax.Calculated095);
            AddParam("Calculated095Taustdy", normatives.Taustdy.Calculated095);
            AddParam("Calculated095Pstr", normatives.Pstr.Calculated095);

            // нормативные значения 0975

            AddParam("Calculated0975Nmax", normatives.Nmax.Calculated0975);
            AddParam("Calculated0975Nstdy", normatives.Nstdy.Calculated0975);
            AddParam("Calculated0975N0", normatives.N0.Calculated0975);
            AddParam("Calculated0975Mmax", normatives.Mmax.Calculated0975);
            AddParam("Calculated0975Mstdy", normatives.Mstdy.Calculated0975);
            AddParam("Calculated0975M0", normatives.M0.Calculated0975);
            AddParam("Calculated0975Taumax", normatives.Taumax.Calculated0975);
            AddParam("Calculated0975Taustdy", normatives.Taustdy.Calculated0975);
            AddParam("Calculated0975Pstr", normatives.Pstr.Calculated0975);

            // нормативные значения 098

            AddParam("Calculated098Nmax", normatives.Nmax.Calculated098);
            AddParam("Calculated098Nstdy", normatives.Nstdy.Calculated098);
            AddParam("Calculated098N0", normatives.N0.Calculated098);
            AddParam("Calculated098Mmax", normatives.Mmax.Calculated098);
            AddParam("Calculated098Mstdy", normatives.Mstdy.Calculated098);
            AddParam("Calculated098M0", normatives.M0.Calculated098);
            AddParam("Calculated098Taumax", normatives.Taumax.Calculated098);
            AddParam("Calculated098Taustdy", normatives.Taustdy.Calculated098);
            AddParam("Calculated098Pstr", normatives.Pstr.Calculated098);

            // нормативные значения 099

            AddParam("Calculated099Nmax", normatives.Nmax.Calculated099);
            AddParam("Calculated099Nstdy", normatives.Nstdy.Calculated099);
            AddParam("Calculated099N0", normatives.N0.Calculated099);
            AddParam("Calculated099Mmax", normatives.Mmax.Calculated099);
            AddParam("Calculated099Mstdy", normatives.Mstdy.Calculated099);
            AddParam("Calculated099M0", normatives.M0.Calculated099);
            AddParam("Calculated099Taumax", normatives.Taumax.Calculated099);
            AddParam("Calculated099Taustdy", normatives.Taustdy.Calculated099);
            AddParam("Calculated099Pstr", normatives.Pstr.Calculated099);

            // коэффициенты надежности 085


            AddParam("SafetyRatio085Nmax", normatives.Nmax.SafetyRatio085);
            // The safety-ratio blocks use the same six level suffixes as the Calculated blocks,
            // and each key pairs one level with one quantity in the same pattern.
            AddParam("SafetyRatio085Nstdy", normatives.Nstdy.SafetyRatio085);
            AddParam("SafetyRatio085N0", normatives.N0.SafetyRatio085);
            AddParam("SafetyRatio085Mmax", normatives.Mmax.SafetyRatio085);
            AddParam("SafetyRatio085Mstdy", normatives.Mstdy.SafetyRatio085);
            AddParam("SafetyRatio085M0", normatives.M0.SafetyRatio085);
            AddParam("SafetyRatio085Taumax", normatives.Taumax.SafetyRatio085);
            AddParam("SafetyRatio085Taustdy", normatives.Taustdy.SafetyRatio085);
            AddParam("SafetyRatio085Pstr", normatives.Pstr.SafetyRatio085);

            // коэффициенты надежности 090

            AddParam("SafetyRatio090Nmax", normatives.Nmax.SafetyRatio090);
            AddParam("SafetyRatio090Nstdy", normatives.Nstdy.SafetyRatio090);
            AddParam("SafetyRatio090N0", normatives.N0.SafetyRatio090);
            AddParam("SafetyRatio090Mmax", normatives.Mmax.SafetyRatio090);
            AddParam("SafetyRatio090Mstdy", normatives.Mstdy.SafetyRatio090);
            AddParam("SafetyRatio090M0", normatives.M0.SafetyRatio090);
            AddParam("SafetyRatio090Taumax", normatives.Taumax.SafetyRatio090);
            AddParam("SafetyRatio090Taustdy", normatives.Taustdy.SafetyRatio090);
            AddParam("SafetyRatio090Pstr", normatives.Pstr.SafetyRatio090);

            // коэффициенты надежности 095

            AddParam("SafetyRatio095Nmax", normatives.Nmax.SafetyRatio095);
            AddParam("SafetyRatio095Nstdy", normatives.Nstdy.SafetyRatio095);
            AddParam("SafetyRatio095N0", normatives.N0.SafetyRatio095);
            AddParam("SafetyRatio095Mmax", normatives.Mmax.SafetyRatio095);
            AddParam("SafetyRatio095Mstdy", normatives.Mstdy.SafetyRatio095);
            AddParam("SafetyRatio095M0", normatives.M0.SafetyRatio095);
            AddParam("SafetyRatio095Taumax", normatives.Taumax.SafetyRatio095);
            AddParam("SafetyRatio095Taustdy", normatives.Taustdy.SafetyRatio095);
            AddParam("SafetyRatio095Pstr", normatives.Pstr.SafetyRatio095);

            // коэффициенты надежности 0975

            AddParam("SafetyRatio0975Nmax", normatives.Nmax.SafetyRatio0975);
            AddParam("SafetyRatio0975Nstdy", normatives.Nstdy.SafetyRatio0975);
            AddParam("SafetyRatio0975N0", normatives.N0.SafetyRatio0975);
            AddParam("SafetyRatio0975Mmax", normatives.Mmax.SafetyRatio0975);
            AddParam("SafetyRatio0975Mstdy", normatives.Mstdy.SafetyRatio0975);
            AddParam("SafetyRatio0975M0", normatives.M0.SafetyRatio0975);
            AddParam("SafetyRatio0975Taumax", normatives.Taumax.SafetyRatio0975);
            AddParam("SafetyRatio0975Taustdy", normatives.Taustdy.SafetyRatio0975);
            AddParam("SafetyRatio0975Pstr", normatives.Pstr.SafetyRatio0975);

            // коэффициенты надежности 098

            AddParam("SafetyRatio098Nmax", normatives.Nmax.SafetyRatio098);
            AddParam("SafetyRatio098Nstdy", normatives.Nstdy.SafetyRatio098);
            AddParam("SafetyRatio098N0", normatives.N0.SafetyRatio098);
            AddParam("SafetyRatio098Mmax", normatives.Mmax.SafetyRatio098);
            AddParam("SafetyRatio098Mstdy", normatives.Mstdy.SafetyRatio098);
            AddParam("SafetyRatio098M0", normatives.M0.SafetyRatio098);
            AddParam("SafetyRatio098Taumax", normatives.Taumax.SafetyRatio098);
            AddParam("SafetyRatio098Taustdy", normatives.Taustdy.SafetyRatio098);
            AddParam("SafetyRatio098Pstr", normatives.Pstr.SafetyRatio098);

            // коэффициенты надежности 099

            AddParam("SafetyRatio099Nmax", normatives.Nmax.SafetyRatio099);
            AddParam("SafetyRatio099Nstdy", normatives.Nstdy.SafetyRatio099);
            AddParam("SafetyRatio099N0", normatives.N0.SafetyRatio099);
            AddParam("SafetyRatio099Mmax", normatives.Mmax.SafetyRatio099);
            AddParam("SafetyRatio099Mstdy", normatives.Mstdy.SafetyRatio099);
            AddParam("SafetyRatio099M0", normatives.M0.SafetyRatio099);
            AddParam("SafetyRatio099Taumax", normatives.Taumax.SafetyRatio099);
            AddParam("SafetyRatio099Taustdy", normatives.Taustdy.SafetyRatio099);
            AddParam("SafetyRatio099Pstr", normatives.Pstr.SafetyRatio099);

            // Binding the method group to the GetPeat delegate lets the three peat-type lookups
            // below share the null handling in GetPeatType.
            GetPeat getPeat = normatives.GetPeatType;

            // A null result from the normatives becomes an empty string, so these three parameters
            // are always strings.
            AddParam("MeanPeatType", GetPeatType(getPeat, NormParam.Mean));
            AddParam("MinPeatType", GetPeatType(getPeat, NormParam.Min));
            AddParam("MaxPeatType", GetPeatType(getPeat, NormParam.Max));

            // Strength values go to AddParam exactly as returned, with no null handling in this
            // class.
            AddParam("MeanStrength", normatives.GetStrength(NormParam.Mean));
            AddParam("MinStrength", normatives.GetStrength(NormParam.Min));
            AddParam("MaxStrength", normatives.GetStrength(NormParam.Max));
        }

        /// <summary>
        /// Calls the supplied lookup with one statistic selector and returns the tuple's second
        /// item. For example, a result of Tuple(1, "a", "b") gives "a", and a null result gives an
        /// empty string. A null func would throw, but the only callers pass a bound method.
        /// </summary>
        private string GetPeatType(GetPeat func, NormParam param)
        {
            var val = func(param);
            if (val != null)
                return val.Item2;
            return string.Empty;
        }
    }
}
