/*
 * Builds the normative results for the IgeNorm passed in from a list of soil samples and writes
 * them into that IgeNorm's Normatives dictionary, keyed by SoilProbeParams. Update runs three
 * groups in turn: physical, frozen and chemical ion values. Each group either pools the per-sample
 * values that are present and not excluded for that parameter, or, when an option or the samples'
 * units call for it, fills one synthetic SoilProbe and stores single values read back from it. The
 * synthetic physical and frozen samples take their inputs from entries already in the same
 * dictionary, so a missing entry leaves the matching input null.
 */
using Common.Data;
using Sybedor.Experiments.Chemistry;
using Sybedor.Experiments.Physical.Pr;
using Sybedor.Experiments.Physical.Ps;
using Sybedor.Experiments.Physical.Wl;
using Sybedor.Experiments.Physical.Wp;
using Sybedor.Experiments.PhysicalFrozen.Lv;
using Sybedor.Experiments.PhysicalFrozen.Pfr;
using Sybedor.Experiments.PhysicalFrozen.Wm;
using Sybedor.Experiments.PhysicalFrozen.Wtot;
using Sybedor.Iges.ParamNormResults;
using Sybedor.Probes;
using System;
using System.Collections.Generic;
using System.Linq;
using Sybedor.Experiments.Physical.W;
using Sybedor.Experiments.PhysicalFrozen.WLess2;
using Sybedor.Experiments.Organical.Ir;
using Sybedor.Options;

namespace Sybedor.Iges
{
    /// <summary>
    /// Keeps no state of its own beyond the IgeNorm. Every result is written with the dictionary
    /// indexer, which replaces any entry for the same key. Each group writes the same set of keys
    /// whichever branch it takes, so a repeated Update overwrites all of them.
    /// </summary>
    public sealed class RowOrColNormCalc
    {
        /// <summary>
        /// Source of the Ige (for exclusions), the safety-ratio options, the Frozen flag and the
        /// Normatives dictionary that every step reads and writes.
        /// </summary>
        private readonly IgeNorm _igeNorm;

        /// <summary>
        /// The IgeNorm is stored as given. It must be non-null by the time Update runs, since each
        /// step dereferences it on its first line.
        /// </summary>
        public RowOrColNormCalc(IgeNorm igeNorm)
        {
            _igeNorm = igeNorm;
        }

        /// <summary>
        /// The physical, freeze and ion steps, in this order.
        /// </summary>
        public void Update(List<SoilProbe> probesInside)
        {
            UpdatePhisicalProperties(probesInside);
            // Writes 22 frozen-group keys, from t through the thaw values.
            UpdateFreezeProperties(probesInside);
            // Writes 14 ion keys, ending with the ion sum.
            UpdateChemicalIonProperties(probesInside);
        }

        #region [ Методы: Нормативы физика ]

        /// <summary>
        /// Fills the ten physical entries, ip through sr. With AreSomeNormsCalculatedFromProbes
        /// set, it builds a synthetic sample from normatives already stored and keeps each of its
        /// ten properties as a single value in a ProtoNormResult. Otherwise it pools the measured
        /// values of the samples into a ParamNormResult.
        /// </summary>
        private void UpdatePhisicalProperties(List<SoilProbe> probesInside)
        {
            // ExcludedProbeParamsColl decides inclusion: a true GetParamState for a sample's Guid
            // and a parameter drops that sample from that parameter only, not from the others.
            var igeObject = _igeNorm.Ige;
            Dictionary<SoilProbeParams, IParamNormResult> normParams = _igeNorm.Normatives;

            // UsePlusInCalc(param) supplies the flag passed as the second ParamNormResult argument
            // in the pooled branch.
            ISafetyRatioCalcOptions safeCalcParams = _igeNorm.SafetyRatioParamsOptions;

            // A single application-wide option picks the branch for the whole physical group, so
            // all ten keys come from the same source.
            if (AppOptions.Instance.AreSomeNormsCalculatedFromProbes)
            {
                // Starts from a blank SoilProbe, so any property that AddPhisicalProperties does
                // not set keeps SoilProbe's default.
                var normProbe = new SoilProbe();
                AddPhisicalProperties(normProbe);
                // Values are read only after the sample is filled. Ip, Il and the rest are
                // whatever SoilProbe reports for the inputs set above, and a null result is passed
                // to ProtoNormResult as is.
                normParams[SoilProbeParams.ip] = new ProtoNormResult(normProbe.Ip);
                normParams[SoilProbeParams.il] = new ProtoNormResult(normProbe.Il);
                normParams[SoilProbeParams.il_less2] = new ProtoNormResult(normProbe.IlLess2);
                normParams[SoilProbeParams.pd] = new ProtoNormResult(normProbe.Pd);
                normParams[SoilProbeParams.n] = new ProtoNormResult(normProbe.N);
                normParams[SoilProbeParams.E] = new ProtoNormResult(normProbe.E);
                normParams[SoilProbeParams.wsat] = new ProtoNormResult(normProbe.Wsat);
                normParams[SoilProbeParams.ilsat] = new ProtoNormResult(normProbe.Ilsat);
                normParams[SoilProbeParams.psat] = new ProtoNormResult(normProbe.Psat);
                normParams[SoilProbeParams.sr] = new ProtoNormResult(normProbe.Sr);
            }
            else
            {
                // Pattern repeated for each pooled key: keep samples not excluded for this
                // parameter whose value is present, then hand those values to ParamNormResult.
                // Example: Ip values of 12, null and 18, where the third sample has ip excluded,
                // give the sequence {12}. An empty sequence is passed on as well, and the key is
                // still written.
                normParams[SoilProbeParams.ip] = new ParamNormResult(probesInside
                    .Where(i => !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.ip) && i.Ip.HasValue).Select(i => i.Ip),
                    safeCalcParams.UsePlusInCalc(SoilProbeParams.ip));
                normParams[SoilProbeParams.il] = new ParamNormResult(probesInside
                    .Where(i => !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.il) && i.Il.HasValue).Select(i => i.Il),
                    safeCalcParams.UsePlusInCalc(SoilProbeParams.il));
                normParams[SoilProbeParams.il_less2] = new ParamNormResult(
                    probesInside.Where(i => !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.il_less2) && i.IlLess2.HasValue)
                        .Select(i => i.IlLess2),
                    safeCalcParams.UsePlusInCalc(SoilProbeParams.il_less2));
                // pd passes false instead of asking UsePlusInCalc, so the option for pd has no
                // effect on this result.
                normParams[SoilProbeParams.pd] = new ParamNormResult(
                    probesInside.Where(i => !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.pd) && i.Pd.HasValue)
                        .Select(i => i.Pd),
                    false);
                normParams[SoilProbeParams.n] = new ParamNormResult(
                    probesInside.Where(i => !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.n) && i.N.HasValue)
                        .Select(i => i.N), safeCalcParams.UsePlusInCalc(SoilProbeParams.n));
                normParams[SoilProbeParams.E] = new ParamNormResult(
                    probesInside.Where(i => !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.E) && i.E.HasValue)
                        .Select(i => i.E), safeCalcParams.UsePlusInCalc(SoilProbeParams.E));

                // wsat, ilsat and psat use the same filter and option lookup as above, each keyed
                // by its own parameter for both the exclusion and the flag.
                normParams[SoilProbeParams.wsat] = new ParamNormResult(
                    probesInside.Where(i => !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.wsat) && i.Wsat.HasValue)
                        .Select(i => i.Wsat), safeCalcParams.UsePlusInCalc(SoilProbeParams.wsat));
                normParams[SoilProbeParams.ilsat] = new ParamNormResult(
                    probesInside.Where(i => !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.ilsat) && i.Ilsat.HasValue)
                        .Select(i => i.Ilsat), safeCalcParams.UsePlusInCalc(SoilProbeParams.ilsat));
                normParams[SoilProbeParams.psat] = new ParamNormResult(
                    probesInside.Where(i => !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.psat) && i.Psat.HasValue)
                        .Select(i => i.Psat), safeCalcParams.UsePlusInCalc(SoilProbeParams.psat));
                normParams[SoilProbeParams.sr] = new ParamNormResult(
                    probesInside.Where(i => !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.sr) && i.Sr.HasValue)
                        .Select(i => i.Sr), safeCalcParams.UsePlusInCalc(SoilProbeParams.sr));
            }
        }

        /// <summary>
        /// Returns one value of a stored normative, the mean by default. A missing key gives null
        /// rather than an exception, so a synthetic sample built before an entry exists simply
        /// receives a null input.
        /// </summary>
        private double? Normative(SoilProbeParams param, NormParam valueParam = NormParam.Mean)
        {
            Dictionary<SoilProbeParams, IParamNormResult> safetyRatioParams = _igeNorm.Normatives;

            // The ContainsKey check comes first because the dictionary indexer would throw on an
            // absent key.
            if (safetyRatioParams.ContainsKey(param))
            {
                // The IParamNormResult indexer picks the value. What it returns for a pool with no
                // values is decided by that type.
                return safetyRatioParams[param][valueParam];
            }
            return null;
        }

        /// <summary>
        /// Fills the synthetic sample with one stored mean per experiment. Each experiment object
        /// is created new, and its Result.Value is set from the matching key: WExp from PsSigNy, Wl
        /// from PsSigNyL, and so on. Apart from Frozen and T, nothing else on the sample is set.
        /// </summary>
        private void AddPhisicalProperties(SoilProbe normProbe)
        {
            // Copies the IgeNorm's frozen state onto the sample alongside the inputs set below.
            normProbe.Frozen = _igeNorm.Frozen;

            // Each experiment object is created before its Result is written. The value comes
            // straight from the stored mean and may be null.
            normProbe.WExp = new WExperiment();
            normProbe.WExp.Result.Value = Normative(SoilProbeParams.PsSigNy);

            // WLess2 reads PsSigNyLess2. As with every input here, an absent key leaves
            // Result.Value null rather than stopping the build.
            normProbe.WLess2 = new WLess2Experiment();
            normProbe.WLess2.Result.Value = Normative(SoilProbeParams.PsSigNyLess2);

            normProbe.Wl = new WlExperiment();
            normProbe.Wl.Result.Value = Normative(SoilProbeParams.PsSigNyL);
            normProbe.Wp = new WpExperiment();
            normProbe.Wp.Result.Value = Normative(SoilProbeParams.PsSigNyP);
            // The frozen-state experiments (WtotFrozen, WmFrozen, PrFrozen) are filled on the same
            // sample as the thawed ones, so one sample serves both the physical and the frozen
            // group.
            normProbe.WtotFrozen = new WtotExperiment();
            normProbe.WtotFrozen.Result.Value = Normative(SoilProbeParams.WtotParam);
            normProbe.Pr = new PrExperiment();
            normProbe.Pr.Result.Value = Normative(SoilProbeParams.Cbz);
            normProbe.PsExperiment = new PsExperiment();
            normProbe.PsExperiment.Result.Value = Normative(SoilProbeParams.Cby);
            normProbe.WmFrozen = new WmExperiment();
            normProbe.WmFrozen.Result.Value = Normative(SoilProbeParams.WmParam);
            normProbe.PrFrozen = new PfrExperiment();
            normProbe.PrFrozen.Result.Value = Normative(SoilProbeParams.PParam);

            // A fresh ChemistrySoilExperiment is set, and only its DryResidue result is filled.
            // The ion results on it are left as the constructor makes them.
            normProbe.Chemistry = new ChemistrySoilExperiment();
            normProbe.Chemistry.DryResidue.Result.Value = Normative(SoilProbeParams.Dr);

            // The inputs are the entries IgeNorm.Update stores from the probes. It stores I and Dr
            // after this step, so those two are the ones of the previous update (none at first).
            normProbe.T = Normative(SoilProbeParams.TempSoil);
            normProbe.Ir = new IrExperiment();
            normProbe.Ir.Result.Value = Normative(SoilProbeParams.I);
        }

        /// <summary>
        /// Frozen-group entry point for the synthetic sample. It delegates entirely, so the frozen
        /// sample gets exactly the same inputs as the physical one.
        /// </summary>
        private void AddPhisicalFreezeProperties(SoilProbe normProbe)
        {
            // Any change to the physical inputs in AddPhisicalProperties therefore changes the
            // frozen synthetic results as well.
            AddPhisicalProperties(normProbe);
        }

        #endregion

        /// <summary>
        /// Fills the 22 frozen-group entries. The branch is chosen by
        /// AreSomeFreezeStatsCalculatedFromProbes, which is separate from the physical option, so
        /// one group can use a synthetic sample while the other pools samples.
        /// </summary>
        private void UpdateFreezeProperties(List<SoilProbe> probesInside)
        {
            var igeObject = _igeNorm.Ige;
            Dictionary<SoilProbeParams, IParamNormResult> normParams = _igeNorm.Normatives;



            ISafetyRatioCalcOptions safeCalcParams = _igeNorm.SafetyRatioParamsOptions;

            if (AppOptions.Instance.AreSomeFreezeStatsCalculatedFromProbes)
            {
                // Built apart from the physical synthetic sample; the two are not shared even when
                // both options are on.
                var normProbe = new SoilProbe();
                AddPhisicalFreezeProperties(normProbe);
                // Every frozen entry below is read from this one sample after it is filled, each
                // wrapped as a single value in a ProtoNormResult.
                normParams[SoilProbeParams.wi_soil_frozen] = new ProtoNormResult(normProbe.WiFrozen);
                normParams[SoilProbeParams.wic_soil_frozen] = new ProtoNormResult(normProbe.WicFrozen);
                normParams[SoilProbeParams.pd_soil_frozen] = new ProtoNormResult(normProbe.PdFrozen);
                normParams[SoilProbeParams.E_soil_frozen] = new ProtoNormResult(normProbe.EFrozen);
                normParams[SoilProbeParams.sr_soil_frozen] = new ProtoNormResult(normProbe.SrFrozen);
                normParams[SoilProbeParams.cps_soil_frozen] = new ProtoNormResult(normProbe.CpsFrozen);
                normParams[SoilProbeParams.tb_soil_frozen] = new ProtoNormResult(normProbe.TbFrozen);

                normParams[SoilProbeParams.w_soil_frozen] = new ProtoNormResult(normProbe.WwFrozen);
                normParams[SoilProbeParams.itot_soil_frozen] = new ProtoNormResult(normProbe.ItotFrozen);
                normParams[SoilProbeParams.ii_soil_frozen] = new ProtoNormResult(normProbe.IiFrozen);
                normParams[SoilProbeParams.iic_soil_frozen] = new ProtoNormResult(normProbe.IicFrozen);
                normParams[SoilProbeParams.lv_frozen] = new ProtoNormResult(normProbe.Lv);

                // The thermal values Cth, Cf, LambdaTh and Lambdaf are read from the same sample
                // and stored under their _frozen keys.
                normParams[SoilProbeParams.cth_frozen] = new ProtoNormResult(normProbe.Cth);
                normParams[SoilProbeParams.cf_frozen] = new ProtoNormResult(normProbe.Cf);
                normParams[SoilProbeParams.lambda_th_frozen] = new ProtoNormResult(normProbe.LambdaTh);
                normParams[SoilProbeParams.lambda_f_frozen] = new ProtoNormResult(normProbe.Lambdaf);

                // The thaw values are read from the same sample. n_thaw_frozen takes NFrozen,
                // which is the same property the pooled branch uses for that key.
                normParams[SoilProbeParams.p_thaw_frozen] = new ProtoNormResult(normProbe.PThawFrozen);
                normParams[SoilProbeParams.pd_thaw_frozen] = new ProtoNormResult(normProbe.PdThawFrozen);
                normParams[SoilProbeParams.n_thaw_frozen] = new ProtoNormResult(normProbe.NFrozen);
                normParams[SoilProbeParams.e_thaw_frozen] = new ProtoNormResult(normProbe.EThawFrozen);
                normParams[SoilProbeParams.sr_thaw_frozen] = new ProtoNormResult(normProbe.SrThawFrozen);
                // t is also written here, from the synthetic sample.
                normParams[SoilProbeParams.t] = new ProtoNormResult(normProbe.T);
            }
            else
            {
                // Pooled frozen branch. Most keys pass isCalculatedPlus: false outright. Only E,
                // sr, tb, w, ii and iic ask UsePlusInCalc for their flag.
                normParams[SoilProbeParams.wi_soil_frozen] = new ParamNormResult(probesInside
                    .Where(i => !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.wi_soil_frozen) && i.WiFrozen.HasValue)
                    .Select(i => i.WiFrozen), isCalculatedPlus: false);
                normParams[SoilProbeParams.wic_soil_frozen] = new ParamNormResult(probesInside
                    .Where(i => !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.wic_soil_frozen) && i.WicFrozen.HasValue)
                    .Select(i => i.WicFrozen), isCalculatedPlus: false);
                normParams[SoilProbeParams.pd_soil_frozen] = new ParamNormResult(probesInside
                    .Where(i => !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.pd_soil_frozen) && i.PdFrozen.HasValue)
                    .Select(i => i.PdFrozen), isCalculatedPlus: false);
                // E_soil_frozen is one of the six keys whose flag comes from the options rather
                // than being fixed to false.
                normParams[SoilProbeParams.E_soil_frozen] =
                    new ParamNormResult(
                        probesInside.Where(i => !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.E_soil_frozen) && i.EFrozen.HasValue)
                            .Select(i => i.EFrozen), safeCalcParams.UsePlusInCalc(SoilProbeParams.E_soil_frozen));
                normParams[SoilProbeParams.sr_soil_frozen] = new ParamNormResult(probesInside
                    .Where(i => !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.sr_soil_frozen) && i.SrFrozen.HasValue)
                    .Select(i => i.SrFrozen), safeCalcParams.UsePlusInCalc(SoilProbeParams.sr_soil_frozen));
                normParams[SoilProbeParams.cps_soil_frozen] = new ParamNormResult(probesInside.Where(i =>
                        !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.cps_soil_frozen) && i.CpsFrozen.HasValue)
                    .Select(i => i.CpsFrozen), isCalculatedPlus: false);
                // This key and w_soil_frozen filter only on exclusion, not on HasValue. A sample
                // with a null TbFrozen therefore still adds a null to the sequence that
                // ParamNormResult receives.
                normParams[SoilProbeParams.tb_soil_frozen] = new ParamNormResult(probesInside
                    .Where(i => !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.tb_soil_frozen)).Select(i => i.TbFrozen),
                    safeCalcParams.UsePlusInCalc(SoilProbeParams.tb_soil_frozen));

                // The w_soil_frozen key is pooled from WwFrozen, with the same exclusion-only
                // filter as tb_soil_frozen.
                normParams[SoilProbeParams.w_soil_frozen] = new ParamNormResult(probesInside
                    .Where(i => !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.w_soil_frozen)).Select(i => i.WwFrozen),
                    safeCalcParams.UsePlusInCalc(SoilProbeParams.w_soil_frozen));
                // itot, ii and iic are filtered on HasValue again. Only ii and iic take their flag
                // from the options.
                normParams[SoilProbeParams.itot_soil_frozen] = new ParamNormResult(probesInside.Where(i =>
                        !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.itot_soil_frozen) && i.ItotFrozen.HasValue)
                    .Select(i => i.ItotFrozen), isCalculatedPlus: false);
                normParams[SoilProbeParams.ii_soil_frozen] = new ParamNormResult(probesInside
                    .Where(i => !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.ii_soil_frozen) && i.IiFrozen.HasValue)
                    .Select(i => i.IiFrozen), safeCalcParams.UsePlusInCalc(SoilProbeParams.ii_soil_frozen));
                normParams[SoilProbeParams.iic_soil_frozen] = new ParamNormResult(probesInside.Where(i =>
                    !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.iic_soil_frozen) && i.IicFrozen.HasValue).Select(i => i.IicFrozen),
                    safeCalcParams.UsePlusInCalc(SoilProbeParams.iic_soil_frozen));
                // lv_frozen is pooled from Lv with a fixed false flag, matching the Lv read in the
                // synthetic branch.
                normParams[SoilProbeParams.lv_frozen] = new ParamNormResult(probesInside.Where(i =>
                        !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.lv_frozen) && i.Lv.HasValue)
                    .Select(i => i.Lv), isCalculatedPlus: false);

                normParams[SoilProbeParams.cth_frozen] = new ParamNormResult(probesInside.Where(i =>
                        !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.cth_frozen) && i.Cth.HasValue)
                    .Select(i => i.Cth), isCalculatedPlus: false);
                normParams[SoilProbeParams.cf_frozen] = new ParamNormResult(
                    probesInside.Where(i => !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.cf_frozen) && i.Cf.HasValue)
                        .Select(i => i.Cf), isCalculatedPlus: false);
                normParams[SoilProbeParams.lambda_th_frozen] = new ParamNormResult(probesInside.Where(i =>
                        !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.lambda_th_frozen) && i.LambdaTh.HasValue)
                    .Select(i => i.LambdaTh), isCalculatedPlus: false);
                normParams[SoilProbeParams.lambda_f_frozen] =
                    new ParamNormResult(
                        probesInside.Where(i => !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.lambda_f_frozen) && i.Lambdaf.HasValue)
                            .Select(i => i.Lambdaf), isCalculatedPlus: false);

                // The thaw keys (p, pd, n, e, sr) all pass false and keep the usual exclusion and
                // HasValue filter.
                normParams[SoilProbeParams.p_thaw_frozen] =
                    new ParamNormResult(
                        probesInside.Where(i => !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.p_thaw_frozen) && i.PThawFrozen.HasValue
                        ).Select(i => i.PThawFrozen), isCalculatedPlus: false);
                normParams[SoilProbeParams.pd_thaw_frozen] = new ParamNormResult(
                    probesInside.Where(i => !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.pd_thaw_frozen) && i.PdThawFrozen.HasValue
                    ).Select(i => i.PdThawFrozen), isCalculatedPlus: false);
                normParams[SoilProbeParams.n_thaw_frozen] = new ParamNormResult(probesInside
                    .Where(i => !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.n_thaw_frozen) && i.NFrozen.HasValue).Select(i => i.NFrozen),
                    isCalculatedPlus: false);
                normParams[SoilProbeParams.e_thaw_frozen] = new ParamNormResult(
                    probesInside.Where(i => !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.e_thaw_frozen) && i.EThawFrozen.HasValue
                    ).Select(i => i.EThawFrozen), isCalculatedPlus: false);
                normParams[SoilProbeParams.sr_thaw_frozen] = new ParamNormResult(probesInside.Where(i =>
                    !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.sr_thaw_frozen) && i.SrThawFrozen.HasValue).Select(i => i.SrThawFrozen),
                    isCalculatedPlus: false);
                // t is pooled from each sample's own T. In the synthetic branch, T is read back
                // from the sample, where AddPhisicalProperties set it from the TempSoil normative.
                normParams[SoilProbeParams.t] = new ParamNormResult(
                    probesInside.Where(i => !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.t) && i.T.HasValue).Select(i => i.T),
                    isCalculatedPlus: false);
            }
        }

        /// <summary>
        /// Fills 14 ion entries: ten ions plus the NaKSum, KatSum, AnSum and IonSum totals. If any
        /// sample with chemistry uses EqvPerc units, even just one, it takes the synthetic route.
        /// Otherwise it pools each sample's value in that sample's own used units.
        /// </summary>
        private void UpdateChemicalIonProperties(List<SoilProbe> probesInside)
        {
            var igeObject = _igeNorm.Ige;
            Dictionary<SoilProbeParams, IParamNormResult> normParams = _igeNorm.Normatives;

            //************** вычислить факторы перереса
            if (probesInside.FirstOrDefault(item => item.Chemistry != null && item.Chemistry.UsedUnits == ChemistryResult.Units.EqvPerc) != null)
            {
                // The synthetic route averages each ion in mg/l and then converts the means, so
                // each stored value is the conversion of a mean, not a mean of per-sample
                // percentages. Example: K values of 10 and 30 mg/l in two kept samples give 20
                // mg/l, and chem_ion_k receives what GetResultInUnit(EqvPerc) makes of 20.
                var normProbe = new SoilProbe();
                normProbe.Chemistry = new ChemistrySoilExperiment();
                // Each ion is averaged over its own set of samples. Exclusion is checked per ion
                // key, and samples without Chemistry or without ion results are skipped. Only the
                // Mean of the ChemIonNormParam is kept.
                normProbe.Chemistry.K.Value.ResulMgLitr = new ChemIonNormParam(probesInside
                        .Where(i =>
                            !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.chem_ion_k) && i.Chemistry != null &&
                            i.Chemistry.HasIonResults())
                        .Select(i => i.Chemistry.K.Value.ResulMgLitr)
                )[NormParam.Mean];
                normProbe.Chemistry.Na.Value.ResulMgLitr = new ChemIonNormParam(probesInside
                        .Where(i =>
                            !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.chem_ion_na) && i.Chemistry != null &&
                            i.Chemistry.HasIonResults())
                        .Select(i => i.Chemistry.Na.Value.ResulMgLitr)
                )[NormParam.Mean];

                // Fe is averaged here alongside the other cations and converted below under
                // chem_ion_fe.
                normProbe.Chemistry.Fe.Result.Value.ResulMgLitr = new ChemIonNormParam(probesInside
                        .Where(i =>
                            !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.chem_ion_fe) && i.Chemistry != null &&
                            i.Chemistry.HasIonResults())
                        .Select(i => i.Chemistry.Fe.Result.Value.ResulMgLitr)
                )[NormParam.Mean];

                // Ca2 and Mg2 live in the shared Ca2Mg2 object, but each is averaged with its own
                // exclusion key.
                normProbe.Chemistry.Ca2Mg2.Ca2Result.Value.ResulMgLitr = new ChemIonNormParam(probesInside
                        .Where(i =>
                            !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.chem_ion_ca2) && i.Chemistry != null &&
                            i.Chemistry.HasIonResults())
                        .Select(i => i.Chemistry.Ca2Mg2.Ca2Result.Value.ResulMgLitr)
                )[NormParam.Mean];
                normProbe.Chemistry.Ca2Mg2.Mg2Result.Value.ResulMgLitr = new ChemIonNormParam(probesInside
                        .Where(i =>
                            !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.chem_ion_mg2) && i.Chemistry != null &&
                            i.Chemistry.HasIonResults())
                        .Select(i => i.Chemistry.Ca2Mg2.Mg2Result.Value.ResulMgLitr)
                )[NormParam.Mean];

                // Called once the K and Na means are on the sample and before the anions are set.
                // Its result is read further down for chem_ion_k_na_sum.
                normProbe.Chemistry.NaKSum.CalcResults();
                // Hco3 and Co3 sit in the shared Hco3Co3 object, but each uses its own exclusion
                // key and sample set.
                normProbe.Chemistry.Hco3Co3.Hco3Result.Value.ResulMgLitr = new ChemIonNormParam(probesInside
                        .Where(i =>
                            !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.chem_ion_hco3) && i.Chemistry != null &&
                            i.Chemistry.HasIonResults())
                        .Select(i => i.Chemistry.Hco3Co3.Hco3Result.Value.ResulMgLitr)
                )[NormParam.Mean];
                normProbe.Chemistry.Hco3Co3.Co3Result.Value.ResulMgLitr = new ChemIonNormParam(probesInside
                        .Where(i =>
                            !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.chem_ion_co3) && i.Chemistry != null &&
                            i.Chemistry.HasIonResults())
                        .Select(i => i.Chemistry.Hco3Co3.Co3Result.Value.ResulMgLitr)
                )[NormParam.Mean];

                // Cl, So42 and No3 follow the same averaging pattern, each under its own exclusion
                // key.
                normProbe.Chemistry.Cl.Result.Value.ResulMgLitr = new ChemIonNormParam(probesInside
                        .Where(i =>
                            !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.chem_ion_cl) && i.Chemistry != null &&
                            i.Chemistry.HasIonResults())
                        .Select(i => i.Chemistry.Cl.Result.Value.ResulMgLitr)
                )[NormParam.Mean];
                normProbe.Chemistry.So42.Result.Value.ResulMgLitr = new ChemIonNormParam(probesInside
                        .Where(i =>
                            !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.chem_ion_so4) && i.Chemistry != null &&
                            i.Chemistry.HasIonResults())
                        .Select(i => i.Chemistry.So42.Result.Value.ResulMgLitr)
                )[NormParam.Mean];
                normProbe.Chemistry.No3.Result.Value.ResulMgLitr = new ChemIonNormParam(probesInside
                        .Where(i =>
                            !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.chem_ion_no3) && i.Chemistry != null &&
                            i.Chemistry.HasIonResults())
                        .Select(i => i.Chemistry.No3.Result.Value.ResulMgLitr)
                )[NormParam.Mean];

                // Conversions start only after all ten means are set. Any new ion should be
                // assigned above this point so that every conversion runs on the complete
                // synthetic sample.
                double? result = normProbe.Chemistry.K.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
                // Each converted value is wrapped as a single value in a ProtoNormResult, so this
                // branch stores one number per key rather than a pooled result.
                normParams[SoilProbeParams.chem_ion_k] = new ProtoNormResult(result);
                result = normProbe.Chemistry.Na.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
                normParams[SoilProbeParams.chem_ion_na] = new ProtoNormResult(result);
                // Reads the NaKSum result produced by CalcResults above, converted to EqvPerc.
                result = normProbe.Chemistry.NaKSum.Result.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
                normParams[SoilProbeParams.chem_ion_k_na_sum] = new ProtoNormResult(result);

                result = normProbe.Chemistry.Fe.Result.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
                normParams[SoilProbeParams.chem_ion_fe] = new ProtoNormResult(result);

                result = normProbe.Chemistry.Ca2Mg2.Ca2Result.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
                normParams[SoilProbeParams.chem_ion_ca2] = new ProtoNormResult(result);
                result = normProbe.Chemistry.Ca2Mg2.Mg2Result.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
                normParams[SoilProbeParams.chem_ion_mg2] = new ProtoNormResult(result);
                // The totals here come from CalcKatSumInUnit, CalcAnSumInUnit and CalcIonSumInUnit
                // on the synthetic sample. They are not averaged from the samples' own KatSum,
                // AnSum and IonSum, which the other branch uses.
                result = normProbe.Chemistry.CalcKatSumInUnit(ChemistryResult.Units.EqvPerc);
                normParams[SoilProbeParams.chem_ion_kat_sum] = new ProtoNormResult(result);

                result = normProbe.Chemistry.Hco3Co3.Hco3Result.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
                normParams[SoilProbeParams.chem_ion_hco3] = new ProtoNormResult(result);
                result = normProbe.Chemistry.Hco3Co3.Co3Result.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
                normParams[SoilProbeParams.chem_ion_co3] = new ProtoNormResult(result);

                result = normProbe.Chemistry.Cl.Result.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
                normParams[SoilProbeParams.chem_ion_cl] = new ProtoNormResult(result);
                result = normProbe.Chemistry.So42.Result.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
                normParams[SoilProbeParams.chem_ion_so4] = new ProtoNormResult(result);
                result = normProbe.Chemistry.No3.Result.Value.GetResultInUnit(ChemistryResult.Units.EqvPerc);
                normParams[SoilProbeParams.chem_ion_no3] = new ProtoNormResult(result);

                // The anion total is computed only after every anion mean is on the sample.
                result = normProbe.Chemistry.CalcAnSumInUnit(ChemistryResult.Units.EqvPerc);
                normParams[SoilProbeParams.chem_ion_an_sum] = new ProtoNormResult(result);
                // The ion total is the last value read, after all cation and anion means are in
                // place.
                result = normProbe.Chemistry.CalcIonSumInUnit(ChemistryResult.Units.EqvPerc);
                normParams[SoilProbeParams.chem_ion_ions_sum] = new ProtoNormResult(result);
            }
            else
            {
                // Runs when no sample with chemistry uses EqvPerc. Each key gets a
                // ChemIonNormParam over the kept samples' ResultInUsedUnits values, with the same
                // per-ion exclusion and chemistry checks as the other branch, and it keeps the
                // whole object rather than only its mean.
                normParams[SoilProbeParams.chem_ion_k] = new ChemIonNormParam(probesInside
                    .Where(i => !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.chem_ion_k) && i.Chemistry != null && i.Chemistry.HasIonResults())
                    .Select(i => i.Chemistry.K.Value.ResultInUsedUnits));
                normParams[SoilProbeParams.chem_ion_na] = new ChemIonNormParam(probesInside
                    .Where(i => !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.chem_ion_na) && i.Chemistry != null && i.Chemistry.HasIonResults())
                    .Select(i => i.Chemistry.Na.Value.ResultInUsedUnits));
                // The NaKSum total is pooled from each sample's own NaKSum result instead of being
                // recomputed from pooled K and Na.
                normParams[SoilProbeParams.chem_ion_k_na_sum] = new ChemIonNormParam(probesInside
                    .Where(i => !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.chem_ion_k_na_sum) && i.Chemistry != null && i.Chemistry.HasIonResults())
                    .Select(i => i.Chemistry.NaKSum.Result.Value.ResultInUsedUnits));

                normParams[SoilProbeParams.chem_ion_ca2] = new ChemIonNormParam(probesInside
                    .Where(i => !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.chem_ion_ca2) && i.Chemistry != null && i.Chemistry.HasIonResults())
                    .Select(i => i.Chemistry.Ca2Mg2.Ca2Result.Value.ResultInUsedUnits));

                normParams[SoilProbeParams.chem_ion_mg2] = new ChemIonNormParam(probesInside
                    .Where(i => !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.chem_ion_mg2) && i.Chemistry != null && i.Chemistry.HasIonResults())
                    .Select(i => i.Chemistry.Ca2Mg2.Mg2Result.Value.ResultInUsedUnits));

                // Fe is pooled like the other ions. The order of assignments here does not matter,
                // because each key is computed independently from the samples.
                normParams[SoilProbeParams.chem_ion_fe] = new ChemIonNormParam(probesInside
                    .Where(i => !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.chem_ion_fe) && i.Chemistry != null && i.Chemistry.HasIonResults())
                    .Select(i => i.Chemistry.Fe.Result.Value.ResultInUsedUnits));
                // KatSum is taken directly from each sample rather than recalculated, so it
                // reflects whatever units each sample's chemistry holds.
                normParams[SoilProbeParams.chem_ion_kat_sum] = new ChemIonNormParam(probesInside
                    .Where(i => !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.chem_ion_kat_sum) && i.Chemistry != null && i.Chemistry.HasIonResults())
                    .Select(i => i.Chemistry.KatSum));

                normParams[SoilProbeParams.chem_ion_co3] = new ChemIonNormParam(probesInside
                    .Where(i => !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.chem_ion_co3) && i.Chemistry != null && i.Chemistry.HasIonResults())
                    .Select(i => i.Chemistry.Hco3Co3.Co3Result.Value.ResultInUsedUnits));
                normParams[SoilProbeParams.chem_ion_hco3] = new ChemIonNormParam(probesInside
                    .Where(i => !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.chem_ion_hco3) && i.Chemistry != null && i.Chemistry.HasIonResults())
                    .Select(i => i.Chemistry.Hco3Co3.Hco3Result.Value.ResultInUsedUnits));

                normParams[SoilProbeParams.chem_ion_so4] = new ChemIonNormParam(probesInside
                    .Where(i => !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.chem_ion_so4) && i.Chemistry != null && i.Chemistry.HasIonResults())
                    .Select(i => i.Chemistry.So42.Result.Value.ResultInUsedUnits));
                normParams[SoilProbeParams.chem_ion_cl] = new ChemIonNormParam(probesInside
                    .Where(i => !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.chem_ion_cl) && i.Chemistry != null && i.Chemistry.HasIonResults())
                    .Select(i => i.Chemistry.Cl.Result.Value.ResultInUsedUnits));
                normParams[SoilProbeParams.chem_ion_no3] = new ChemIonNormParam(probesInside
                    .Where(i => !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.chem_ion_no3) && i.Chemistry != null && i.Chemistry.HasIonResults())
                    .Select(i => i.Chemistry.No3.Result.Value.ResultInUsedUnits));

                // AnSum and IonSum are likewise read directly from each sample's chemistry, under
                // their own exclusion keys.
                normParams[SoilProbeParams.chem_ion_an_sum] = new ChemIonNormParam(probesInside
                    .Where(i => !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.chem_ion_an_sum) && i.Chemistry != null && i.Chemistry.HasIonResults())
                    .Select(i => i.Chemistry.AnSum));
                // Last of the 14 keys. Both branches write the same set, so no ion key is left
                // holding a value from a previous call.
                normParams[SoilProbeParams.chem_ion_ions_sum] = new ChemIonNormParam(probesInside
                    .Where(i => !igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.chem_ion_ions_sum) && i.Chemistry != null && i.Chemistry.HasIonResults())
                    .Select(i => i.Chemistry.IonSum));
            }
        }

    }
}
