/*
 * Derives normative ion concentrations for a water horizon from the water probes passed to Update,
 * and exposes them in equivalent-percent form. For each ion, Update keeps only the probes whose
 * parameter is not excluded in the horizon's exclusion collection and that have ion results. CO2
 * skips the ion-results check. Update passes the kept probes' mg/L values to ParamNormIonResult,
 * reads its NormativeValue entry and writes that value into a private synthetic WaterProbe. The
 * properties read this probe back through the chemistry experiment's unit conversions and sums, so
 * they reflect the last Update call. The exclusion state comes from the horizon and is re-read on
 * every Update.
 */
using Sybedor.Experiments.Chemistry;
using Sybedor.Probes;
using System.Linq;

namespace Sybedor.WaterHorizons
{
    public class WaterRowNormCalc
    {
        /// <summary>
        /// Used only to look up per-probe exclusions during Update. Exclusions changed afterwards
        /// have no effect until Update runs again.
        /// </summary>
        private readonly WaterHorizon _waterHorizon;

        /// <summary>
        /// Stores the computed norms in the same structure as a measured probe, so the getters
        /// below can reuse the experiment's GetResultInUnit and sum methods instead of converting
        /// units themselves.
        /// </summary>
        private WaterProbe NormProbe { get; }

        public WaterRowNormCalc(WaterHorizon waterHorizon)
        {
            _waterHorizon = waterHorizon;
            NormProbe = new WaterProbe();
        }

        public void Update(WaterProbe[] probesInside)
        {
            // A fresh experiment is assigned before any ion is written, so nothing from a previous
            // Update survives. Only the values set below are present afterwards.
            NormProbe.ChemistryWaterExperiment = new ChemistryWaterExperiment();

            // Each ion is filtered on its own. A probe excluded for potassium still contributes to
            // sodium, and probes without ion results are dropped for every ion. The filtered mg/L
            // sequence goes into ParamNormIonResult, and only its NormativeValue entry is kept.
            NormProbe.ChemistryWaterExperiment.K.Value.ResulMgLitr = new ParamNormIonResult(probesInside
                .Where(probe => !_waterHorizon.ExcludedProbeParamsColl.GetParamState(probe.Guid, global::Common.Data.WaterProbeParams.Kplus) && probe.ChemistryWaterExperiment.HasIonResults())
                .Select(probe => probe.ChemistryWaterExperiment.K.Value.ResulMgLitr))[WaterNormParams.NormativeValue];
            NormProbe.ChemistryWaterExperiment.Na.Value.ResulMgLitr = new ParamNormIonResult(probesInside
                .Where(probe => !_waterHorizon.ExcludedProbeParamsColl.GetParamState(probe.Guid, global::Common.Data.WaterProbeParams.Naplus) && probe.ChemistryWaterExperiment.HasIonResults())
                .Select(probe => probe.ChemistryWaterExperiment.Na.Value.ResulMgLitr))[WaterNormParams.NormativeValue];
            // The Na+K sum norm is taken from each probe's own NaKSum value under its own
            // exclusion flag. It is not built by adding the K and Na norms above, so it need not
            // equal their sum.
            NormProbe.ChemistryWaterExperiment.NaKSum.Result.Value.ResulMgLitr = new ParamNormIonResult(probesInside
                .Where(probe => !_waterHorizon.ExcludedProbeParamsColl.GetParamState(probe.Guid, global::Common.Data.WaterProbeParams.NaKSum) && probe.ChemistryWaterExperiment.HasIonResults())
                .Select(probe => probe.ChemistryWaterExperiment.NaKSum.Result.Value.ResulMgLitr))[WaterNormParams.NormativeValue];
            NormProbe.ChemistryWaterExperiment.Nh4.Result.Value.ResulMgLitr = new ParamNormIonResult(probesInside
                .Where(probe => !_waterHorizon.ExcludedProbeParamsColl.GetParamState(probe.Guid, global::Common.Data.WaterProbeParams.Nh4plus) && probe.ChemistryWaterExperiment.HasIonResults())
                .Select(probe => probe.ChemistryWaterExperiment.Nh4.Result.Value.ResulMgLitr))[WaterNormParams.NormativeValue];
            NormProbe.ChemistryWaterExperiment.Fe2.Value.ResulMgLitr = new ParamNormIonResult(probesInside
                .Where(probe => !_waterHorizon.ExcludedProbeParamsColl.GetParamState(probe.Guid, global::Common.Data.WaterProbeParams.Fe2plus) && probe.ChemistryWaterExperiment.HasIonResults())
                .Select(probe => probe.ChemistryWaterExperiment.Fe2.Value.ResulMgLitr))[WaterNormParams.NormativeValue];
            NormProbe.ChemistryWaterExperiment.Fe3.Value.ResulMgLitr = new ParamNormIonResult(probesInside
                .Where(probe => !_waterHorizon.ExcludedProbeParamsColl.GetParamState(probe.Guid, global::Common.Data.WaterProbeParams.Fe3plus) && probe.ChemistryWaterExperiment.HasIonResults())
                .Select(probe => probe.ChemistryWaterExperiment.Fe3.Value.ResulMgLitr))[WaterNormParams.NormativeValue];
            // Total iron follows the NaKSum pattern. Its norm comes from each probe's stored Fe
            // value under the Felog exclusion, independent of the Fe2 and Fe3 norms.
            NormProbe.ChemistryWaterExperiment.Fe.Result.Value.ResulMgLitr = new ParamNormIonResult(probesInside
                .Where(probe => !_waterHorizon.ExcludedProbeParamsColl.GetParamState(probe.Guid, global::Common.Data.WaterProbeParams.Felog) && probe.ChemistryWaterExperiment.HasIonResults())
                .Select(probe => probe.ChemistryWaterExperiment.Fe.Result.Value.ResulMgLitr))[WaterNormParams.NormativeValue];
            NormProbe.ChemistryWaterExperiment.Ca2Mg2.Ca2Result.Value.ResulMgLitr = new ParamNormIonResult(probesInside
                .Where(probe => !_waterHorizon.ExcludedProbeParamsColl.GetParamState(probe.Guid, global::Common.Data.WaterProbeParams.Ca2plus) && probe.ChemistryWaterExperiment.HasIonResults())
                .Select(probe => probe.ChemistryWaterExperiment.Ca2Mg2.Ca2Result.Value.ResulMgLitr))[WaterNormParams.NormativeValue];
            NormProbe.ChemistryWaterExperiment.Ca2Mg2.Mg2Result.Value.ResulMgLitr = new ParamNormIonResult(probesInside
                .Where(probe => !_waterHorizon.ExcludedProbeParamsColl.GetParamState(probe.Guid, global::Common.Data.WaterProbeParams.Mg2plus) && probe.ChemistryWaterExperiment.HasIonResults())
                .Select(probe => probe.ChemistryWaterExperiment.Ca2Mg2.Mg2Result.Value.ResulMgLitr))[WaterNormParams.NormativeValue];
            NormProbe.ChemistryWaterExperiment.Hco3Co3.Hco3Result.Value.ResulMgLitr = new ParamNormIonResult(probesInside
                .Where(probe => !_waterHorizon.ExcludedProbeParamsColl.GetParamState(probe.Guid, global::Common.Data.WaterProbeParams.Hco3minus) && probe.ChemistryWaterExperiment.HasIonResults())
                .Select(probe => probe.ChemistryWaterExperiment.Hco3Co3.Hco3Result.Value.ResulMgLitr))[WaterNormParams.NormativeValue];
            NormProbe.ChemistryWaterExperiment.Hco3Co3.Co3Result.Value.ResulMgLitr = new ParamNormIonResult(probesInside
                .Where(probe => !_waterHorizon.ExcludedProbeParamsColl.GetParamState(probe.Guid, global::Common.Data.WaterProbeParams.Co32minus) && probe.ChemistryWaterExperiment.HasIonResults())
                .Select(probe => probe.ChemistryWaterExperiment.Hco3Co3.Co3Result.Value.ResulMgLitr))[WaterNormParams.NormativeValue];
            NormProbe.ChemistryWaterExperiment.Cl.Result.Value.ResulMgLitr = new ParamNormIonResult(probesInside
                .Where(probe => !_waterHorizon.ExcludedProbeParamsColl.GetParamState(probe.Guid, global::Common.Data.WaterProbeParams.ClMinus) && probe.ChemistryWaterExperiment.HasIonResults())
                .Select(probe => probe.ChemistryWaterExperiment.Cl.Result.Value.ResulMgLitr))[WaterNormParams.NormativeValue];
            NormProbe.ChemistryWaterExperiment.So42.Result.Value.ResulMgLitr = new ParamNormIonResult(probesInside
                .Where(probe => !_waterHorizon.ExcludedProbeParamsColl.GetParamState(probe.Guid, global::Common.Data.WaterProbeParams.So42minus) && probe.ChemistryWaterExperiment.HasIonResults())
                .Select(probe => probe.ChemistryWaterExperiment.So42.Result.Value.ResulMgLitr))[WaterNormParams.NormativeValue];
            NormProbe.ChemistryWaterExperiment.No2.Result.Value.ResulMgLitr = new ParamNormIonResult(probesInside
                .Where(probe => !_waterHorizon.ExcludedProbeParamsColl.GetParamState(probe.Guid, global::Common.Data.WaterProbeParams.No2minus) && probe.ChemistryWaterExperiment.HasIonResults())
                .Select(probe => probe.ChemistryWaterExperiment.No2.Result.Value.ResulMgLitr))[WaterNormParams.NormativeValue];
            NormProbe.ChemistryWaterExperiment.No3.Result.Value.ResulMgLitr = new ParamNormIonResult(probesInside
                .Where(probe => !_waterHorizon.ExcludedProbeParamsColl.GetParamState(probe.Guid, global::Common.Data.WaterProbeParams.No3minus) && probe.ChemistryWaterExperiment.HasIonResults())
                .Select(probe => probe.ChemistryWaterExperiment.No3.Result.Value.ResulMgLitr))[WaterNormParams.NormativeValue];
            NormProbe.ChemistryWaterExperiment.F.Value.ResulMgLitr = new ParamNormIonResult(probesInside
                .Where(probe => !_waterHorizon.ExcludedProbeParamsColl.GetParamState(probe.Guid, global::Common.Data.WaterProbeParams.Fminus) && probe.ChemistryWaterExperiment.HasIonResults())
                .Select(probe => probe.ChemistryWaterExperiment.F.Value.ResulMgLitr))[WaterNormParams.NormativeValue];
            NormProbe.ChemistryWaterExperiment.Po43.Value.ResulMgLitr = new ParamNormIonResult(probesInside
                .Where(probe => !_waterHorizon.ExcludedProbeParamsColl.GetParamState(probe.Guid, global::Common.Data.WaterProbeParams.Po43minus) && probe.ChemistryWaterExperiment.HasIonResults())
                .Select(probe => probe.ChemistryWaterExperiment.Po43.Value.ResulMgLitr))[WaterNormParams.NormativeValue];
            // CO2 differs from the ions. It is filtered only by exclusion, without HasIonResults,
            // and it reads and writes Co2Aggr.Result.Value directly instead of a ResulMgLitr
            // field.
            NormProbe.ChemistryWaterExperiment.Co2Aggr.Result.Value = new ParamNormIonResult(probesInside
                .Where(probe => !_waterHorizon.ExcludedProbeParamsColl.GetParamState(probe.Guid, global::Common.Data.WaterProbeParams.Co2))
                .Select(probe => probe.ChemistryWaterExperiment.Co2Aggr.Result.Value))[WaterNormParams.NormativeValue];
        }

        /// <summary>
        /// Each ion getter converts the stored mg/L norm to equivalent percent through the
        /// experiment, so the result depends on the other norms written in the same Update call.
        /// </summary>
        public double? K => NormProbe.ChemistryWaterExperiment.K.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
        public double? Na => NormProbe.ChemistryWaterExperiment.Na.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
        public double? NaKSum => NormProbe.ChemistryWaterExperiment.NaKSum.Result.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
        public double? Nh4 => NormProbe.ChemistryWaterExperiment.Nh4.Result.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
        public double? Fe2 => NormProbe.ChemistryWaterExperiment.Fe2.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
        public double? Fe3 => NormProbe.ChemistryWaterExperiment.Fe3.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
        public double? Fe => NormProbe.ChemistryWaterExperiment.Fe.Result.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
        public double? Ca2 => NormProbe.ChemistryWaterExperiment.Ca2Mg2.Ca2Result.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
        public double? Mg2 => NormProbe.ChemistryWaterExperiment.Ca2Mg2.Mg2Result.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
        /// <summary>
        /// The cation sum comes from the experiment's own sum method over the norm probe, not from
        /// adding the individual getters here.
        /// </summary>
        public double? KatSum => NormProbe.ChemistryWaterExperiment.CalcKatSumInUnit(ChemistryResult.Units.EqvPerc);
        public double? Co3 => NormProbe.ChemistryWaterExperiment.Hco3Co3.Co3Result.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
        public double? HCo3 => NormProbe.ChemistryWaterExperiment.Hco3Co3.Hco3Result.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
        public double? SO4 => NormProbe.ChemistryWaterExperiment.So42.Result.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
        public double? Cl => NormProbe.ChemistryWaterExperiment.Cl.Result.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
        public double? No3 => NormProbe.ChemistryWaterExperiment.No3.Result.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
        public double? No2 => NormProbe.ChemistryWaterExperiment.No2.Result.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
        public double? F => NormProbe.ChemistryWaterExperiment.F.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
        public double? Po4 => NormProbe.ChemistryWaterExperiment.Po43.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
        /// <summary>
        /// Like KatSum, the anion sum is delegated to the experiment and computed in equivalent
        /// percent.
        /// </summary>
        public double? AnSum => NormProbe.ChemistryWaterExperiment.CalcAnSumInUnit(ChemistryResult.Units.EqvPerc);
        public double? IonSum => NormProbe.ChemistryWaterExperiment.CalcIonSumInUnit(ChemistryResult.Units.EqvPerc);
        /// <summary>
        /// Returned as stored, with no unit conversion, matching the raw value written for CO2 in
        /// Update.
        /// </summary>
        public double? Co2 => NormProbe.ChemistryWaterExperiment.Co2Aggr.Result.Value;
        /// <summary>
        /// Mineralisation is the ion sum in mg/L divided by 1000. For example, an ion sum of 1500
        /// mg/L gives M = 1.5, and a null sum stays null through the lifted division.
        /// </summary>
        public double? M => NormProbe.ChemistryWaterExperiment.CalcIonSumInUnit(ChemistryResult.Units.MgLitr) / 1000;
    }
}
