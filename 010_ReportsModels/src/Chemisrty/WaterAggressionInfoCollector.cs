/*
 * Builds the rows of a water aggressiveness report, grouped by water horizon. For each horizon in
 * natural name order, InitDataSets picks the probes whose depth falls in a layer tagged with that
 * horizon. It adds one row per probe that has a chemistry experiment, then, if any such row was
 * added, one summary row built from the horizon's maximum statistics and its own aggressiveness
 * calculators. Every category result goes through _aggType to become a short label, and all rows
 * are registered as one dataset. InitParams supplies the project texts and the number formats for
 * the SO4, Cl and pH columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Common.Comparers;
using Common.Data;
using Common.Utils;
using Sybedor.Experiments.Chemistry;
using Sybedor.Experiments.Chemistry.Calcs.Water;
using Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness;
using Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness.BySp;
using Sybedor.Holes;
using Sybedor.Holes.Layers;
using Sybedor.Models;
using Sybedor.Probes;
using Sybedor.WaterHorizons;
using CommonModel;
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;

namespace Reports.Models.Chemisrty
{
    /// <summary>
    /// Sealed collector that fills the base class's datasets and parameters by overriding its two
    /// init hooks; everything it reads comes from the ProjectData and project texts handed to the
    /// base constructor.
    /// </summary>
    public sealed class WaterAggressionInfoCollector:BaseWaterProbeInfoCollector
    {
        /// <summary>
        /// Maps each full category name returned by the aggressiveness calculators to the short
        /// label printed in a report cell. "Не определено" maps to an empty string, so an
        /// undetermined result shows as a blank cell. A name not listed here makes TryGetValue
        /// return false and set the output to null, so the cell is null rather than empty.
        /// </summary>
        private readonly Dictionary<string, string> _aggType = new Dictionary<string, string>
        {
            {"Неагрессивная", "неагр."},
            {"Слабоагрессивная", "слабоагр."},
            {"Среднеагрессивная", "среднеагр."},
            {"Сильноагрессивная", "сильноагр."},
            {"Не определено", ""}
        };

        /// <summary>
        /// Passes every argument to the base class unchanged. The precision callback is held by the
        /// base and is not called here; this class only reaches it through GetParamFormat in
        /// InitParams.
        /// </summary>
        public WaterAggressionInfoCollector(ProjectData projectData,
                                            TemplatesReports templateReports,
                                            string projectName,
                                            string projectDescription,
                                            Func<WaterProbeParams, int> getWaterProbeParamPrecision)
            : base(projectData, templateReports, projectName, projectDescription, getWaterProbeParamPrecision) {}

        /// <summary>
        /// Produces the single dataset of this report. The output order is horizon by horizon, and
        /// within each horizon the probe rows come first in WaterProbeComparer order, followed by
        /// at most one summary row. A horizon whose matching probes all lack a chemistry experiment
        /// contributes no rows at all.
        /// </summary>
        protected override void InitDataSets()
        {
            // One flat list collects the rows of every horizon; the horizon name in IgeNum is the
            // only per-row marker of the group a row belongs to.
            var waterAggregationInfoCol = new List<WaterAggressionInfo>();

            // The full probe collection is read once here, but the query below is rebuilt inside
            // the horizon loop, so it is sorted and scanned again for every horizon.
            var waterProbeList = ProjectData.WaterProbeCol;
            // NaturalStringComparer orders names with embedded numbers numerically, so a horizon
            // named "2" comes before one named "10" instead of after it.
            foreach (var horizont in ProjectData.WaterHorizonCol.OrderBy(horizont => horizont.Name, new NaturalStringComparer()))
            {
                // Sorting happens before filtering, so the kept probes stay in comparer order. The
                // first Where drops probes with no hole or no water layers; this must come before
                // the Select, which dereferences Hole.WaterLayers. The layer found is the last one
                // in list order whose Top is set and at or above the probe depth, compared with a
                // 1e-07 tolerance argument. Example: tops 0, 2.5 and 5.0 with depth 3 checks 5.0
                // first, which fails, then 2.5, which matches. Probes with no such layer, or whose
                // layer has an empty horizon Guid or another horizon's Guid, are dropped.
                var list = waterProbeList.OrderBy(waterProbe => waterProbe, new WaterProbeComparer())
                                         .Where(waterProbe => waterProbe.Hole != null && waterProbe.Hole.WaterLayers.Any())
                                         .Select(waterProbe => new
                                         {
                                             waterProbe,
                                             foundLayer = waterProbe.Hole.WaterLayers.Reverse().FirstOrDefault(
                                                 layer => layer.Top != null &&
                                                          MathUtils.GreaterEqual(waterProbe.Depth, layer.Top.Value, 1e-07))
                                         })
                                         .Where(t => t.foundLayer != null && 
                                                     t.foundLayer.WaterHorizonGuid != Guid.Empty &&
                                                     t.foundLayer.WaterHorizonGuid == horizont.Guid)
                                         .Select(t=>t.waterProbe)
                                         .ToList();

                // The row and the lookup output are declared once and reused by both the per-probe
                // block and the summary block below.
                WaterAggressionInfo waterAggressionInfo;
                string value;
                // Counts only the rows actually emitted, not the probes matched; the summary row
                // depends on this count, not on the list length.
                var count = 0;
                foreach (var waterProbe in list)
                {
                    // A probe with no chemistry experiment is skipped entirely and not counted,
                    // since every field below reads that experiment.
                    if(waterProbe.ChemistryWaterExperiment == null) continue;
                    count++;
                    // Depth is left null when MathUtils.IsNotZero reports zero, so a zero depth
                    // prints as a blank cell. So42 and Cl are null when the experiment lacks that
                    // component; otherwise the result is converted to percent mass portion, the
                    // same unit the summary row uses.
                    waterAggressionInfo = new WaterAggressionInfo
                    {
                        IgeNum = horizont.Name,
                        HoleNum = waterProbe.Hole != null?waterProbe.Hole.Name:"",
                        Depth = MathUtils.IsNotZero(waterProbe.Depth)? waterProbe.Depth: (double?) null,
                        So42 = 
                            waterProbe.ChemistryWaterExperiment.So42 == null
                            ? (double?) null
                            : waterProbe.ChemistryWaterExperiment.So42.Result.Value.GetResultInUnit(ChemistryResult.Units.PercMassPortion),
                        Cl = 
                            waterProbe.ChemistryWaterExperiment.Cl == null
                            ? (double?) null
                            : waterProbe.ChemistryWaterExperiment.Cl.Result.Value.GetResultInUnit(ChemistryResult.Units.PercMassPortion),
                        Ph = waterProbe.ChemistryWaterExperiment.Ph.Value,
                    };
                    // The three sulfate calculators are each asked for five concrete grades.
                    // UpTo20, UpTo30, UpTo40, UpTo80 and HigherThan100 fill the W4, W6, W8, W1014
                    // and W16 columns in that order.
                    var portlandCementAggr = waterProbe.ChemistryWaterExperiment.AggrBySp.PortlandCementSo42;
                    var slagPortlandCementAggr = waterProbe.ChemistryWaterExperiment.AggrBySp.SlagPortlandCementSo42;
                    var sulfateCementAggr = waterProbe.ChemistryWaterExperiment.AggrBySp.SulfateCementSo42;
                    // TryGetValue always overwrites value, setting it to null on a miss, so a
                    // label from the previous lookup can never carry over into the next column.
                    _aggType.TryGetValue(portlandCementAggr.CalcByConcreteGrade(ConcreteGrade.UpTo20), out value);
                    waterAggressionInfo.W4PortlandCement = value;

                    _aggType.TryGetValue(portlandCementAggr.CalcByConcreteGrade(ConcreteGrade.UpTo30), out value);
                    waterAggressionInfo.W6PortlandCement = value;

                    _aggType.TryGetValue(portlandCementAggr.CalcByConcreteGrade(ConcreteGrade.UpTo40), out value);
                    waterAggressionInfo.W8PortlandCement = value;

                    _aggType.TryGetValue(portlandCementAggr.CalcByConcreteGrade(ConcreteGrade.UpTo80), out value);
                    waterAggressionInfo.W1014PortlandCement = value;

                    _aggType.TryGetValue(portlandCementAggr.CalcByConcreteGrade(ConcreteGrade.HigherThan100), out value);
                    waterAggressionInfo.W16PortlandCement = value;

                    _aggType.TryGetValue(slagPortlandCementAggr.CalcByConcreteGrade(ConcreteGrade.UpTo20), out value);
                    waterAggressionInfo.W4SlagPortlandCement = value;

                    _aggType.TryGetValue(slagPortlandCementAggr.CalcByConcreteGrade(ConcreteGrade.UpTo30), out value);
                    waterAggressionInfo.W6SlagPortlandCement = value;

                    _aggType.TryGetValue(slagPortlandCementAggr.CalcByConcreteGrade(ConcreteGrade.UpTo40), out value);
                    waterAggressionInfo.W8SlagPortlandCement = value;

                    _aggType.TryGetValue(slagPortlandCementAggr.CalcByConcreteGrade(ConcreteGrade.UpTo80), out value);
                    waterAggressionInfo.W1014SlagPortlandCement = value;

                    _aggType.TryGetValue(slagPortlandCementAggr.CalcByConcreteGrade(ConcreteGrade.HigherThan100), out value);
                    waterAggressionInfo.W16SlagPortlandCement = value;

                    _aggType.TryGetValue(sulfateCementAggr.CalcByConcreteGrade(ConcreteGrade.UpTo20), out value);
                    waterAggressionInfo.W4SulfateCement = value;

                    _aggType.TryGetValue(sulfateCementAggr.CalcByConcreteGrade(ConcreteGrade.UpTo30), out value);
                    waterAggressionInfo.W6SulfateCement = value;

                    _aggType.TryGetValue(sulfateCementAggr.CalcByConcreteGrade(ConcreteGrade.UpTo40), out value);
                    waterAggressionInfo.W8SulfateCement = value;

                    _aggType.TryGetValue(sulfateCementAggr.CalcByConcreteGrade(ConcreteGrade.UpTo80), out value);
                    waterAggressionInfo.W1014SulfateCement = value;

                    _aggType.TryGetValue(sulfateCementAggr.CalcByConcreteGrade(ConcreteGrade.HigherThan100), out value);
                    waterAggressionInfo.W16SulfateCement = value;

                    // The remaining calculators of this probe's AggrBySp are read once here and
                    // reused for all their grade columns below.
                    var permWettingFerrConcrCl_aggr = waterProbe.ChemistryWaterExperiment.AggrBySp.PermWettingFerrConcrCl;
                    var tempWettingFerrConcrCl_aggr = waterProbe.ChemistryWaterExperiment.AggrBySp.TempWettingFerrConcrCl;
                    var hco3ToConcrete_aggr = waterProbe.ChemistryWaterExperiment.AggrBySp.Hco3ToConcrete;
                    var phToConcrete_aggr = waterProbe.ChemistryWaterExperiment.AggrBySp.PhToConcrete;
                    var co2ToConcrete_aggr = waterProbe.ChemistryWaterExperiment.AggrBySp.Co2ToConcrete;
                    var mgToConcrete_aggr = waterProbe.ChemistryWaterExperiment.AggrBySp.MgToConcrete;
                    var nh4ToConcrete_aggr = waterProbe.ChemistryWaterExperiment.AggrBySp.Nh4ToConcrete;
                    var naKToConcrete_aggr = waterProbe.ChemistryWaterExperiment.AggrBySp.NaKToConcrete;

                    // CalcAggrResult takes no grade, so the W6, W8 and W10 chloride columns of
                    // each wetting kind all get the label from the same calculation, computed
                    // again for each column.
                    _aggType.TryGetValue(permWettingFerrConcrCl_aggr.CalcAggrResult(), out value);
                    waterAggressionInfo.W6PermWettingFerroConcreteCl = value;

                    _aggType.TryGetValue(permWettingFerrConcrCl_aggr.CalcAggrResult(), out value);
                    waterAggressionInfo.W8PermWettingFerroConcreteCl = value;

                    _aggType.TryGetValue(permWettingFerrConcrCl_aggr.CalcAggrResult(), out value);
                    waterAggressionInfo.W10PermWettingFerroConcreteCl = value;

                    _aggType.TryGetValue(tempWettingFerrConcrCl_aggr.CalcAggrResult(), out value);
                    waterAggressionInfo.W6TempWettingFerroConcreteCl = value;

                    _aggType.TryGetValue(tempWettingFerrConcrCl_aggr.CalcAggrResult(), out value);
                    waterAggressionInfo.W8TempWettingFerroConcreteCl = value;

                    _aggType.TryGetValue(tempWettingFerrConcrCl_aggr.CalcAggrResult(), out value);
                    waterAggressionInfo.W10TempWettingFerroConcreteCl = value;

                    // The ion calculators from here on use four grades instead of five: UpTo20,
                    // UpTo30, UpTo40 and HigherThan50 fill the W4, W6, W8 and W10 columns.
                    _aggType.TryGetValue(hco3ToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.UpTo20), out value);
                    waterAggressionInfo.W4Hco3AggrToConcrete = value;

                    _aggType.TryGetValue(hco3ToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.UpTo30), out value);
                    waterAggressionInfo.W6Hco3AggrToConcrete = value;

                    _aggType.TryGetValue(hco3ToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.UpTo40), out value);
                    waterAggressionInfo.W8Hco3AggrToConcrete = value;

                    _aggType.TryGetValue(hco3ToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.HigherThan50), out value);
                    waterAggressionInfo.W10Hco3AggrToConcrete = value;

                    _aggType.TryGetValue(phToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.UpTo20), out value);
                    waterAggressionInfo.W4PhAggrToConcrete = value;

                    _aggType.TryGetValue(phToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.UpTo30), out value);
                    waterAggressionInfo.W6PhAggrToConcrete = value;

                    _aggType.TryGetValue(phToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.UpTo40), out value);
                    waterAggressionInfo.W8PhAggrToConcrete = value;

                    _aggType.TryGetValue(phToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.HigherThan50), out value);
                    waterAggressionInfo.W10PhAggrToConcrete = value;

                    _aggType.TryGetValue(co2ToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.UpTo20), out value);
                    waterAggressionInfo.W4Co2AggrToConcrete = value;

                    _aggType.TryGetValue(co2ToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.UpTo30), out value);
                    waterAggressionInfo.W6Co2AggrToConcrete = value;

                    _aggType.TryGetValue(co2ToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.UpTo40), out value);
                    waterAggressionInfo.W8Co2AggrToConcrete = value;

                    _aggType.TryGetValue(co2ToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.HigherThan50), out value);
                    waterAggressionInfo.W10Co2AggrToConcrete = value;

                    _aggType.TryGetValue(mgToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.UpTo20), out value);
                    waterAggressionInfo.W4MgAggrToConcrete = value;

                    _aggType.TryGetValue(mgToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.UpTo30), out value);
                    waterAggressionInfo.W6MgAggrToConcrete = value;

                    _aggType.TryGetValue(mgToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.UpTo40), out value);
                    waterAggressionInfo.W8MgAggrToConcrete = value;

                    _aggType.TryGetValue(mgToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.HigherThan50), out value);
                    waterAggressionInfo.W10MgAggrToConcrete = value;

                    _aggType.TryGetValue(nh4ToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.UpTo20), out value);
                    waterAggressionInfo.W4Nh4AggrToConcrete = value;

                    _aggType.TryGetValue(nh4ToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.UpTo30), out value);
                    waterAggressionInfo.W6Nh4AggrToConcrete = value;

                    _aggType.TryGetValue(nh4ToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.UpTo40), out value);
                    waterAggressionInfo.W8Nh4AggrToConcrete = value;

                    _aggType.TryGetValue(nh4ToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.HigherThan50), out value);
                    waterAggressionInfo.W10Nh4AggrToConcrete = value;

                    _aggType.TryGetValue(naKToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.UpTo20), out value);
                    waterAggressionInfo.W4NaKAggrToConcrete = value;

                    _aggType.TryGetValue(naKToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.UpTo30), out value);
                    waterAggressionInfo.W6NaKAggrToConcrete = value;

                    _aggType.TryGetValue(naKToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.UpTo40), out value);
                    waterAggressionInfo.W8NaKAggrToConcrete = value;

                    _aggType.TryGetValue(naKToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.HigherThan50), out value);
                    waterAggressionInfo.W10NaKAggrToConcrete = value;

                    // The two metal-structure results also take no grade argument and fill one
                    // column each.
                    _aggType.TryGetValue(waterProbe.ChemistryWaterExperiment.AggrBySp.AggrToMetalStructs.CalcAggrResult(), out value);
                    waterAggressionInfo.WaterAggrToMetalStructs = value;

                    _aggType.TryGetValue(waterProbe.ChemistryWaterExperiment.AggrBySp.LiqAggrToMetalStructs.CalcAggrResult(), out value);
                    waterAggressionInfo.LiqAggrToMetalStructs = value;

                    // The row is added only after every column is set; nothing is added for a
                    // skipped probe.
                    waterAggregationInfoCol.Add(waterAggressionInfo);
                }

                // The summary row is only written when at least one probe row was written for this
                // horizon, so a horizon never shows a summary without data rows above it.
                if (count > 0)
                {
                    // The summary row uses the hole column for a fixed label and leaves Depth
                    // unset. So42 and Cl come from the horizon's Max statistic, converted from
                    // ChemistryWaterExperiment.CurrentUnits to percent mass portion with a fixed
                    // per-ion constant, so they match the unit of the probe rows. Ph is the Max
                    // statistic taken as is, with no conversion.
                    waterAggressionInfo = new WaterAggressionInfo
                    {
                        IgeNum = horizont.Name,
                        HoleNum = "Нормативное значение",
                        So42 = ChemistryResult.ConvertNonEqvPercValue(horizont.Statistics[WaterProbeParams.So42][WaterNormParams.Max],
                                                                      48.0318,
                                                                      ChemistryWaterExperiment.CurrentUnits,
                                                                      ChemistryResult.Units.PercMassPortion,
                                                                      true),
                        Cl = 
                          ChemistryResult.ConvertNonEqvPercValue(
                              horizont.Statistics[WaterProbeParams.Cl][WaterNormParams.Max],
                              35.4527,
                              ChemistryWaterExperiment.CurrentUnits,
                              ChemistryResult.Units.PercMassPortion,
                              true), 
                        Ph = horizont.Statistics[WaterProbeParams.Ph][WaterNormParams.Max],
                    };

                    // From here the block fills the same columns with the same grade mapping as
                    // the per-probe block, but reads the horizon's own AggrBySp. A column added to
                    // only one of the two blocks stays unset in the other kind of row.
                    var portlandCementAggr = horizont.AggrBySp.PortlandCementSo42;
                    var slagPortlandCementAggr = horizont.AggrBySp.SlagPortlandCementSo42;
                    var sulfateCementAggr = horizont.AggrBySp.SulfateCementSo42;
                    // Same five-grade sulfate mapping as for a probe: UpTo20 to W4 through
                    // HigherThan100 to W16.
                    _aggType.TryGetValue(portlandCementAggr.CalcByConcreteGrade(ConcreteGrade.UpTo20), out value);
                    waterAggressionInfo.W4PortlandCement = value;

                    _aggType.TryGetValue(portlandCementAggr.CalcByConcreteGrade(ConcreteGrade.UpTo30), out value);
                    waterAggressionInfo.W6PortlandCement = value;

                    _aggType.TryGetValue(portlandCementAggr.CalcByConcreteGrade(ConcreteGrade.UpTo40), out value);
                    waterAggressionInfo.W8PortlandCement = value;

                    _aggType.TryGetValue(portlandCementAggr.CalcByConcreteGrade(ConcreteGrade.UpTo80), out value);
                    waterAggressionInfo.W1014PortlandCement = value;

                    _aggType.TryGetValue(portlandCementAggr.CalcByConcreteGrade(ConcreteGrade.HigherThan100), out value);
                    waterAggressionInfo.W16PortlandCement = value;

                    _aggType.TryGetValue(slagPortlandCementAggr.CalcByConcreteGrade(ConcreteGrade.UpTo20), out value);
                    waterAggressionInfo.W4SlagPortlandCement = value;

                    _aggType.TryGetValue(slagPortlandCementAggr.CalcByConcreteGrade(ConcreteGrade.UpTo30), out value);
                    waterAggressionInfo.W6SlagPortlandCement = value;

                    _aggType.TryGetValue(slagPortlandCementAggr.CalcByConcreteGrade(ConcreteGrade.UpTo40), out value);
                    waterAggressionInfo.W8SlagPortlandCement = value;

                    _aggType.TryGetValue(slagPortlandCementAggr.CalcByConcreteGrade(ConcreteGrade.UpTo80), out value);
                    waterAggressionInfo.W1014SlagPortlandCement = value;

                    _aggType.TryGetValue(slagPortlandCementAggr.CalcByConcreteGrade(ConcreteGrade.HigherThan100), out value);
                    waterAggressionInfo.W16SlagPortlandCement = value;

                    _aggType.TryGetValue(sulfateCementAggr.CalcByConcreteGrade(ConcreteGrade.UpTo20), out value);
                    waterAggressionInfo.W4SulfateCement = value;

                    _aggType.TryGetValue(sulfateCementAggr.CalcByConcreteGrade(ConcreteGrade.UpTo30), out value);
                    waterAggressionInfo.W6SulfateCement = value;

                    _aggType.TryGetValue(sulfateCementAggr.CalcByConcreteGrade(ConcreteGrade.UpTo40), out value);
                    waterAggressionInfo.W8SulfateCement = value;

                    _aggType.TryGetValue(sulfateCementAggr.CalcByConcreteGrade(ConcreteGrade.UpTo80), out value);
                    waterAggressionInfo.W1014SulfateCement = value;

                    _aggType.TryGetValue(sulfateCementAggr.CalcByConcreteGrade(ConcreteGrade.HigherThan100), out value);
                    waterAggressionInfo.W16SulfateCement = value;

                    // The horizon-level calculators are read once and reused for all their
                    // columns, as in the per-probe block.
                    var permWettingFerrConcrCl_aggr = horizont.AggrBySp.PermWettingFerrConcrCl;
                    var tempWettingFerrConcrCl_aggr = horizont.AggrBySp.TempWettingFerrConcrCl;
                    var hco3ToConcrete_aggr = horizont.AggrBySp.Hco3ToConcrete;
                    var phToConcrete_aggr = horizont.AggrBySp.PhToConcrete;
                    var co2ToConcrete_aggr = horizont.AggrBySp.Co2ToConcrete;
                    var mgToConcrete_aggr = horizont.AggrBySp.MgToConcrete;
                    var nh4ToConcrete_aggr = horizont.AggrBySp.Nh4ToConcrete;
                    var naKToConcrete_aggr = horizont.AggrBySp.NaKToConcrete;

                    // As for the probes, these three W6, W8 and W10 chloride columns all receive
                    // the label of one gradeless CalcAggrResult call.
                    _aggType.TryGetValue(permWettingFerrConcrCl_aggr.CalcAggrResult(), out value);
                    waterAggressionInfo.W6PermWettingFerroConcreteCl = value;

                    _aggType.TryGetValue(permWettingFerrConcrCl_aggr.CalcAggrResult(), out value);
                    waterAggressionInfo.W8PermWettingFerroConcreteCl = value;

                    _aggType.TryGetValue(permWettingFerrConcrCl_aggr.CalcAggrResult(), out value);
                    waterAggressionInfo.W10PermWettingFerroConcreteCl = value;

                    _aggType.TryGetValue(tempWettingFerrConcrCl_aggr.CalcAggrResult(), out value);
                    waterAggressionInfo.W6TempWettingFerroConcreteCl = value;

                    _aggType.TryGetValue(tempWettingFerrConcrCl_aggr.CalcAggrResult(), out value);
                    waterAggressionInfo.W8TempWettingFerroConcreteCl = value;

                    _aggType.TryGetValue(tempWettingFerrConcrCl_aggr.CalcAggrResult(), out value);
                    waterAggressionInfo.W10TempWettingFerroConcreteCl = value;

                    // The ion columns use the same four-grade mapping as the probe rows, so
                    // summary and probe cells line up column by column.
                    _aggType.TryGetValue(hco3ToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.UpTo20), out value);
                    waterAggressionInfo.W4Hco3AggrToConcrete = value;

                    _aggType.TryGetValue(hco3ToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.UpTo30), out value);
                    waterAggressionInfo.W6Hco3AggrToConcrete = value;

                    _aggType.TryGetValue(hco3ToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.UpTo40), out value);
                    waterAggressionInfo.W8Hco3AggrToConcrete = value;

                    _aggType.TryGetValue(hco3ToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.HigherThan50), out value);
                    waterAggressionInfo.W10Hco3AggrToConcrete = value;

                    _aggType.TryGetValue(phToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.UpTo20), out value);
                    waterAggressionInfo.W4PhAggrToConcrete = value;

                    _aggType.TryGetValue(phToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.UpTo30), out value);
                    waterAggressionInfo.W6PhAggrToConcrete = value;

                    _aggType.TryGetValue(phToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.UpTo40), out value);
                    waterAggressionInfo.W8PhAggrToConcrete = value;

                    _aggType.TryGetValue(phToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.HigherThan50), out value);
                    waterAggressionInfo.W10PhAggrToConcrete = value;

                    _aggType.TryGetValue(co2ToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.UpTo20), out value);
                    waterAggressionInfo.W4Co2AggrToConcrete = value;

                    _aggType.TryGetValue(co2ToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.UpTo30), out value);
                    waterAggressionInfo.W6Co2AggrToConcrete = value;

                    _aggType.TryGetValue(co2ToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.UpTo40), out value);
                    waterAggressionInfo.W8Co2AggrToConcrete = value;

                    _aggType.TryGetValue(co2ToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.HigherThan50), out value);
                    waterAggressionInfo.W10Co2AggrToConcrete = value;

                    _aggType.TryGetValue(mgToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.UpTo20), out value);
                    waterAggressionInfo.W4MgAggrToConcrete = value;

                    _aggType.TryGetValue(mgToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.UpTo30), out value);
                    waterAggressionInfo.W6MgAggrToConcrete = value;

                    _aggType.TryGetValue(mgToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.UpTo40), out value);
                    waterAggressionInfo.W8MgAggrToConcrete = value;

                    _aggType.TryGetValue(mgToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.HigherThan50), out value);
                    waterAggressionInfo.W10MgAggrToConcrete = value;

                    _aggType.TryGetValue(nh4ToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.UpTo20), out value);
                    waterAggressionInfo.W4Nh4AggrToConcrete = value;

                    _aggType.TryGetValue(nh4ToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.UpTo30), out value);
                    waterAggressionInfo.W6Nh4AggrToConcrete = value;

                    _aggType.TryGetValue(nh4ToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.UpTo40), out value);
                    waterAggressionInfo.W8Nh4AggrToConcrete = value;

                    _aggType.TryGetValue(nh4ToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.HigherThan50), out value);
                    waterAggressionInfo.W10Nh4AggrToConcrete = value;

                    _aggType.TryGetValue(naKToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.UpTo20), out value);
                    waterAggressionInfo.W4NaKAggrToConcrete = value;

                    _aggType.TryGetValue(naKToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.UpTo30), out value);
                    waterAggressionInfo.W6NaKAggrToConcrete = value;

                    _aggType.TryGetValue(naKToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.UpTo40), out value);
                    waterAggressionInfo.W8NaKAggrToConcrete = value;

                    _aggType.TryGetValue(naKToConcrete_aggr.CalcByConcreteGrade(ConcreteGrade.HigherThan50), out value);
                    waterAggressionInfo.W10NaKAggrToConcrete = value;

                    // Metal-structure results for the horizon, again one gradeless lookup per
                    // column.
                    _aggType.TryGetValue(horizont.AggrBySp.AggrToMetalStructs.CalcAggrResult(), out value);
                    waterAggressionInfo.WaterAggrToMetalStructs = value;

                    _aggType.TryGetValue(horizont.AggrBySp.LiqAggrToMetalStructs.CalcAggrResult(), out value);
                    waterAggressionInfo.LiqAggrToMetalStructs = value;

                    // Added right after this horizon's probe rows, so the summary row always
                    // closes its own group in the list.
                    waterAggregationInfoCol.Add(waterAggressionInfo);
                }
            }

            // Registered once, after all horizons are processed; if there are no horizons or no
            // matching probes, the dataset is still added, with an empty list.
            AddDataSet("WaterAggrDataSet", waterAggregationInfoCol);
        }

        /// <summary>
        /// Registers the scalar report parameters: the two project texts as given, and one format
        /// per numeric column.
        /// </summary>
        protected override void InitParams()
        {
            AddParam("ProjectName", ProjectName);
            AddParam("ProjectDescription", ProjectDescription);
            // Each format comes from the base class's GetParamFormat for the matching
            // WaterProbeParams key, one each for the So42, Cl and Ph columns filled in
            // InitDataSets.
            AddParam("FormatSo42", GetParamFormat(WaterProbeParams.So42));
            AddParam("FormatCl", GetParamFormat(WaterProbeParams.Cl));
            AddParam("FormatPh", GetParamFormat(WaterProbeParams.Ph));
        }
    }
}
