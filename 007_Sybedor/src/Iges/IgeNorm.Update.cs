/*
 * Rebuilds the whole table of normative results in _normatives, keyed by SoilProbeParams, for the
 * object held in _igeObject. Update first takes the probes in ProbesInside that are not excluded
 * as a whole. Then, for each parameter, it drops probes excluded for that parameter or lacking the
 * value, and wraps what is left in a ParamNormResult, GaNormResult or another result type. Several
 * entries are computed from the means of entries written earlier in the same call, so the order of
 * assignments carries meaning. The call ends by setting the categorical properties from
 * dominant-value helpers run over the same probe list.
 */
using Sybedor.Calculates;
using Sybedor.Iges.ParamNormResults;
using Sybedor.Probes;
using System;
using System.Linq;
using System.Windows;
using Common.Data;
using Common;

namespace Sybedor.Iges
{
    public sealed partial class IgeNorm
    {
        /// <summary>
        /// Every entry is replaced by a new result object on each call, so nothing from a previous
        /// Update survives except keys this method never writes. Keys it does not write, such as
        /// DalniisD, are still read from _normatives where later steps need them. The method has no
        /// return value; its output is the refreshed _normatives table plus the Frozen flag and the
        /// dominant-type properties it assigns.
        /// </summary>
        public void Update()
        {
            // Keeps only the probes for which GetProbeState returns false for their Guid. This
            // list is the single probe source for every entry below and for the helper calls, so a
            // probe dropped here is absent from every parameter. Each later Where re-filters it
            // per parameter. If ProbesInside holds no probes, every filtered sequence below is
            // empty and each result object is built from an empty sequence.
            var frozenProbes = _igeObject.ProbesInside.FindAll(probe =>
                !_igeObject.ExcludedProbeParamsColl.GetProbeState(probe.Guid));
            // Frozen is decided from the same filtered list before any normative is built, so it
            // reflects exactly the probes the statistics use.
            Frozen = IsFrozen(frozenProbes);

            // The same pattern repeats for almost every key: skip probes whose GetParamState for
            // this Guid and key is true, skip probes with no value, and pass the remaining values
            // to a new result. Worked case: ProbesInside has 4 probes and one is excluded at probe
            // level, leaving 3. If one of those 3 is excluded for WIt and another has St null, the
            // result for WIt is built from one value. The key and the probe property are paired
            // exactly as written here, even where their names differ.
            _normatives[SoilProbeParams.WIt] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.WIt) && i.St != null).Select(i => i.St));
            // Like the previous entry, the null check on the probe property comes before Select,
            // so the sequence never carries a null for this key.
            _normatives[SoilProbeParams.L] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.L) && i.L != null).Select(i => i.L));
            _normatives[SoilProbeParams.IL] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.IL) && i.Ocr != null).Select(i => i.Ocr));
            _normatives[SoilProbeParams.Mi] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Mi) && i.Fl != null).Select(i => i.Fl));
            // From here on, some entries pass a second constructor argument, which is whatever
            // SafetyRatioParamsOptions.UsePlusInCalc returns for the same key. Entries without it
            // use the one-argument constructor. When adding a key, check which form the
            // neighbouring keys of the same kind use.
            _normatives[SoilProbeParams.PsSigNy] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.PsSigNy) && i.W != null).Select(i => i.W), SafetyRatioParamsOptions.UsePlusInCalc(SoilProbeParams.PsSigNy));
            // For probe properties that wrap a result object, only the outer property is tested
            // for null before Result.Value is read. The values passed on are the unwrapped
            // Result.Value of each remaining probe.
            _normatives[SoilProbeParams.PsSigNyExp] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.PsSigNyExp) && i.WExp != null).Select(i => i.WExp.Result.Value), SafetyRatioParamsOptions.UsePlusInCalc(SoilProbeParams.PsSigNyExp));
            _normatives[SoilProbeParams.PsSigNyLess2] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.PsSigNyLess2) && i.WLess2 != null).Select(i => i.WLess2.Result.Value), SafetyRatioParamsOptions.UsePlusInCalc(SoilProbeParams.PsSigNyLess2));
            _normatives[SoilProbeParams.PsSigNyMore2] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.PsSigNyMore2) && i.WMore2 != null).Select(i => i.WMore2.Result.Value), SafetyRatioParamsOptions.UsePlusInCalc(SoilProbeParams.PsSigNyMore2));
            _normatives[SoilProbeParams.PsSigNyL] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.PsSigNyL) && i.Wl != null).Select(i => i.Wl.Result.Value), SafetyRatioParamsOptions.UsePlusInCalc(SoilProbeParams.PsSigNyL));
            _normatives[SoilProbeParams.PsSigNyP] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.PsSigNyP) && i.Wp != null).Select(i => i.Wp.Result.Value), SafetyRatioParamsOptions.UsePlusInCalc(SoilProbeParams.PsSigNyP));
            _normatives[SoilProbeParams.PsSigNyH] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.PsSigNyH) && i.Wh != null).Select(i => i.Wh.Result.Value), SafetyRatioParamsOptions.UsePlusInCalc(SoilProbeParams.PsSigNyH));
            // DeltaH and Cbr read Result.Value from Cb and CbBroken and are built without the
            // UsePlusInCalc argument.
            _normatives[SoilProbeParams.DeltaH] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.DeltaH) && i.Cb != null).Select(i => i.Cb.Result.Value));
            _normatives[SoilProbeParams.Cbr] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Cbr) && i.CbBroken != null).Select(i => i.CbBroken.Result.Value));
            // Cby and Cbz have no null test on the selected property. Every probe not excluded for
            // the key contributes Ps or P as it stands. Cbz's mean is read again in the computed
            // branch further down when DKp is derived.
            _normatives[SoilProbeParams.Cby] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Cby)).Select(i => i.Ps));
            _normatives[SoilProbeParams.Cbz] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Cbz)).Select(i => i.P));
            _normatives[SoilProbeParams.RParam] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.RParam) && i.R != null).Select(i => i.R.Result.Value));
            // Values nested one level deeper need two checks, one on MaxDensityWet and one on the
            // inner field, before .Value is read. A probe with MaxDensityWet set but the inner
            // field null is skipped for this key only.
            _normatives[SoilProbeParams.HRockForLiability] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.HRockForLiability) && i.MaxDensityWet != null && i.MaxDensityWet.MaxDensityDrySoil != null).Select(i => i.MaxDensityWet.MaxDensityDrySoil.Value));
            // Wmh and Wm0 read the optimal-moisture fields of MaxDensityWet and pass
            // UsePlusInCalc. HRockForLiability and Pd0 read the density fields and do not.
            _normatives[SoilProbeParams.Wmh] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Wmh) && i.MaxDensityWet != null && i.MaxDensityWet.OptimalWet != null).Select(i => i.MaxDensityWet.OptimalWet.Value), SafetyRatioParamsOptions.UsePlusInCalc(SoilProbeParams.Wmh));
            _normatives[SoilProbeParams.Pd0] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Pd0) && i.MaxDensityWet != null && i.MaxDensityWet.MaxDensityDrySoilWithLargeParticles != null).Select(i => i.MaxDensityWet.MaxDensityDrySoilWithLargeParticles.Value));
            _normatives[SoilProbeParams.Wm0] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Wm0) && i.MaxDensityWet != null && i.MaxDensityWet.OptimalWetWithLargeParticles != null).Select(i => i.MaxDensityWet.OptimalWetWithLargeParticles.Value), SafetyRatioParamsOptions.UsePlusInCalc(SoilProbeParams.Wm0));
            // Esf, WSw and WSw2 have no null test on Eswo, Psw and Wsw. Every probe not excluded
            // for the key contributes its value, and each passes the UsePlusInCalc argument for
            // its own key.
            _normatives[SoilProbeParams.Esf] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Esf)).Select(i => i.Eswo), SafetyRatioParamsOptions.UsePlusInCalc(SoilProbeParams.Esf));
            _normatives[SoilProbeParams.WSw] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.WSw)).Select(i => i.Psw), SafetyRatioParamsOptions.UsePlusInCalc(SoilProbeParams.WSw));
            _normatives[SoilProbeParams.WSw2] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.WSw2)).Select(i => i.Wsw), SafetyRatioParamsOptions.UsePlusInCalc(SoilProbeParams.WSw2));

            // The entries from PParam to TempSoil read values from the probe properties whose
            // names end in Frozen, together with T. WmFrozen, WtotFrozen and PmFrozen are
            // unwrapped through Result.Value; PFrozen and T are taken as they stand.
            _normatives[SoilProbeParams.PParam] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.PParam) && i.PFrozen != null).Select(i => i.PFrozen));
            _normatives[SoilProbeParams.WmParam] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.WmParam) && i.WmFrozen != null).Select(i => i.WmFrozen.Result.Value), SafetyRatioParamsOptions.UsePlusInCalc(SoilProbeParams.WmParam));
            _normatives[SoilProbeParams.WtotParam] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.WtotParam) && i.WtotFrozen != null).Select(i => i.WtotFrozen.Result.Value), SafetyRatioParamsOptions.UsePlusInCalc(SoilProbeParams.WtotParam));
            _normatives[SoilProbeParams.PmParam] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.PmParam) && i.PmFrozen != null).Select(i => i.PmFrozen.Result.Value));
            // No null filter is applied to PFrozen in this statement. Every probe not excluded for
            // PParam contributes its PFrozen value as it stands.
            _normatives[SoilProbeParams.PParam] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.PParam)).Select(i => i.PFrozen));
            // T is selected directly after the null test, with no Result unwrapping.
            _normatives[SoilProbeParams.TempSoil] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.TempSoil) && i.T != null).Select(i => i.T));
            // _normRowColCalc receives the same probe list that feeds _normatives, so it works
            // from the probes this method counts and not from the full ProbesInside.
            _normRowColCalc.Update(frozenProbes);
            // The compression entries all guard Compression itself and then the specific nullable
            // field before reading .Value. A probe without compression data therefore drops out of
            // every key in this group.
            _normatives[SoilProbeParams.PsigmaPr] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.PsigmaPr) && i.Compression != null && i.Compression.PSigPr != null).Select(i => i.Compression.PSigPr.Value), SafetyRatioParamsOptions.UsePlusInCalc(SoilProbeParams.PsigmaPr));
            _normatives[SoilProbeParams.SigmaPr] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.SigmaPr) && i.Compression != null && i.Compression.SigPr != null).Select(i => i.Compression.SigPr.Value), SafetyRatioParamsOptions.UsePlusInCalc(SoilProbeParams.SigmaPr));
            // The eK entry must be assigned before EMk, because the computed form of EMk reads
            // this entry's mean.
            _normatives[SoilProbeParams.eK] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.eK) && i.Compression != null && i.Compression.Ek != null).Select(i => i.Compression.Ek.Value));
            // When IsEmkCalculatedByNormatives is true, EMk is not a statistic over probes. It is
            // a single ProtoNormResult equal to the mean of eK times _igeObject.Mk. For example,
            // an eK mean of 0.5 and Mk of 3 store 1.5, and no probe's EkMk is read. Otherwise the
            // per-probe EkMk values are collected like the other keys. The cast to
            // IParamNormResult gives both branches of the conditional a common type.
            _normatives[SoilProbeParams.EMk] =
                (_igeObject != null) && _igeObject.IsEmkCalculatedByNormatives
                    ? (IParamNormResult)new ProtoNormResult(_normatives[SoilProbeParams.eK][NormParam.Mean] * _igeObject.Mk)
                    : new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.EMk) && i.Compression != null && i.Compression.EkMk != null).Select(i => i.Compression.EkMk.Value));
            // eKW has to precede EMkW for the same reason eK precedes EMk.
            _normatives[SoilProbeParams.eKW] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.eKW) && i.Compression != null && i.Compression.EkW != null).Select(i => i.Compression.EkW.Value));
            // This mirrors EMk, using the eKW mean times MkW in the computed form and the
            // per-probe EkMkW values otherwise. Both forms depend on the same
            // IsEmkCalculatedByNormatives flag, so EMk and EMkW always switch together.
            _normatives[SoilProbeParams.EMkW] =
                (_igeObject != null) && _igeObject.IsEmkCalculatedByNormatives
                    ? (IParamNormResult)new ProtoNormResult(_normatives[SoilProbeParams.eKW][NormParam.Mean] * _igeObject.MkW)
                    : new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.EMkW) && i.Compression != null && i.Compression.EkMkW != null).Select(i => i.Compression.EkMkW.Value));

            // Each of these six keys maps to one Compression field: Epovt, EpovtW, EpovtMk,
            // EpovtMkW, Eupr and EuprW. None of them passes UsePlusInCalc.
            _normatives[SoilProbeParams.Eopt] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Eopt) && i.Compression != null && i.Compression.Epovt != null).Select(i => i.Compression.Epovt.Value));
            _normatives[SoilProbeParams.EoptW] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.EoptW) && i.Compression != null && i.Compression.EpovtW != null).Select(i => i.Compression.EpovtW.Value));
            _normatives[SoilProbeParams.EoptMk] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.EoptMk) && i.Compression != null && i.Compression.EpovtMk != null).Select(i => i.Compression.EpovtMk.Value));
            _normatives[SoilProbeParams.EoptMkW] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.EoptMkW) && i.Compression != null && i.Compression.EpovtMkW != null).Select(i => i.Compression.EpovtMkW.Value));
            _normatives[SoilProbeParams.EkMkPr] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.EkMkPr) && i.Compression != null && i.Compression.Eupr != null).Select(i => i.Compression.Eupr.Value));
            _normatives[SoilProbeParams.EkMkPrW] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.EkMkPrW) && i.Compression != null && i.Compression.EuprW != null).Select(i => i.Compression.EuprW.Value));

            // IsPg gets a ParamNormResult built with no values, so it is reset on every Update
            // regardless of the probes.
            _normatives[SoilProbeParams.IsPg] = new ParamNormResult();
            // Only Compression is null-checked here. StartingPSigPr is passed as it stands for
            // every probe that has compression data and is not excluded for SigmaNStart.
            _normatives[SoilProbeParams.SigmaNStart] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.SigmaNStart) && i.Compression != null).Select(i => i.Compression.StartingPSigPr));
            // Ath and M come from the same Thaw object. A probe without Thaw data is skipped for
            // both.
            _normatives[SoilProbeParams.Ath] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Ath) && i.Thaw != null).Select(i => i.Thaw.Ath));
            _normatives[SoilProbeParams.M] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.M) && i.Thaw != null).Select(i => i.Thaw.M));
            // The three consolidation keys each read a different nullable field of Consolidation:
            // ConsolSqrtTimeCnu, ConsolLgCnu and ConsolLgCalpha.
            _normatives[SoilProbeParams.ConsolCnu] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.ConsolCnu) && i.Consolidation != null && i.Consolidation.ConsolSqrtTimeCnu != null).Select(i => i.Consolidation.ConsolSqrtTimeCnu.Value));
            _normatives[SoilProbeParams.ConsolC] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.ConsolC) && i.Consolidation != null && i.Consolidation.ConsolLgCnu != null).Select(i => i.Consolidation.ConsolLgCnu.Value));
            _normatives[SoilProbeParams.ConsolAlpha] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.ConsolAlpha) && i.Consolidation != null && i.Consolidation.ConsolLgCalpha != null).Select(i => i.Consolidation.ConsolLgCalpha.Value));

            // The three salt-frost keys read Raf from three different probe objects, FreezingSm,
            // FreezingSc and FreezingSs. A probe can therefore contribute to one of these keys and
            // not the others.
            _normatives[SoilProbeParams.SaltFrostRf] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.SaltFrostRf) && i.FreezingSm != null && i.FreezingSm.Raf != null).Select(i => i.FreezingSm.Raf.Value));
            _normatives[SoilProbeParams.SaltFrostRc] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.SaltFrostRc) && i.FreezingSc != null && i.FreezingSc.Raf != null).Select(i => i.FreezingSc.Raf.Value));
            _normatives[SoilProbeParams.SaltFrostRs] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.SaltFrostRs) && i.FreezingSs != null && i.FreezingSs.Raf != null).Select(i => i.FreezingSs.Raf.Value));
            // SaltFrozenEph reads Ef from CompressionFrozen, which is a separate object from
            // Compression above. Its presence is tested on its own.
            _normatives[SoilProbeParams.SaltFrozenEph] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.SaltFrozenEph) && i.CompressionFrozen != null && i.CompressionFrozen.Ef != null).Select(i => i.CompressionFrozen.Ef.Value));

            // The triaxial-compression and shift recalculations receive the same filtered list.
            // They run after all compression, consolidation and salt-frost entries and before the
            // shrink entries.
            RecalculateTriaxCompressParams(frozenProbes);
            RecalculateShiftParams(frozenProbes);

            // All four shrink keys pass UsePlusInCalc and read nullable fields of Shrink: Wp, Dd,
            // Dh and Dv.
            _normatives[SoilProbeParams.IlShrinkGr] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.IlShrinkGr) && i.Shrink != null && i.Shrink.Wp != null).Select(i => i.Shrink.Wp.Value), SafetyRatioParamsOptions.UsePlusInCalc(SoilProbeParams.IlShrinkGr));
            _normatives[SoilProbeParams.EdShrinkGr] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.EdShrinkGr) && i.Shrink != null && i.Shrink.Dd != null).Select(i => i.Shrink.Dd.Value), SafetyRatioParamsOptions.UsePlusInCalc(SoilProbeParams.EdShrinkGr));
            _normatives[SoilProbeParams.EhShrinkGr] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.EhShrinkGr) && i.Shrink != null && i.Shrink.Dh != null).Select(i => i.Shrink.Dh.Value), SafetyRatioParamsOptions.UsePlusInCalc(SoilProbeParams.EhShrinkGr));
            _normatives[SoilProbeParams.EvShrinkGr] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.EvShrinkGr) && i.Shrink != null && i.Shrink.Dv != null).Select(i => i.Shrink.Dv.Value), SafetyRatioParamsOptions.UsePlusInCalc(SoilProbeParams.EvShrinkGr));

            // Ceq needs both BallStamp and its Ceq field to be present.
            _normatives[SoilProbeParams.Ceq] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Ceq) && i.BallStamp != null && i.BallStamp.Ceq != null).Select(i => i.BallStamp.Ceq.Value));
            // EFalling, I, ModD, Dpr and Wg each unwrap Result.Value from one probe property after
            // a single null test. All except EFalling pass the UsePlusInCalc argument.
            _normatives[SoilProbeParams.EFalling] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.EFalling) && i.Efh != null).Select(i => i.Efh.Result.Value));
            _normatives[SoilProbeParams.I] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.I) && i.Ir != null).Select(i => i.Ir.Result.Value), SafetyRatioParamsOptions.UsePlusInCalc(SoilProbeParams.I));
            _normatives[SoilProbeParams.ModD] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.ModD) && i.Das != null).Select(i => i.Das.Result.Value), SafetyRatioParamsOptions.UsePlusInCalc(SoilProbeParams.ModD));
            _normatives[SoilProbeParams.Dpr] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Dpr) && i.Ddp != null).Select(i => i.Ddp.Result.Value), SafetyRatioParamsOptions.UsePlusInCalc(SoilProbeParams.Dpr));
            _normatives[SoilProbeParams.Wg] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Wg) && i.Humus != null).Select(i => i.Humus.Result.Value), SafetyRatioParamsOptions.UsePlusInCalc(SoilProbeParams.Wg));
            // The chemistry entries each guard Chemistry first. A probe with no chemistry record
            // is left out of Ph, Ds, Dr, G, Gg, ElResistance and PO.
            _normatives[SoilProbeParams.Ph] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Ph) && i.Chemistry != null && i.Chemistry.Ph != null).Select(i => i.Chemistry.Ph.Value));
            // Ds selects DryResidueCalced with no null test on the value itself, so every probe
            // with Chemistry that is not excluded for Ds contributes.
            _normatives[SoilProbeParams.Ds] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Ds)
                                                                                           && i.Chemistry != null).Select(i => i.Chemistry.DryResidueCalced)
                                                                                              );
            // Dr takes DryResidue.Result.Value and needs the DryResidue object to be present,
            // which makes it a different source from the Ds entry.
            _normatives[SoilProbeParams.Dr] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Dr) && i.Chemistry != null && i.Chemistry.DryResidue != null).Select(i => i.Chemistry.DryResidue.Result.Value));
            // S reads DegreeSalinity directly from the probe rather than from Chemistry, and it
            // passes UsePlusInCalc.
            _normatives[SoilProbeParams.S] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.S) && i.DegreeSalinity != null).Select(i => i.DegreeSalinity), SafetyRatioParamsOptions.UsePlusInCalc(SoilProbeParams.S));
            // G takes DegreeGypsum.ResultManual, not a Result.Value like Gg on the next line.
            _normatives[SoilProbeParams.G] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.G) && i.Chemistry != null && i.Chemistry.DegreeGypsum != null).Select(i => i.Chemistry.DegreeGypsum.ResultManual));
            _normatives[SoilProbeParams.Gg] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Gg) && i.Chemistry != null && i.Chemistry.Gypsum != null).Select(i => i.Chemistry.Gypsum.Result.Value));
            _normatives[SoilProbeParams.ElResistance] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.ElResistance) && i.Chemistry != null && i.Chemistry.ElResistance != null).Select(i => i.Chemistry.ElResistance.Value));
            _normatives[SoilProbeParams.PO] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.PO) && i.Chemistry != null && i.Chemistry.CurrDensity != null).Select(i => i.Chemistry.CurrDensity.Value));
            // The granulometric keys use GaNormResult instead of ParamNormResult, and every one of
            // them requires Gran. Some fields are tested with != null and passed as .Value; others
            // are tested with HasValue and passed as the nullable itself. Either way, probes
            // lacking the fraction are left out.
            _normatives[SoilProbeParams.Gw200N] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Gw200N) && i.Gran != null && i.Gran.DiameterMore200 != null).Select(i => i.Gran.DiameterMore200.Value));
            _normatives[SoilProbeParams.Gw100N] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Gw100N) && i.Gran != null && i.Gran.DiameterFrom100To200 != null).Select(i => i.Gran.DiameterFrom100To200.Value));
            // Gw60N, Gw10N and GwMore60N pass the nullable fractions directly after HasValue, so
            // the sequence they hand to GaNormResult has a nullable element type.
            _normatives[SoilProbeParams.Gw60N] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Gw60N) && i.Gran != null && i.Gran.DiameterFrom60To200.HasValue).Select(i => i.Gran.DiameterFrom60To200));
            _normatives[SoilProbeParams.Gw10N] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Gw10N) && i.Gran != null && i.Gran.DiameterFrom10To200.HasValue).Select(i => i.Gran.DiameterFrom10To200));
            _normatives[SoilProbeParams.GwMore60N] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.GwMore60N) && i.Gran != null && i.Gran.DiameterMore60.HasValue).Select(i => i.Gran.DiameterMore60));
            _normatives[SoilProbeParams.Gw60100N] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Gw60100N) && i.Gran != null && i.Gran.DiameterFrom60To100 != null).Select(i => i.Gran.DiameterFrom60To100.Value));
            _normatives[SoilProbeParams.Gw4060N] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Gw4060N) && i.Gran != null && i.Gran.DiameterFrom40To60 != null).Select(i => i.Gran.DiameterFrom40To60.Value));
            _normatives[SoilProbeParams.Gw2040N] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Gw2040N) && i.Gran != null && i.Gran.DiameterFrom20To40 != null).Select(i => i.Gran.DiameterFrom20To40.Value));
            _normatives[SoilProbeParams.Gw1060N] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Gw1060N) && i.Gran != null && i.Gran.DiameterFrom10To60.HasValue).Select(i => i.Gran.DiameterFrom10To60));
            _normatives[SoilProbeParams.Gw2060N] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Gw2060N) && i.Gran != null && i.Gran.DiameterFrom20To60.HasValue).Select(i => i.Gran.DiameterFrom20To60));
            _normatives[SoilProbeParams.Gw1020N] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Gw1020N) && i.Gran != null && i.Gran.DiameterFrom10To20 != null).Select(i => i.Gran.DiameterFrom10To20.Value));
            // The keys from Gw200N2 to Gw200N6 are paired with the DiameterMore10, More2, More05,
            // More025 and More01 fractions respectively, exactly as written.
            _normatives[SoilProbeParams.Gw200N2] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Gw200N2) && i.Gran != null && i.Gran.DiameterMore10.HasValue).Select(i => i.Gran.DiameterMore10));
            _normatives[SoilProbeParams.Gw200N3] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Gw200N3) && i.Gran != null && i.Gran.DiameterMore2.HasValue).Select(i => i.Gran.DiameterMore2));
            _normatives[SoilProbeParams.Gw200N4] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Gw200N4) && i.Gran != null && i.Gran.DiameterMore05.HasValue).Select(i => i.Gran.DiameterMore05));
            _normatives[SoilProbeParams.Gw200N5] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Gw200N5) && i.Gran != null && i.Gran.DiameterMore025.HasValue).Select(i => i.Gran.DiameterMore025));
            _normatives[SoilProbeParams.Gw200N6] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Gw200N6) && i.Gran != null && i.Gran.DiameterMore01.HasValue).Select(i => i.Gran.DiameterMore01));
            // The fraction bands continue downward in size through these entries. Each key reads
            // exactly one Gran field, so changing a key-to-field pairing changes only that one
            // entry.
            _normatives[SoilProbeParams.Gw51020N] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Gw51020N) && i.Gran != null && i.Gran.DiameterFrom5To10 != null).Select(i => i.Gran.DiameterFrom5To10.Value));
            _normatives[SoilProbeParams.Gw21020N] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Gw21020N) && i.Gran != null && i.Gran.DiameterFrom2To10.HasValue).Select(i => i.Gran.DiameterFrom2To10));
            _normatives[SoilProbeParams.Gw2520N] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Gw2520N) && i.Gran != null && i.Gran.DiameterFrom2To5 != null).Select(i => i.Gran.DiameterFrom2To5.Value));
            _normatives[SoilProbeParams.Gw22N] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Gw22N) && i.Gran != null && i.Gran.DiameterLess2.HasValue).Select(i => i.Gran.DiameterLess2));
            _normatives[SoilProbeParams.Gw210N] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Gw210N) && i.Gran != null && i.Gran.DiameterFrom1To2 != null).Select(i => i.Gran.DiameterFrom1To2.Value));
            _normatives[SoilProbeParams.Gw510N] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Gw510N) && i.Gran != null && i.Gran.DiameterFrom05To2.HasValue).Select(i => i.Gran.DiameterFrom05To2));
            _normatives[SoilProbeParams.Gw0510N] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Gw0510N) && i.Gran != null && i.Gran.DiameterFrom05To1 != null).Select(i => i.Gran.DiameterFrom05To1.Value));
            _normatives[SoilProbeParams.Gw0251N] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Gw0251N) && i.Gran != null && i.Gran.DiameterFrom025To05 != null).Select(i => i.Gran.DiameterFrom025To05.Value));
            _normatives[SoilProbeParams.Gw0101N] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Gw0101N) && i.Gran != null && i.Gran.DiameterFrom01To025 != null).Select(i => i.Gran.DiameterFrom01To025.Value));
            // Gw050N reads DiameterLess01 and Gw250N reads DiameterFrom005To2, both through
            // HasValue. They sit among bands that use the != null form.
            _normatives[SoilProbeParams.Gw050N] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Gw050N) && i.Gran != null && i.Gran.DiameterLess01.HasValue).Select(i => i.Gran.DiameterLess01));
            _normatives[SoilProbeParams.Gw250N] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Gw250N) && i.Gran != null && i.Gran.DiameterFrom005To2.HasValue).Select(i => i.Gran.DiameterFrom005To2));
            _normatives[SoilProbeParams.Gw0050N] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Gw0050N) && i.Gran != null && i.Gran.DiameterFrom005To01 != null).Select(i => i.Gran.DiameterFrom005To01.Value));
            _normatives[SoilProbeParams.Gw0510N2] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Gw0510N2) && i.Gran != null && i.Gran.DiameterLess005.HasValue).Select(i => i.Gran.DiameterLess005));
            _normatives[SoilProbeParams.Gw0010N] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Gw0010N) && i.Gran != null && i.Gran.DiameterFrom001To005 != null).Select(i => i.Gran.DiameterFrom001To005.Value));
            _normatives[SoilProbeParams.Gw0101N2] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Gw0101N2) && i.Gran != null && i.Gran.DiameterLess001.HasValue).Select(i => i.Gran.DiameterLess001));
            // The finest fractions mix the two null-test styles in the same way as the coarser
            // ones. Gw0001N7, the last of them, reads DiameterLess0001.Value.
            _normatives[SoilProbeParams.GwLess0005N] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.GwLess0005N) && i.Gran != null && i.Gran.DiameterLess0005.HasValue).Select(i => i.Gran.DiameterLess0005));
            _normatives[SoilProbeParams.Gw0010N2] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Gw0010N2) && i.Gran != null && i.Gran.DiameterFrom0005To005.HasValue).Select(i => i.Gran.DiameterFrom0005To005));
            _normatives[SoilProbeParams.Gw0050N2] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Gw0050N2) && i.Gran != null && i.Gran.DiameterFrom0005To001 != null).Select(i => i.Gran.DiameterFrom0005To001.Value));
            _normatives[SoilProbeParams.Gw0001N2] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Gw0001N2) && i.Gran != null && i.Gran.DiameterFrom0002To001.HasValue).Select(i => i.Gran.DiameterFrom0002To001));
            _normatives[SoilProbeParams.Gw0010N3] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Gw0010N3) && i.Gran != null && i.Gran.DiameterLess0002.HasValue).Select(i => i.Gran.DiameterLess0002));
            _normatives[SoilProbeParams.Gw00020002N] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Gw00020002N) && i.Gran != null && i.Gran.DiameterFrom0002To0005 != null).Select(i => i.Gran.DiameterFrom0002To0005.Value));
            _normatives[SoilProbeParams.Gw0001N5] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Gw0001N5) && i.Gran != null && i.Gran.DiameterFrom0001To0005.HasValue).Select(i => i.Gran.DiameterFrom0001To0005));
            _normatives[SoilProbeParams.Gw0001N3] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Gw0001N3) && i.Gran != null && i.Gran.DiameterFrom0001To0002 != null).Select(i => i.Gran.DiameterFrom0001To0002.Value));
            _normatives[SoilProbeParams.Gw0001N7] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Gw0001N7) && i.Gran != null && i.Gran.DiameterLess0001 != null).Select(i => i.Gran.DiameterLess0001.Value));
            // Gw0001N9 is reset to an empty ParamNormResult, not a GaNormResult, and takes no
            // probe values.
            _normatives[SoilProbeParams.Gw0001N9] = new ParamNormResult();
            // ShellCount counts as a granulometric result but has no null test on ShellQuantity.
            // Every probe with Gran that is not excluded for the key contributes.
            _normatives[SoilProbeParams.ShellCount] = new GaNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.ShellCount) && i.Gran != null).Select(i => i.Gran.ShellQuantity));
            // Cu comes from Gran but goes into a ParamNormResult. The nullable Cu is passed
            // without .Value.
            _normatives[SoilProbeParams.Cu] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Cu) && i.Gran != null && i.Gran.Cu != null).Select(i => i.Gran.Cu));

            // Ad and Aw each unwrap Result.Value from the probe property of the same name.
            _normatives[SoilProbeParams.Ad] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Ad) && i.Ad != null).Select(i => i.Ad.Result.Value));
            _normatives[SoilProbeParams.Aw] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Aw) && i.Aw != null).Select(i => i.Aw.Result.Value));
            // The six Wadm keys, numbered 00 to 05, read Wadm100, Wadm098, Wadm096, Wadm095,
            // Wadm093 and Wadm090 in that order. Each requires Wadm and the specific field to be
            // present.
            _normatives[SoilProbeParams.WadmParam00] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.WadmParam00) && i.Wadm != null && i.Wadm.Wadm100 != null).Select(i => i.Wadm.Wadm100.Value));
            _normatives[SoilProbeParams.WadmParam01] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.WadmParam01) && i.Wadm != null && i.Wadm.Wadm098 != null).Select(i => i.Wadm.Wadm098.Value));
            _normatives[SoilProbeParams.WadmParam02] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.WadmParam02) && i.Wadm != null && i.Wadm.Wadm096 != null).Select(i => i.Wadm.Wadm096.Value));
            _normatives[SoilProbeParams.WadmParam03] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.WadmParam03) && i.Wadm != null && i.Wadm.Wadm095 != null).Select(i => i.Wadm.Wadm095.Value));
            _normatives[SoilProbeParams.WadmParam04] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.WadmParam04) && i.Wadm != null && i.Wadm.Wadm093 != null).Select(i => i.Wadm.Wadm093.Value));
            _normatives[SoilProbeParams.WadmParam05] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.WadmParam05) && i.Wadm != null && i.Wadm.Wadm090 != null).Select(i => i.Wadm.Wadm090.Value));
            // Pmin and Pmax are unwrapped through Result.Value. PdMin and PdMax, which follow, are
            // selected as they stand.
            _normatives[SoilProbeParams.PminParam] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.PminParam) && i.Pmin != null).Select(i => i.Pmin.Result.Value));
            _normatives[SoilProbeParams.PmaxParam] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.PmaxParam) && i.Pmax != null).Select(i => i.Pmax.Result.Value));
            _normatives[SoilProbeParams.PdMinParam] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.PdMinParam) && i.PdMin != null).Select(i => i.PdMin));
            _normatives[SoilProbeParams.PdMaxParam] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.PdMaxParam) && i.PdMax != null).Select(i => i.PdMax));
            // EMin and EMax are the only entries in this run that pass UsePlusInCalc.
            _normatives[SoilProbeParams.EMinParam] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.EMinParam) && i.EMin != null).Select(i => i.EMin), SafetyRatioParamsOptions.UsePlusInCalc(SoilProbeParams.EMinParam));
            _normatives[SoilProbeParams.EMaxParam] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.EMaxParam) && i.EMax != null).Select(i => i.EMax), SafetyRatioParamsOptions.UsePlusInCalc(SoilProbeParams.EMaxParam));
            // Id is taken directly after its null test, without Result unwrapping.
            _normatives[SoilProbeParams.IdParam] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.IdParam) && i.Id != null).Select(i => i.Id));
            // The mean of KfRParam, built two statements below, is later read by the computed
            // branch to derive DKfi and DKe. It must therefore stay above that branch.
            _normatives[SoilProbeParams.KfParam] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.KfParam) && i.Kf != null).Select(i => i.Kf.Result.Value));
            _normatives[SoilProbeParams.JParam] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.JParam) && i.J != null).Select(i => i.J.Result.Value));
            _normatives[SoilProbeParams.KfRParam] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.KfRParam) && i.Kfr != null).Select(i => i.Kfr.Result.Value));
            _normatives[SoilProbeParams.KfMinParam] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.KfMinParam) && i.KfMin != null).Select(i => i.KfMin.Result.Value));
            _normatives[SoilProbeParams.KfMaxParam] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.KfMaxParam) && i.KfMax != null).Select(i => i.KfMax.Result.Value));
            _normatives[SoilProbeParams.KwRtParam] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.KwRtParam) && i.Kwrt != null).Select(i => i.Kwrt.Result.Value));
            _normatives[SoilProbeParams.RParam] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.RParam) && i.R != null).Select(i => i.R.Result.Value));
            _normatives[SoilProbeParams.RwParam] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.RwParam) && i.Rw != null).Select(i => i.Rw.Result.Value));
            // Rc and RcW are selected as they stand after their null tests, unlike the R and Rw
            // entries just above, which unwrap Result.Value.
            _normatives[SoilProbeParams.RcParam] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.RcParam) && i.Rc != null).Select(i => i.Rc));
            _normatives[SoilProbeParams.RcwParam] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.RcwParam)
                                                                                                    && i.RcW != null).Select(i => i.RcW)
                                                                                             );
            // DinParam and DolParam unwrap Result.Value from CaCo3 and CaMgCo32.
            _normatives[SoilProbeParams.DinParam] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.DinParam) && i.CaCo3 != null).Select(i => i.CaCo3.Result.Value));
            _normatives[SoilProbeParams.DolParam] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.DolParam) && i.CaMgCo32 != null).Select(i => i.CaMgCo32.Result.Value));
            // RsbParam selects Ksof directly.
            _normatives[SoilProbeParams.RsbParam] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.RsbParam) && i.Ksof != null).Select(i => i.Ksof));
            // Psb and Z test both the outer object and its Result for null before reading
            // Result.Value, and both pass UsePlusInCalc.
            _normatives[SoilProbeParams.Psb] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Psb) && i.Kwr != null && i.Kwr.Result != null).Select(i => i.Kwr.Result.Value), SafetyRatioParamsOptions.UsePlusInCalc(SoilProbeParams.Psb));
            _normatives[SoilProbeParams.Z] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Z) && i.Qsr != null && i.Qsr.Result != null).Select(i => i.Qsr.Result.Value), SafetyRatioParamsOptions.UsePlusInCalc(SoilProbeParams.Z));

            // The flag chooses how the parameters P1 to DEDal are filled. When it is true they are
            // computed as single values from means already in _normatives and from helper results.
            // Otherwise each is collected from the per-probe values with the usual exclusion and
            // null filters. Both branches write the same set of keys, so readers of _normatives
            // find every one of them either way.
            if (_igeObject.IsDalniisCalcByNormatives)
            {
                // P1 and P2 are single ProtoNormResult values from the two average helpers, not
                // statistics over a set of probe values. Their means feed almost every formula
                // below, so these two lines must stay first in the branch.
                _normatives[SoilProbeParams.P1] = new ProtoNormResult(GetAverageGaLess2Mm());
                _normatives[SoilProbeParams.P2] = new ProtoNormResult(GetAverageGaMore2Mm());
                // Mt combines the means of P1, P2 and DalniisD with IlDalniis. DalniisD is not
                // written anywhere in Update, so whatever entry _normatives already holds for it
                // is read here.
                _normatives[SoilProbeParams.Mt] = new ProtoNormResult(DalNiisCalculation.Instance.Mt(_normatives[SoilProbeParams.P1][NormParam.Mean], _normatives[SoilProbeParams.P2][NormParam.Mean], _normatives[SoilProbeParams.DalniisD][NormParam.Mean], IlDalniis));
                // DK1 depends on the Mt mean from the line above and on the dominant particle
                // type. That type is worked out again from the probe list here and in the DFin and
                // DFiKd calls below.
                _normatives[SoilProbeParams.DK1] = new ProtoNormResult(DalNiisCalculation.Instance.K1(_normatives[SoilProbeParams.Mt][NormParam.Mean], GetDominatingParticlesType(frozenProbes)));
                // DK2 depends only on the two particle-shape checks over the filtered probes, not
                // on any other entry.
                _normatives[SoilProbeParams.DK2] = new ProtoNormResult(DalNiisCalculation.Instance.K2(IsSharpAngleNotRoundParticles(frozenProbes), IsNotRoundParticles(frozenProbes)));
                // DKfi and DKe, below, both combine the Mt mean with the KfRParam mean that was
                // built earlier from probe values.
                _normatives[SoilProbeParams.DKfi] = new ProtoNormResult(KfiCalculation.Instance.KfiGet(_normatives[SoilProbeParams.Mt][NormParam.Mean], _normatives[SoilProbeParams.KfRParam][NormParam.Mean]));
                // DKl combines the Mt mean with IlDalniis.
                _normatives[SoilProbeParams.DKl] = new ProtoNormResult(KlCalculation.Instance.KlGet(_normatives[SoilProbeParams.Mt][NormParam.Mean], IlDalniis));
                // DKp reads the Cbz mean, which was built near the top of Update from the P value
                // of each probe, together with IlDalniis and the P2 mean.
                _normatives[SoilProbeParams.DKp] = new ProtoNormResult(DalNiisCalculation.Instance.Kp(IlDalniis, _normatives[SoilProbeParams.P2][NormParam.Mean], _normatives[SoilProbeParams.Cbz][NormParam.Mean]));
                _normatives[SoilProbeParams.DKe] = new ProtoNormResult(KeCalculation.Instance.KeGet(_normatives[SoilProbeParams.Mt][NormParam.Mean], _normatives[SoilProbeParams.KfRParam][NormParam.Mean]));
                // DFiN1 and DFiN2 take the same four inputs, with P2, DalniisD and Mt read as
                // means, and are computed by two separate calls.
                _normatives[SoilProbeParams.DFiN1] = new ProtoNormResult(DalNiisCalculation.Instance.FiN1(IlDalniis, _normatives[SoilProbeParams.P2][NormParam.Mean], _normatives[SoilProbeParams.DalniisD][NormParam.Mean], _normatives[SoilProbeParams.Mt][NormParam.Mean]));
                _normatives[SoilProbeParams.DFiN2] = new ProtoNormResult(DalNiisCalculation.Instance.FiN2(IlDalniis, _normatives[SoilProbeParams.P2][NormParam.Mean], _normatives[SoilProbeParams.DalniisD][NormParam.Mean], _normatives[SoilProbeParams.Mt][NormParam.Mean]));
                // DCn1 and DCn2 likewise share one argument list. DCn1 feeds DCkd and DCn2 feeds
                // DCnn further down.
                _normatives[SoilProbeParams.DCn1] = new ProtoNormResult(DalNiisCalculation.Instance.Cn1(_normatives[SoilProbeParams.P2][NormParam.Mean], _normatives[SoilProbeParams.DalniisD][NormParam.Mean], IlDalniis, _normatives[SoilProbeParams.Mt][NormParam.Mean]));
                _normatives[SoilProbeParams.DCn2] = new ProtoNormResult(DalNiisCalculation.Instance.Cn2(_normatives[SoilProbeParams.P2][NormParam.Mean], _normatives[SoilProbeParams.DalniisD][NormParam.Mean], IlDalniis, _normatives[SoilProbeParams.Mt][NormParam.Mean]));
                // DFin needs DK1, DKfi, Mt and DFiN2 to be present already, so it must stay after
                // those assignments. The project setting CalcDalNiisByFormula is passed through to
                // the calculation, as it is for DFiKd, DCnn and DCkd.
                _normatives[SoilProbeParams.DFin] = new ProtoNormResult(
                    DalNiisCalculation.Instance.FinnDniisGet(_normatives[SoilProbeParams.P2][NormParam.Mean], _normatives[SoilProbeParams.DalniisD][NormParam.Mean], IlDalniis, _normatives[SoilProbeParams.DK1][NormParam.Mean],
                        _normatives[SoilProbeParams.DKfi][NormParam.Mean], _normatives[SoilProbeParams.Mt][NormParam.Mean], _normatives[SoilProbeParams.DFiN2][NormParam.Mean], GetDominatingParticlesType(frozenProbes), _igeObject.Model.Project.Settings.CalcDalNiisByFormula)
                );
                // DFiKd matches DFin's inputs except that it reads the DFiN1 mean in place of
                // DFiN2.
                _normatives[SoilProbeParams.DFiKd] = new ProtoNormResult(
                    DalNiisCalculation.Instance.FiKdDniisGet(_normatives[SoilProbeParams.P2][NormParam.Mean], _normatives[SoilProbeParams.DalniisD][NormParam.Mean], IlDalniis, _normatives[SoilProbeParams.DK1][NormParam.Mean],
                        _normatives[SoilProbeParams.DKfi][NormParam.Mean], _normatives[SoilProbeParams.DFiN1][NormParam.Mean], _normatives[SoilProbeParams.Mt][NormParam.Mean], GetDominatingParticlesType(frozenProbes),
                        _igeObject.Model.Project.Settings.CalcDalNiisByFormula)
                        );
                // DCnn needs the means of DK2, DKp, Mt and DCn2, all assigned above in this
                // branch.
                _normatives[SoilProbeParams.DCnn] = new ProtoNormResult(
                    DalNiisCalculation.Instance.CnnDniisGet(_normatives[SoilProbeParams.P2][NormParam.Mean], _normatives[SoilProbeParams.DalniisD][NormParam.Mean], _normatives[SoilProbeParams.DK2][NormParam.Mean], _normatives[SoilProbeParams.DKp][NormParam.Mean],
                        _normatives[SoilProbeParams.Mt][NormParam.Mean], _normatives[SoilProbeParams.DCn2][NormParam.Mean], IlDalniis, _igeObject.Model.Project.Settings.CalcDalNiisByFormula)
                        );
                // DCkd matches DCnn but reads the DCn1 mean in place of DCn2.
                _normatives[SoilProbeParams.DCkd] = new ProtoNormResult(
                    DalNiisCalculation.Instance.CkdDniisGet(_normatives[SoilProbeParams.P2][NormParam.Mean], _normatives[SoilProbeParams.DalniisD][NormParam.Mean], _normatives[SoilProbeParams.DK2][NormParam.Mean], _normatives[SoilProbeParams.DKp][NormParam.Mean],
                        _normatives[SoilProbeParams.Mt][NormParam.Mean], _normatives[SoilProbeParams.DCn1][NormParam.Mean], IlDalniis, _igeObject.Model.Project.Settings.CalcDalNiisByFormula)
                        );
                // DEDal comes last because it reads the means of DKe, DKp and DKl as well as P2,
                // Mt and DalniisD.
                _normatives[SoilProbeParams.DEDal] = new ProtoNormResult(
                    DalNiisCalculation.Instance.Edal(IlDalniis, _normatives[SoilProbeParams.P2][NormParam.Mean], _normatives[SoilProbeParams.DKe][NormParam.Mean], _normatives[SoilProbeParams.DKp][NormParam.Mean], _normatives[SoilProbeParams.DKl][NormParam.Mean],
                        _normatives[SoilProbeParams.Mt][NormParam.Mean], _normatives[SoilProbeParams.DalniisD][NormParam.Mean])
                        );
            }
            else
            {
                // In this branch the same keys are filled from stored per-probe values, such as
                // P1, K1 and FiNNdniis, with the usual exclusion and null filters. No entry reads
                // another entry, so the order of these assignments does not affect the results.
                _normatives[SoilProbeParams.P1] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.P1) && i.P1 != null).Select(i => i.P1));
                _normatives[SoilProbeParams.P2] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.P2) && i.P2 != null).Select(i => i.P2));
                _normatives[SoilProbeParams.DK1] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.DK1) && i.K1 != null).Select(i => i.K1));
                _normatives[SoilProbeParams.DK2] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.DK2) && i.K2 != null).Select(i => i.K2));
                _normatives[SoilProbeParams.DKfi] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.DKfi) && i.Kfi != null).Select(i => i.Kfi));
                _normatives[SoilProbeParams.DKl] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.DKl) && i.Kl != null).Select(i => i.Kl));
                _normatives[SoilProbeParams.DKe] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.DKe) && i.Ke != null).Select(i => i.Ke));
                _normatives[SoilProbeParams.DKp] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.DKp) && i.Kp != null).Select(i => i.Kp));
                // Mt is collected after the coefficient keys here, while the computed branch needs
                // it before them. Only the computed branch depends on that order.
                _normatives[SoilProbeParams.Mt] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.Mt) && i.Mt != null).Select(i => i.Mt));
                _normatives[SoilProbeParams.DFiN1] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.DFiN1) && i.FiN1 != null).Select(i => i.FiN1));
                _normatives[SoilProbeParams.DFiN2] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.DFiN2) && i.FiN2 != null).Select(i => i.FiN2));
                _normatives[SoilProbeParams.DCn1] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.DCn1) && i.Cn1 != null).Select(i => i.Cn1));
                _normatives[SoilProbeParams.DCn2] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.DCn2) && i.Cn2 != null).Select(i => i.Cn2));
                // The last five keys in this branch map to FiNNdniis, FikDdniis, CnnDniis,
                // CkdDniis and Edal on each probe.
                _normatives[SoilProbeParams.DFin] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.DFin) && i.FiNNdniis != null).Select(i => i.FiNNdniis));
                _normatives[SoilProbeParams.DFiKd] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.DFiKd) && i.FikDdniis != null).Select(i => i.FikDdniis));
                _normatives[SoilProbeParams.DCnn] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.DCnn) && i.CnnDniis != null).Select(i => i.CnnDniis));
                _normatives[SoilProbeParams.DCkd] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.DCkd) && i.CkdDniis != null).Select(i => i.CkdDniis));
                _normatives[SoilProbeParams.DEDal] = new ParamNormResult(frozenProbes.Where(i => !_igeObject.ExcludedProbeParamsColl.GetParamState(i.Guid, SoilProbeParams.DEDal) && i.Edal != null).Select(i => i.Edal));
            }

            // FrostHi and DolomiteTypeForIl hold a single dominant value, chosen by the helpers
            // from the filtered probe list, rather than a statistic over numbers. They are wrapped
            // in HClNormResult and StringNormResult so they can share the same table.
            _normatives[SoilProbeParams.FrostHi] = new HClNormResult(GetDominatingHClReaction(frozenProbes));
            _normatives[SoilProbeParams.DolomiteTypeForIl] = new StringNormResult(GetDominatingLimeDolomiteType(frozenProbes));

            // These properties are set outside _normatives. Each is the dominant category that its
            // helper picks from the same filtered probe list, so probe-level exclusions also shape
            // them.
            FrozenSalinizationType = GetDominatingFrozenSalinizationType(frozenProbes);
            FrozenSoilCryogenicTexture = GetDominatingFrozenCryogenicTexture(frozenProbes);
            IrOrganicSubstance = GetDominatingIrOrganicSubstance(frozenProbes);
            LargeSoilParticlesType = GetDominatingLargeSoilParticlesType(frozenProbes);
            RockyType = GetDominatingRockyType(frozenProbes);
            GenesisType = GetDominatingGenesisType(frozenProbes);
            SalinizationType = GetDominatingSalinizationType(frozenProbes);
            SoilType = GetDominatingSoilType(frozenProbes);
        }
    }
}
