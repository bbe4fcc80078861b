/*
 * Turns one IGE's statistics into flat, nullable report properties, and builds the IGE report's
 * data set and parameters. Each IgeInfo property walks from the wrapped _ige to a statistics
 * object and returns a single figure. IgeInfoCollector selects the IGEs to report and wraps each
 * one in an IgeInfo, numbered in LegendId order. It publishes them as IgeDataSet, then adds a
 * frozen-soil flag, the project texts and one format value per soil probe parameter.
 */
using System;
using System.Linq;
using Sybedor.Iges;
using JetBrains.Annotations;
using Sybedor.Probes;
using Common.Data;
using Sybedor.Models;
using Sybedor.StatZnd.Calculations.Modules;

namespace Reports.Models.IgeReport
{
    public partial class IgeInfo
    {
        /// <summary>
        /// Reads the E entry of ModuleStatistics through its indexer; only _ige has a ?. guard
        /// here, so a null _ige gives null.
        /// </summary>
        public double? SafetyK095StatZndE
        {
            get { return _ige?.ModuleStatistics[ModuleResultValues.E].SafetyRatio095; }
        }

        public double? Calced0975StatZndE
        {
            get { return _ige?.ModuleStatistics[ModuleResultValues.E].Calculated0975; }
        }

        public double? SafetyK0975StatZndE
        {
            get { return _ige?.ModuleStatistics[ModuleResultValues.E].SafetyRatio0975; }
        }

        public double? Calced098StatZndE
        {
            get { return _ige?.ModuleStatistics[ModuleResultValues.E].Calculated098; }
        }

        public double? SafetyK098StatZndE
        {
            get { return _ige?.ModuleStatistics[ModuleResultValues.E].SafetyRatio098; }
        }

        public double? Calced099StatZndE
        {
            get { return _ige?.ModuleStatistics[ModuleResultValues.E].Calculated099; }
        }

        /// <summary>
        /// The normative value is the Mean of the dynamic-sounding E results; every ?. in the chain
        /// turns a missing link into null instead of an exception.
        /// </summary>
        public double? NormativeDynZndE
        {
            get { return _ige?.DynZndSandCalcs?.Statistics?.EResults?.Mean; }
        }

        /// <summary>
        /// Count comes back as double?; if any link is null, the result is null, not zero, so an
        /// IGE without DynZndSandCalcs shows a blank.
        /// </summary>
        public double? CountDynZndE
        {
            get
            {
                var count = _ige?.DynZndSandCalcs?.Statistics?.EResults?.Count;
                if (count == null) return null;
                return count;
            }
        }

        public double? MaxDynZndE
        {
            get { return _ige?.DynZndSandCalcs?.Statistics?.EResults?.Max; }
        }

        public double? MinDynZndE
        {
            get { return _ige?.DynZndSandCalcs?.Statistics?.EResults?.Min; }
        }

        /// <summary>
        /// Despite the name, this returns the StandardDeviation of the E results; the mean is
        /// exposed as NormativeDynZndE.
        /// </summary>
        public double? AverageDynZndE
        {
            get { return _ige?.DynZndSandCalcs?.Statistics?.EResults?.StandardDeviation; }
        }

        public double? VariationDynZndE
        {
            get { return _ige?.DynZndSandCalcs?.Statistics?.EResults?.VariationCoefficient; }
        }

        /// <summary>
        /// Calculated values and safety ratios follow in pairs at levels 0.85, 0.90, 0.95, 0.975,
        /// 0.98 and 0.99, all read from the same EResults object.
        /// </summary>
        public double? Calced085DynZndE
        {
            get { return _ige?.DynZndSandCalcs?.Statistics?.EResults?.Calculated085; }
        }

        public double? SafetyK085DynZndE
        {
            get { return _ige?.DynZndSandCalcs?.Statistics?.EResults?.SafetyRatio085; }
        }

        public double? Calced090DynZndE
        {
            get { return _ige?.DynZndSandCalcs?.Statistics?.EResults?.Calculated090; }
        }

        public double? SafetyK090DynZndE
        {
            get { return _ige?.DynZndSandCalcs?.Statistics?.EResults?.SafetyRatio090; }
        }

        public double? Calced095DynZndE
        {
            get { return _ige?.DynZndSandCalcs?.Statistics?.EResults?.Calculated095; }
        }

        public double? SafetyK095DynZndE
        {
            get { return _ige?.DynZndSandCalcs?.Statistics?.EResults?.SafetyRatio095; }
        }

        public double? Calced0975DynZndE
        {
            get { return _ige?.DynZndSandCalcs?.Statistics?.EResults?.Calculated0975; }
        }

        public double? SafetyK0975DynZndE
        {
            get { return _ige?.DynZndSandCalcs?.Statistics?.EResults?.SafetyRatio0975; }
        }

        public double? Calced098DynZndE
        {
            get { return _ige?.DynZndSandCalcs?.Statistics?.EResults?.Calculated098; }
        }

        public double? SafetyK098DynZndE
        {
            get { return _ige?.DynZndSandCalcs?.Statistics?.EResults?.SafetyRatio098; }
        }

        public double? Calced099DynZndE
        {
            get { return _ige?.DynZndSandCalcs?.Statistics?.EResults?.Calculated099; }
        }

        /// <summary>
        /// Impeller figures come from ImpellerNormatives.Taustdy, with Mean as the normative value,
        /// in the same layout as the DynZnd E block.
        /// </summary>
        public double? NormativeImpellerTaustdy
        {
            get { return _ige?.ImpellerNormatives?.Taustdy?.Mean; }
        }

        /// <summary>
        /// As with CountDynZndE, a null anywhere in the chain gives null rather than 0.
        /// </summary>
        public double? CountImpellerTaustdy
        {
            get
            {
                var count = _ige?.ImpellerNormatives?.Taustdy?.Count;
                if (count == null) return null;
                return count;
            }
        }

        public double? MaxImpellerTaustdy
        {
            get { return _ige?.ImpellerNormatives?.Taustdy?.Max; }
        }

        public double? MinImpellerTaustdy
        {
            get { return _ige?.ImpellerNormatives?.Taustdy?.Min; }
        }

        /// <summary>
        /// Returns StandardDeviation, like AverageDynZndE.
        /// </summary>
        public double? AverageImpellerTaustdy
        {
            get { return _ige?.ImpellerNormatives?.Taustdy?.StandardDeviation; }
        }

        public double? VariationImpellerTaustdy
        {
            get { return _ige?.ImpellerNormatives?.Taustdy?.VariationCoefficient; }
        }

        public double? Calced085ImpellerTaustdy
        {
            get { return _ige?.ImpellerNormatives?.Taustdy?.Calculated085; }
        }

        public double? SafetyK085ImpellerTaustdy
        {
            get { return _ige?.ImpellerNormatives?.Taustdy?.SafetyRatio085; }
        }

        public double? Calced090ImpellerTaustdy
        {
            get { return _ige?.ImpellerNormatives?.Taustdy?.Calculated090; }
        }

        public double? SafetyK090ImpellerTaustdy
        {
            get { return _ige?.ImpellerNormatives?.Taustdy?.SafetyRatio090; }
        }

        public double? Calced095ImpellerTaustdy
        {
            get { return _ige?.ImpellerNormatives?.Taustdy?.Calculated095; }
        }

        public double? SafetyK095ImpellerTaustdy
        {
            get { return _ige?.ImpellerNormatives?.Taustdy?.SafetyRatio095; }
        }

        public double? Calced0975ImpellerTaustdy
        {
            get { return _ige?.ImpellerNormatives?.Taustdy?.Calculated0975; }
        }

        public double? SafetyK0975ImpellerTaustdy
        {
            get { return _ige?.ImpellerNormatives?.Taustdy?.SafetyRatio0975; }
        }

        public double? Calced098ImpellerTaustdy
        {
            get { return _ige?.ImpellerNormatives?.Taustdy?.Calculated098; }
        }

        public double? SafetyK098ImpellerTaustdy
        {
            get { return _ige?.ImpellerNormatives?.Taustdy?.SafetyRatio098; }
        }

        public double? Calced099ImpellerTaustdy
        {
            get { return _ige?.ImpellerNormatives?.Taustdy?.Calculated099; }
        }

        /// <summary>
        /// This block ends with the 0.99 safety ratio, read from Taustdy like the others.
        /// </summary>
        public double? SafetyK099ImpellerTaustdy
        {
            get { return _ige?.ImpellerNormatives?.Taustdy?.SafetyRatio099; }
        }

        /// <summary>
        /// A plain settable index; IgeInfoCollector passes a running counter to the IgeInfo
        /// constructor when it creates each instance.
        /// </summary>
        public int ColumnNum { get; set; }
    }

    /// <summary>
    /// Overrides the two set-up hooks of BaseSoilProbeParamsCollector: one builds the IgeDataSet
    /// rows, the other registers the template parameters. It reads project data and helpers
    /// inherited from the base class.
    /// </summary>
    public sealed class IgeInfoCollector : BaseSoilProbeParamsCollector
    {
        /// <summary>
        /// Counts the IgeInfo objects created. The pre-increment makes the first one 1. The field
        /// is never reset, so running InitDataSets a second time carries on from the last number.
        /// </summary>
        private int _columnNum;

        protected override void InitDataSets()
        {
            // Leaves out Other and Technogenic IGEs, sorts by LegendId, then numbers them.
            // Example: LegendIds 5, 2, 9 sort to 2, 5, 9 and get column numbers 1, 2, 3.
            // Cast<Ige>() throws if an element is not an Ige. ToList runs the query at once, so
            // the counter moves here, in sorted order.
            var dataSource = ProjectData.IgeCol
                .Where(x=> x.IgeSoilType != IgeSoilType.Other && x.IgeSoilType != IgeSoilType.Technogenic)
                .OrderBy(variable => variable.LegendId)
                .Cast<Ige>()
                .Select(ige => new IgeInfo(ige, new SchemeCount(ige.ProbesInside), ++_columnNum))
                .ToList();

            AddDataSet("IgeDataSet", dataSource);
        }

        protected override void InitParams()
        {
            // Scans every IGE in IgeCol, including the Other and Technogenic ones left out of the
            // data set. It is true if any probe inside any of them is frozen, and false for an
            // empty collection.
            bool showFrozenSoilParams = ProjectData.IgeCol.Any(ige => ige.ProbesInside.Any(probe => probe.Frozen));
            AddParam("ShowFrozenSoilParams", showFrozenSoilParams);

            // Each Format* parameter pairs a template name with GetParamFormat for one
            // SoilProbeParams member; renaming a parameter string changes the key the report sees.
            AddParam("ProjectDescription", ProjectDescription);
            AddParam("ProjectName", ProjectName);
            AddParam("FormatW", GetParamFormat(SoilProbeParams.W));
            AddParam("FormatWl", GetParamFormat(SoilProbeParams.Wl));
            AddParam("FormatWp", GetParamFormat(SoilProbeParams.Wp));
            AddParam("FormatIp", GetParamFormat(SoilProbeParams.Ip));
            AddParam("FormatIl", GetParamFormat(SoilProbeParams.Il));
            AddParam("FormatIlLess2", GetParamFormat(SoilProbeParams.IlLess2));
            AddParam("FormatSr", GetParamFormat(SoilProbeParams.Sr));
            AddParam("FormatPs", GetParamFormat(SoilProbeParams.Ps));
            AddParam("FormatP", GetParamFormat(SoilProbeParams.P));
            AddParam("FormatPd", GetParamFormat(SoilProbeParams.Pd));
            AddParam("FormatE", GetParamFormat(SoilProbeParams.E));
            AddParam("FormatEk", GetParamFormat(SoilProbeParams.Ek));
            AddParam("FormatEkw", GetParamFormat(SoilProbeParams.Ekw));
            AddParam("FormatEkMk", GetParamFormat(SoilProbeParams.EkMk));
            AddParam("FormatEkMkw", GetParamFormat(SoilProbeParams.EkMkw));
            AddParam("FormatPsigma", GetParamFormat(SoilProbeParams.Psigma));
            AddParam("FormatKf", GetParamFormat(SoilProbeParams.Kf));
            AddParam("FormatRc", GetParamFormat(SoilProbeParams.Rc));
            AddParam("FormatRcW", GetParamFormat(SoilProbeParams.RcW));

            AddParam("FormatItotFrozen", GetParamFormat(SoilProbeParams.ItotFrozen));
            AddParam("FormatIiFrozen", GetParamFormat(SoilProbeParams.IiFrozen));
            AddParam("FormatIicFrozen", GetParamFormat(SoilProbeParams.IicFrozen));

            AddParam("FormatWtotFrozen", GetParamFormat(SoilProbeParams.WtotFrozen));
            AddParam("FormatWmFrozen", GetParamFormat(SoilProbeParams.WmFrozen));
            AddParam("FormatWiFrozen", GetParamFormat(SoilProbeParams.WiFrozen));
            AddParam("FormatWicFrozen", GetParamFormat(SoilProbeParams.WicFrozen));
            AddParam("FormatWwFrozen", GetParamFormat(SoilProbeParams.WwFrozen));

            AddParam("FormatSrFrozen", GetParamFormat(SoilProbeParams.SrFrozen));

            AddParam("FormatDsal", GetParamFormat(SoilProbeParams.Dsal));

            AddParam("FormatT", GetParamFormat(SoilProbeParams.T));
            AddParam("FormatTbFrozen", GetParamFormat(SoilProbeParams.TbFrozen));
            AddParam("FormatLambdaTh", GetParamFormat(SoilProbeParams.LambdaTh));
            AddParam("FormatLambdaF", GetParamFormat(SoilProbeParams.LambdaF));
            AddParam("FormatCth", GetParamFormat(SoilProbeParams.Cth));
            AddParam("FormatCf", GetParamFormat(SoilProbeParams.Cf));
            AddParam("FormatAth", GetParamFormat(SoilProbeParams.Ath));
            AddParam("FormatM", GetParamFormat(SoilProbeParams.M));

            // These names differ from their enum members: FormatPFrozen carries PtotFrozen's
            // format and FormatPdFrozen carries PiFrozen's.
            AddParam("FormatPFrozen", GetParamFormat(SoilProbeParams.PtotFrozen));
            AddParam("FormatPdFrozen", GetParamFormat(SoilProbeParams.PiFrozen));
            AddParam("FormatPmFrozen", GetParamFormat(SoilProbeParams.PmFrozen));

            AddParam("FormatShiftTanFi", GetParamFormat(SoilProbeParams.ShiftTanFi));
            AddParam("FormatShiftC", GetParamFormat(SoilProbeParams.ShiftC));
            AddParam("FormatShiftFi", GetParamFormat(SoilProbeParams.ShiftFi));
        }

        /// <summary>
        /// Adds no state of its own; every argument, including the precision delegate, passes
        /// unchanged to the base constructor.
        /// </summary>
        public IgeInfoCollector(ProjectData projectData, TemplatesReports templateReports,
            string projectName, string projectDescription, Func<SoilProbeParams, int> getSoilProbeParamPrecision)
            : base(projectData, templateReports, projectName, projectDescription, getSoilProbeParamPrecision)
        {
        }
    }
}
