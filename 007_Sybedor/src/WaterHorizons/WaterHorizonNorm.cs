/*
 * Builds and holds per-parameter statistics for one water horizon. RecalculateEverything gathers
 * the probes once through ProbesInside and asks ValueGetter for a reader for each WaterProbeParams
 * member. It removes the horizon's per-probe exclusions and missing values, stores one
 * ParamNormResult per parameter, and then passes the same probe set to EqvPercNormCalc. The
 * indexer and HumusMeanValue only read what that call stored. So nothing is available until it has
 * run, and later data or unit changes are not seen until it runs again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Data;
using Sybedor.Experiments.Chemistry;
using Sybedor.Probes;

namespace Sybedor.WaterHorizons
{
    /// <summary>
    /// Statistics of a water horizon: for each water probe parameter, the values of the horizon's
    /// probes (those inside the water layers linked to it) that are not excluded, in the units
    /// the water chemistry is currently shown in.
    /// </summary>
    public sealed class WaterHorizonNorm
    {
        /// <summary>
        /// Supplies the project model, the Guid that selects the linked water layers, and the
        /// exclusion table checked per probe and parameter.
        /// </summary>
        private readonly WaterHorizon _waterHorizon;
        /// <summary>
        /// Keyed by parameter and written only by RecalculateEverything.
        /// </summary>
        private readonly Dictionary<WaterProbeParams, ParamNormResult> _results = new Dictionary<WaterProbeParams, ParamNormResult>();

        /// <summary>
        /// Only EqvPercNormCalc is set up here; the result table stays empty, so every indexer read
        /// gives null until RecalculateEverything runs.
        /// </summary>
        public WaterHorizonNorm(WaterHorizon waterHorizon)
        {
            _waterHorizon = waterHorizon;
            EqvPercNormCalc = new WaterRowNormCalc(waterHorizon);
        }

        /// <summary>
        /// Normative ion values of the horizon in equivalent percent.
        /// </summary>
        public WaterRowNormCalc EqvPercNormCalc { get; }

        /// <summary>
        /// Statistics of a parameter; null for a parameter that has no value in a water probe.
        /// </summary>
        public ParamNormResult this[WaterProbeParams param] =>
            _results.TryGetValue(param, out var result) ? result : null;

        /// <summary>
        /// Reads the SolubleHumus entry, which shares its reader with Humus; null while that entry
        /// is absent, as it is before the first recalculation.
        /// </summary>
        public double? HumusMeanValue => this[WaterProbeParams.SolubleHumus]?.StatisticValues.Mean;

        /// <summary>
        /// The probes inside the water layers linked to the horizon, in every hole.
        /// </summary>
        public WaterProbe[] ProbesInside =>
            _waterHorizon.Model == null
                ? new WaterProbe[0]
                : _waterHorizon.Model.ProjectData.HoleCol
                    .SelectMany(hole => hole.WaterLayers.LayersByWaterHorizon(_waterHorizon.Guid).SelectMany(hole.WaterProbesInsideLayer))
                    .Distinct()
                    .ToArray();

        public void RecalculateEverything()
        {
            // Clearing first drops every entry of the previous run, so the table reflects only the
            // current probes.
            _results.Clear();
            // ProbesInside runs its hole query again on each read, so it is taken once here: the
            // query is not repeated per parameter, and every parameter and EqvPercNormCalc see the
            // same set. Its Distinct stops a probe returned for two linked layers from being
            // counted twice.
            var probes = ProbesInside;
            // Enum.GetValues yields every member, aliases included, so K and Kplus, for instance,
            // each get their own entry built with the same reader.
            foreach (WaterProbeParams param in Enum.GetValues(typeof(WaterProbeParams)))
            {
                var getValue = ValueGetter(param);
                // A null reader marks a parameter that has no value in a water probe; it gets no
                // entry, and the indexer returns null for it.
                if (getValue == null)
                    continue;
                // A probe is dropped for this parameter when GetParamState reports it excluded,
                // and then probes whose reader gives null are dropped. Example: with three probes,
                // one excluded for Cl and one without a Cl result, the Cl statistics are built
                // from a single value.
                _results[param] = new ParamNormResult(probes
                    .Where(probe => !_waterHorizon.ExcludedProbeParamsColl.GetParamState(probe.Guid, param))
                    .Select(probe => getValue(probe.ChemistryWaterExperiment))
                    .Where(value => value.HasValue));
            }
            // Receives every probe inside, including those excluded for some parameter, because
            // the exclusion filter above applies only to the per-parameter statistics.
            EqvPercNormCalc.Update(probes);
        }

        /// <summary>
        /// How a parameter (under any of its names) is read from a probe's water chemistry.
        /// </summary>
        private static Func<ChemistryWaterExperiment, double?> ValueGetter(WaterProbeParams param)
        {
            // The units are read once per call and captured by the returned readers, so stored
            // results stay in the units current at recalculation even if CurrentUnits changes
            // afterwards.
            var units = ChemistryWaterExperiment.CurrentUnits;
            switch (param)
            {
                // pH is taken as stored, with no unit conversion; the CO2, hardness, oxidability,
                // humus and T readers below work the same way.
                case WaterProbeParams.Ph:
                    return exp => exp.Ph.Value;
                case WaterProbeParams.K:
                case WaterProbeParams.Kplus:
                    // The null-conditional call turns a missing component into null, which the
                    // HasValue filter then drops, so a probe without this ion simply does not
                    // contribute.
                    return exp => exp.K.Value?.GetResultInUnit(units);
                case WaterProbeParams.Na:
                case WaterProbeParams.Naplus:
                    return exp => exp.Na.Value?.GetResultInUnit(units);
                case WaterProbeParams.NaKSum:
                case WaterProbeParams.Ksum:
                case WaterProbeParams.NaK:
                    return exp => exp.NaKSum.Result.Value?.GetResultInUnit(units);
                case WaterProbeParams.Ca2:
                case WaterProbeParams.Ca2plus:
                    return exp => exp.Ca2Mg2.Ca2Result.Value?.GetResultInUnit(units);
                case WaterProbeParams.Mg2:
                case WaterProbeParams.Mg2plus:
                    return exp => exp.Ca2Mg2.Mg2Result.Value?.GetResultInUnit(units);
                case WaterProbeParams.Nh4:
                case WaterProbeParams.Nh4plus:
                    return exp => exp.Nh4.Result.Value?.GetResultInUnit(units);
                case WaterProbeParams.Fe:
                case WaterProbeParams.Felog:
                    return exp => exp.Fe.Result.Value?.GetResultInUnit(units);
                case WaterProbeParams.Fe2:
                    return exp => exp.Fe2.Value?.GetResultInUnit(units);
                case WaterProbeParams.Fe3:
                    return exp => exp.Fe3.Value?.GetResultInUnit(units);
                case WaterProbeParams.Co32:
                case WaterProbeParams.Co32minus:
                    return exp => exp.Hco3Co3.Co3Result.Value?.GetResultInUnit(units);
                case WaterProbeParams.Hco3:
                case WaterProbeParams.Hco3minus:
                    return exp => exp.Hco3Co3.Hco3Result.Value?.GetResultInUnit(units);
                case WaterProbeParams.So42:
                case WaterProbeParams.So4:
                case WaterProbeParams.So42minus:
                    return exp => exp.So42.Result.Value?.GetResultInUnit(units);
                case WaterProbeParams.Cl:
                case WaterProbeParams.ClMinus:
                    return exp => exp.Cl.Result.Value?.GetResultInUnit(units);
                case WaterProbeParams.No3:
                case WaterProbeParams.No3minus:
                    return exp => exp.No3.Result.Value?.GetResultInUnit(units);
                case WaterProbeParams.No2:
                case WaterProbeParams.No2minus:
                    return exp => exp.No2.Result.Value?.GetResultInUnit(units);
                case WaterProbeParams.F:
                case WaterProbeParams.Fminus:
                    return exp => exp.F.Value?.GetResultInUnit(units);
                case WaterProbeParams.Po43:
                case WaterProbeParams.Po43minus:
                    return exp => exp.Po43.Value?.GetResultInUnit(units);
                // The sums come from the experiment's own calculation in the captured units, not
                // from the separate ion readers above.
                case WaterProbeParams.KatSum:
                    return exp => exp.CalcKatSumInUnit(units);
                case WaterProbeParams.AnSum:
                    return exp => exp.CalcAnSumInUnit(units);
                case WaterProbeParams.IonSum:
                    return exp => exp.CalcIonSumInUnit(units);
                case WaterProbeParams.Co2Aggr:
                    return exp => exp.Co2Aggr.Result.Value;
                case WaterProbeParams.Co2Free:
                    return exp => exp.Co2Free.Result.Value;
                case WaterProbeParams.GenHardness:
                case WaterProbeParams.OH:
                    return exp => exp.Hardness.GeneralResult;
                case WaterProbeParams.TempHardness:
                case WaterProbeParams.HardnessTemporary:
                    return exp => exp.Hardness.TemporaryResult;
                case WaterProbeParams.PermHardness:
                case WaterProbeParams.HardnessPermanent:
                    return exp => exp.Hardness.PermanentResult;
                case WaterProbeParams.Oxid:
                case WaterProbeParams.Oxidability:
                    return exp => exp.Oxidability.Result.Value;
                case WaterProbeParams.SolubleHumus:
                case WaterProbeParams.Humus:
                    return exp => exp.SolubleHumus.Result.Value;
                case WaterProbeParams.T:
                    return exp => exp.T;
                // Any member not listed above gets no reader and therefore no entry in the result
                // table.
                default:
                    return null;
            }
        }
    }
}
