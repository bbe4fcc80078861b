/*
 * Fills the _normatives dictionary, keyed by SoilProbeParams, with normative results built from
 * the soil probes of an Ige, and supplies majority-vote helpers over those probes. Triaxial
 * compression results come from one shared TriaxNormResultCreator, one setter call per experiment
 * kind. Shear results come from one shared ShiftNormResultCreator, one call per experiment kind
 * and surface type. Each setter initialises its creator, writes the per-step results and then
 * cohesion and friction, and may replace those with values recomputed from collected points while
 * keeping the earlier R2 and R2Bound. The creator's sigma cache and the _pTauList points are
 * emptied at the end of each setter, so each call starts with no leftover points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Data;
using Common.EnumExtensions;
using Common.Utils;
using Sybedor.Experiments;
using Sybedor.Experiments.Chemistry.Calcs.Soil.Salinization;
using Sybedor.Experiments.GranAnalysis.Ga;
using Sybedor.Experiments.Mechanical.TriaxCompression;
using Sybedor.Experiments.Organical.Ir;
using Sybedor.Iges.ParamNormResults;
using Sybedor.Probes;
using Sybedor.Experiments.Mechanical;
using Sybedor.Experiments.Mechanical.Shift;
using Sybedor.Experiments.Physical;
using FrozenSalinizationType = Sybedor.Experiments.Chemistry.Calcs.Soil.Salinization.SalinizationDegree.FrozenSalinizationType;

namespace Sybedor.Iges
{
    using Properties = Sybedor.Calculates.SoilClassification.Properties.FrozenSoils.FrozenSoilByCryogenicTexture.Properties;
    public sealed partial class IgeNorm
    {
        private readonly RowOrColNormCalc _normRowColCalc;
        /// <summary>
        /// Supplies the TriaxCalcCFiBySigma and CalcCFiTanFiByTau switches and the excluded probe
        /// parameters that steer the calculations below.
        /// </summary>
        private readonly Ige _igeObject;

        public Ige Ige
        {
            get { return _igeObject; }
        }

        /// <summary>
        /// Returns the _normatives dictionary itself rather than a copy, so callers see every later
        /// overwrite made by the recalculation methods.
        /// </summary>
        public Dictionary<SoilProbeParams, IParamNormResult> Normatives
        {
            get { return _normatives; }
        }

        /// <summary>
        /// Runs the triaxial setter three times, for the Nn, Kn and Kd experiments of each probe,
        /// each time writing its own sigma, c and fi keys.
        /// </summary>
        private void RecalculateTriaxCompressParams(List<SoilProbe> probesInside)
        {
            // One creator serves all three experiment kinds; SetTriaxNormParams re-initialises it
            // and clears its sigma cache on every call, so results of one kind do not leak into
            // the next.
            var creator = new TriaxNormResultCreator(probesInside, _igeObject.ExcludedProbeParamsColl);

            Func<SoilProbe, TriaxCompressionExperiment> getExp = probe => probe.TriaxCompressExperimentNn;
            SetTriaxNormParams(creator, 
                SoilProbeParams.TriaxCompressSigma1First, SoilProbeParams.TriaxCompressSigma1Last,
                SoilProbeParams.TriaxCompressCnn, SoilProbeParams.TriaxCompressFinn,
                SoilProbeParams.TriaxStrainCnn, SoilProbeParams.TriaxStrainFinn,
                getExp);

            getExp = probe => probe.TriaxCompressExperimentKn;
            SetTriaxNormParams(creator, 
                SoilProbeParams.SigmaKnFirst, SoilProbeParams.SigmaKnLast,
                SoilProbeParams.KnCNormResult, SoilProbeParams.KnFiNormResult,
                SoilProbeParams.KnCStrainNormResult, SoilProbeParams.KnFiStrainNormResult,
                getExp);

            getExp = probe => probe.TriaxCompressExperimentKd;
            SetTriaxNormParams(creator,
                SoilProbeParams.SigmaKdFirst, SoilProbeParams.SigmaKdLast,
                SoilProbeParams.KdCNormResult, SoilProbeParams.KdFiNormResult,
                SoilProbeParams.KdCStrainNormResult, SoilProbeParams.KdFiStrainNormResult,
                getExp);
        }

        /// <summary>
        /// Writes one experiment kind's triaxial results: the sigma1 steps, then c and fi for
        /// stress and strain, then five fixed keys, and optionally swaps c and fi for values
        /// recomputed from the cached sigma data.
        /// </summary>
        private void SetTriaxNormParams(TriaxNormResultCreator creator, SoilProbeParams startSigmaParam, SoilProbeParams endSigmaParam,
            SoilProbeParams cParam, SoilProbeParams fiParam,
            SoilProbeParams cParamStrain, SoilProbeParams fiParamStrain,
            Func<SoilProbe, TriaxCompressionExperiment> getExperiment)
        {
            // Init has to come first, because every Create call and Calculate below read the
            // experiment chosen by getExperiment.
            creator.Init(getExperiment);
            // Walks the enum keys from startSigmaParam to endSigmaParam inclusive, so those keys
            // must be consecutive enum values; keys three apart yield four sigma results.
            for (var i = startSigmaParam; i <= endSigmaParam; i++)
            {
                _normatives[i] = creator.CreateSigma1NormResult(i);
                // Each step's data is added to the creator's sigma cache, which Calculate uses
                // later when TriaxCalcCFiBySigma is set.
                creator.AppendSigmaCache(i);
            }
            _normatives[cParam] = creator.CreateCNormResult(cParam);
            _normatives[fiParam] = creator.CreateFiNormResult(fiParam);
            _normatives[cParamStrain] = creator.CreateCNormStrainResult(cParamStrain);
            _normatives[fiParamStrain] = creator.CreateFiNormStrainResult(fiParamStrain);
            // These five keys are the same on every call, so after RecalculateTriaxCompressParams
            // they hold whatever the last call, for the Kd experiment, produced.
            _normatives[SoilProbeParams.TriaxCompressCuNormative] = creator.CreateCuNormResult(SoilProbeParams.TriaxCompressCuNormative);
            _normatives[SoilProbeParams.TriaxCompressModuleFormationNormative] = creator.CreateModuleNormResult(SoilProbeParams.TriaxCompressModuleFormationNormative);
            _normatives[SoilProbeParams.TriaxCompressFormationVriationRatio] = creator.CreateVNormResult(SoilProbeParams.TriaxCompressFormationVriationRatio);
            _normatives[SoilProbeParams.TriaxCompressConvergenceRatio] = creator.CreateGNormResult(SoilProbeParams.TriaxCompressConvergenceRatio);
            _normatives[SoilProbeParams.TriaxCompressRelativeDeformationModule] = creator.CreateKNormResult(SoilProbeParams.TriaxCompressRelativeDeformationModule);

            // When set, the c and fi results computed above are replaced by ones that Calculate
            // derives from the sigma cache.
            if (_igeObject.TriaxCalcCFiBySigma)
            {
                ShiftNormResult tauC, epsC, tauFi, epsFi;
                creator.Calculate(out tauC, out epsC, out tauFi, out epsFi);

                // The replacement results take the R2 and R2Bound of the results they replace, so
                // the fit-quality values stay those of the results computed above.
                tauC[NormParam.R2] = _normatives[cParam][NormParam.R2];
                tauC[NormParam.R2Bound] = _normatives[cParam][NormParam.R2Bound];

                tauFi[NormParam.R2] = _normatives[fiParam][NormParam.R2];
                tauFi[NormParam.R2Bound] = _normatives[fiParam][NormParam.R2Bound];

                epsC[NormParam.R2] = _normatives[cParamStrain][NormParam.R2];
                epsC[NormParam.R2Bound] = _normatives[cParamStrain][NormParam.R2Bound];

                epsFi[NormParam.R2] = _normatives[fiParamStrain][NormParam.R2];
                epsFi[NormParam.R2Bound] = _normatives[fiParamStrain][NormParam.R2Bound];

                // Replacement happens only after every R2 copy, since the copies read the entries
                // being overwritten here.
                _normatives[cParam] = tauC;
                _normatives[fiParam] = tauFi;
                _normatives[cParamStrain] = epsC;
                _normatives[fiParamStrain] = epsFi;
            }
            // Runs after Calculate so the cache is still full when it is used, and leaves it empty
            // for the next experiment kind.
            creator.ClearSignaCache();
        }

        /// <summary>
        /// Builds shear results for six experiment kinds (Kp, Kv, Kzv, Np, Nv, Nzv), each for three
        /// surface types whose results go to the Max, Peek and Residual keys respectively.
        /// </summary>
        private void RecalculateShiftParams(List<SoilProbe> probesInside)
        {
            // Shared by all eighteen SetShiftNormParams calls; each call re-initialises it with
            // its own experiment selector and surface type.
            var creator = new ShiftNormResultCreator(probesInside, _igeObject.ExcludedProbeParamsColl);
            Func<SoilProbe, ShiftExperiment> getExp = probe => probe.ShiftKp;
            SetShiftNormParams(ShiftType.NormalSurface, creator, SoilProbeParams.KpTau001Result, SoilProbeParams.ShiftMaxCKp,
                SoilProbeParams.ShiftMaxFiKp, SoilProbeParams.ShiftMaxTanFiKP, getExp);
            SetShiftNormParams(ShiftType.PreparedSurface, creator, SoilProbeParams.KpTau005Result, SoilProbeParams.ShiftPeekCKp,
                SoilProbeParams.ShiftPeekFiKp, SoilProbeParams.ShiftPeekTanFiKP, getExp);
            SetShiftNormParams(ShiftType.PreparedAndWettedSurface, creator, SoilProbeParams.KpTau009Result, SoilProbeParams.ShiftResidualCKp,
                SoilProbeParams.ShiftResidualFiKp, SoilProbeParams.ShiftResidualTanFiKP, getExp);

            getExp = probe => probe.ShiftKv;
            SetShiftNormParams(ShiftType.NormalSurface, creator, SoilProbeParams.KvTau0025Result, SoilProbeParams.ShiftMaxCKv,
                SoilProbeParams.ShiftMaxFiKv, SoilProbeParams.ShiftMaxTanFiKV, getExp);
            SetShiftNormParams(ShiftType.PreparedSurface, creator, SoilProbeParams.KvTau005Result, SoilProbeParams.ShiftPeekCKv,
                SoilProbeParams.ShiftPeekFiKv, SoilProbeParams.ShiftPeekTanFiKV, getExp);
            SetShiftNormParams(ShiftType.PreparedAndWettedSurface, creator, SoilProbeParams.KvTau009Result, SoilProbeParams.ShiftResidualCKv,
                SoilProbeParams.ShiftResidualFiKv, SoilProbeParams.ShiftResidualTanFiKV, getExp);

            getExp = probe => probe.ShiftKzv;
            SetShiftNormParams(ShiftType.NormalSurface, creator, SoilProbeParams.KzvTau0025Result, SoilProbeParams.ShiftMaxCKzv,
                SoilProbeParams.ShiftMaxFiKzv, SoilProbeParams.ShiftMaxTanFiKZV, getExp);
            SetShiftNormParams(ShiftType.PreparedSurface, creator, SoilProbeParams.KzvTau005Result, SoilProbeParams.ShiftPeekCKzv,
                SoilProbeParams.ShiftPeekFiKzv, SoilProbeParams.ShiftPeekTanFiKZV, getExp);
            SetShiftNormParams(ShiftType.PreparedAndWettedSurface, creator, SoilProbeParams.KzvTau009Result, SoilProbeParams.ShiftResidualCKzv,
                SoilProbeParams.ShiftResidualFiKzv, SoilProbeParams.ShiftResidualTanFiKZV, getExp);

            getExp = probe => probe.ShiftNp;
            SetShiftNormParams(ShiftType.NormalSurface, creator, SoilProbeParams.NpTau0025Result, SoilProbeParams.ShiftMaxCNp,
                SoilProbeParams.ShiftMaxFiNp, SoilProbeParams.ShiftMaxTanFiNP, getExp);
            SetShiftNormParams(ShiftType.PreparedSurface, creator, SoilProbeParams.NpTau005Result, SoilProbeParams.ShiftPeekCNp,
                SoilProbeParams.ShiftPeekFiNp, SoilProbeParams.ShiftPeekTanFiNP, getExp);
            SetShiftNormParams(ShiftType.PreparedAndWettedSurface, creator, SoilProbeParams.NpTau009Result, SoilProbeParams.ShiftResidualCNp,
                SoilProbeParams.ShiftResidualFiNp, SoilProbeParams.ShiftResidualTanFiNP, getExp);

            getExp = probe => probe.ShiftNv;
            SetShiftNormParams(ShiftType.NormalSurface, creator, SoilProbeParams.NvTau0025Result, SoilProbeParams.ShiftMaxCNv,
                SoilProbeParams.ShiftMaxFiNv, SoilProbeParams.ShiftMaxTanFiNV, getExp);
            SetShiftNormParams(ShiftType.PreparedSurface, creator, SoilProbeParams.NvTau005Result, SoilProbeParams.ShiftPeekCNv,
                SoilProbeParams.ShiftPeekFiNv, SoilProbeParams.ShiftPeekTanFiNV, getExp);
            SetShiftNormParams(ShiftType.PreparedAndWettedSurface, creator, SoilProbeParams.NvTau009Result, SoilProbeParams.ShiftResidualCNv,
                SoilProbeParams.ShiftResidualFiNv, SoilProbeParams.ShiftResidualTanFiNV, getExp);

            getExp = probe => probe.ShiftNzv;
            SetShiftNormParams(ShiftType.NormalSurface, creator, SoilProbeParams.NzvTau0025Result, SoilProbeParams.ShiftMaxCNzv,
                SoilProbeParams.ShiftMaxFiNzv, SoilProbeParams.ShiftMaxTanFiNZV, getExp);
            SetShiftNormParams(ShiftType.PreparedSurface, creator, SoilProbeParams.NzvTau005Result, SoilProbeParams.ShiftPeekCNzv,
                SoilProbeParams.ShiftPeekFiNzv, SoilProbeParams.ShiftPeekTanFiNZV, getExp);
            SetShiftNormParams(ShiftType.PreparedAndWettedSurface, creator, SoilProbeParams.NzvTau009Result, SoilProbeParams.ShiftResidualCNzv,
                SoilProbeParams.ShiftResidualFiNzv, SoilProbeParams.ShiftResidualTanFiNZV, getExp);
        }

        /// <summary>
        /// Writes one tau result per constant-pressure step for one experiment kind and surface
        /// type, then c, fi and tan fi, optionally recomputed from the collected pressure–tau
        /// points.
        /// </summary>
        private void SetShiftNormParams(ShiftType type, ShiftNormResultCreator creator, SoilProbeParams startTauParam, SoilProbeParams cParam,
            SoilProbeParams fiParam, SoilProbeParams tanFiParam, Func<SoilProbe, ShiftExperiment> getExperiment)
        {
            // Selects both the experiment and the surface type before any Create or GetTValue call
            // reads them.
            creator.Init(getExperiment, type);

            var startPtauParam = startTauParam;
            // Iterates ConstantPressForT from T0025 to T05 inclusive while stepping the
            // SoilProbeParams key in parallel, so the tau keys starting at startTauParam must be
            // consecutive and as many as those steps.
            for (var i = ConstantPressForT.T0025; i <= ConstantPressForT.T05; i++)
            {
                _normatives[startPtauParam] = creator.CreateTauNormResult(i, startPtauParam);
                // Each non-null tau value becomes a point whose X is the step's constant pressure
                // and Y the tau; null values add no point.
                var tValues = creator.GetTValue(i, startPtauParam);
                foreach (var tValue in tValues)
                {
                    if (tValue.HasValue)
                        _pTauList.Add(new Point2D {X = ShiftExperiment.GetConstantPressForT(i), Y = tValue.Value});
                }
                // Advances to the next tau key, keeping the key in step with i.
                startPtauParam++;
            }
            // The results computed here are kept unless CalcCFiTanFiByTau is set; even then their
            // R2 and R2Bound are carried over.
            _normatives[cParam] = creator.CreateCNormResult(cParam);
            _normatives[fiParam] = creator.CreateFiNormResult(fiParam);
            _normatives[tanFiParam] = creator.CreateTanFiNormResult(tanFiParam);
            // Recomputes c, fi and tan fi from all points collected in _pTauList over the pressure
            // steps of this call.
            if (_igeObject.CalcCFiTanFiByTau)
            {
                var shiftCalculator = new ShiftNormCalculator();
                ShiftNormResult c, fi, tanFi;
                shiftCalculator.Calculate(out c, out fi, out tanFi, _pTauList);


                // The new results receive the R2 and R2Bound already stored for the same keys
                // before those keys are overwritten below.
                c[NormParam.R2] = _normatives[cParam][NormParam.R2];
                c[NormParam.R2Bound] = _normatives[cParam][NormParam.R2Bound];

                fi[NormParam.R2] = _normatives[fiParam][NormParam.R2];
                fi[NormParam.R2Bound] = _normatives[fiParam][NormParam.R2Bound];

                tanFi[NormParam.R2] = _normatives[tanFiParam][NormParam.R2];
                tanFi[NormParam.R2Bound] = _normatives[tanFiParam][NormParam.R2Bound];

                _normatives[cParam] = c;
                _normatives[fiParam] = fi;
                _normatives[tanFiParam] = tanFi;
            }

            // Cleared whether or not the points were used, so the next call collects only its own
            // experiment's points.
            _pTauList.Clear();
        }

        /// <summary>
        /// True only for a strict majority of frozen probes: with 5 probes Count/2 is 2, so 3 are
        /// needed; with 4 probes 3 are needed too; an empty list gives false.
        /// </summary>
        private static bool IsFrozen(List<SoilProbe> probes)
        {
            return probes.Count(p => p.Frozen) > probes.Count/2;
        }

        /// <summary>
        /// Counts probes per frozen salinization type and returns the most frequent; probes without
        /// chemistry or salinization, or whose result is None, are not counted.
        /// </summary>
        private static FrozenSalinizationType GetDominatingFrozenSalinizationType(List<SoilProbe> probes)
        {
            var variants = new Dictionary<FrozenSalinizationType, int>();
            foreach (var frozenSalinizationType in EnumUtils.GetEnumValues<FrozenSalinizationType>())
            {
                // The None type is excluded by the filter, so its count is always 0.
                variants[frozenSalinizationType] = probes.Where(p => p.Chemistry != null)
                    .Where(p => p.Chemistry.Salinization != null && p.Chemistry.Salinization.FrozenSalinizationTypeResult != FrozenSalinizationType.None)
                    .Count(p => p.Chemistry.Salinization.FrozenSalinizationTypeResult == frozenSalinizationType);
            }

            // OrderByDescending is stable, so on a tie, including all counts being 0, the type
            // enumerated first in the dictionary is returned.
            var result = variants.OrderByDescending(i => i.Value).First();

            return result.Key;
        }

        /// <summary>
        /// Counts every probe by its cryogenic texture and returns the most frequent; ties resolve
        /// to the value enumerated first in the dictionary.
        /// </summary>
        private static Properties GetDominatingFrozenCryogenicTexture(List<SoilProbe> probes)
        {
            var variants = new Dictionary<Properties, int>();
            foreach (var frozenSoilCryogenicTexture in EnumUtils.GetEnumValues<Properties>())
            {
                variants[frozenSoilCryogenicTexture] = probes.Count(p => p.FrozenSoilCryogenicTexture == frozenSoilCryogenicTexture);
            }

            var result = variants.OrderByDescending(i => i.Value).First();

            return result.Key;
        }

        /// <summary>
        /// Returns the most frequent organic substance among probes that have Ir data; ties resolve
        /// as in the methods above.
        /// </summary>
        private static IrOrganicSubstance GetDominatingIrOrganicSubstance(List<SoilProbe> probes)
        {
            var variants = new Dictionary<IrOrganicSubstance, int>();
            foreach (var irOrganicSubstance in EnumUtils.GetEnumValues<IrOrganicSubstance>())
            {
                variants[irOrganicSubstance] = probes.Where(p => p.Ir != null)
                    .Count(p => p.Ir.OrganicSubstance == irOrganicSubstance);
            }


            var result = variants.OrderByDescending(i => i.Value).First();

            return result.Key;
        }

        /// <summary>
        /// Returns the most frequent large-particle type among probes that have Gran data; ties
        /// resolve to the value enumerated first in the dictionary.
        /// </summary>
        private static LargeSoilParticlesTypes GetDominatingLargeSoilParticlesType(List<SoilProbe> probes)
        {
            var variants = new Dictionary<LargeSoilParticlesTypes, int>();
            foreach (var largeSoilParticlesType in EnumUtils.GetEnumValues<LargeSoilParticlesTypes>())
            {
                variants[largeSoilParticlesType] = probes.Where(p => p.Gran != null).Count(p => p.Gran.LargeSoilParticlesType == largeSoilParticlesType);
            }

            var result = variants.OrderByDescending(i => i.Value).First();

            return result.Key;
        }

        /// <summary>
        /// Compares sharp-angle and round particle counts among probes with Gran data only.
        /// </summary>
        private static bool GetDominatingParticlesType(List<SoilProbe> probes)
        {
            var countSharpAngle = probes.Count(p => p.Gran != null && p.Gran.IsSharpAngleParticles);
            var countRound = probes.Count(p => p.Gran != null && !p.Gran.IsSharpAngleParticles);

            // Ties go to sharp-angle, so no Gran data at all (0 >= 0) also gives true.
            return countSharpAngle >= countRound;
        }

        /// <summary>
        /// Same vote on IsSharpAngleNotRoundParticles; a tie or no Gran data gives true.
        /// </summary>
        private static bool IsSharpAngleNotRoundParticles(List<SoilProbe> probes)
        {
            var countSharpAngleNotRound = probes.Count(p => p.Gran != null && p.Gran.IsSharpAngleNotRoundParticles);
            var countNotSharpAngleNotRound = probes.Count(p => p.Gran != null && !p.Gran.IsSharpAngleNotRoundParticles);

            return countSharpAngleNotRound >= countNotSharpAngleNotRound;
        }

        /// <summary>
        /// Same vote on IsNotRoundParticles; a tie or no Gran data gives true.
        /// </summary>
        private static bool IsNotRoundParticles(List<SoilProbe> probes)
        {
            var countNotRoundParticles = probes.Count(p => p.Gran != null && p.Gran.IsNotRoundParticles);
            var countRoundParticles = probes.Count(p => p.Gran != null && !p.Gran.IsNotRoundParticles);

            return countNotRoundParticles >= countRoundParticles;
        }

        /// <summary>
        /// Adds the Mean of the ten GaLessTest2Mm results rather than averaging them; all ten keys
        /// must already be in _normatives, or the dictionary indexer throws.
        /// </summary>
        private double? GetAverageGaLess2Mm()
        {
            // Enumerable.Sum over double? skips nulls and gives 0 when all are null: means 10,
            // null and 5 with the rest null add up to 15.
            return new double?[]
            {
                _normatives[SoilProbeParams.GaLessTest2Mm1][NormParam.Mean],
                _normatives[SoilProbeParams.GaLessTest2Mm2][NormParam.Mean],
                _normatives[SoilProbeParams.GaLessTest2Mm3][NormParam.Mean],
                _normatives[SoilProbeParams.GaLessTest2Mm4][NormParam.Mean],
                _normatives[SoilProbeParams.GaLessTest2Mm5][NormParam.Mean],
                _normatives[SoilProbeParams.GaLessTest2Mm6][NormParam.Mean],
                _normatives[SoilProbeParams.GaLessTest2Mm7][NormParam.Mean],
                _normatives[SoilProbeParams.GaLessTest2Mm8][NormParam.Mean],
                _normatives[SoilProbeParams.GaLessTest2Mm9][NormParam.Mean],
                _normatives[SoilProbeParams.GaLessTest2Mm10][NormParam.Mean],
            }.Sum();
        }

        /// <summary>
        /// Adds the Mean of the eight GaMoreTest2Mm results in the same way: nulls are skipped, all
        /// null gives 0, and every key must exist.
        /// </summary>
        private double? GetAverageGaMore2Mm()
        {
            return new double?[]
            {
                _normatives[SoilProbeParams.GaMoreTest2Mm1][NormParam.Mean],
                _normatives[SoilProbeParams.GaMoreTest2Mm2][NormParam.Mean],
                _normatives[SoilProbeParams.GaMoreTest2Mm3][NormParam.Mean],
                _normatives[SoilProbeParams.GaMoreTest2Mm4][NormParam.Mean],
                _normatives[SoilProbeParams.GaMoreTest2Mm5][NormParam.Mean],
                _normatives[SoilProbeParams.GaMoreTest2Mm6][NormParam.Mean],
                _normatives[SoilProbeParams.GaMoreTest2Mm7][NormParam.Mean],
                _normatives[SoilProbeParams.GaMoreTest2Mm8][NormParam.Mean],
            }.Sum();
        }
    }
}
