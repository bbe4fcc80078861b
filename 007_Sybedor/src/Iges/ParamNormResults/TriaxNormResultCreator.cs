/*
 * Builds normative results for triaxial compression parameters from soil probes, skipping probes
 * whose parameter is excluded or that have no experiment. Init must supply the experiment accessor
 * before any Create or Append call, since these all go through it. For the strength fit,
 * AppendSigmaCache gathers stress data for one or more sigma parameters into a shared cache.
 * Calculate turns that cache into (sigma3, sigma1) points and fits them twice, once for total and
 * once for pore-pressure-reduced stresses. ClearSignaCache empties the cache before the next set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Data;
using Common.Utils;
using Sybedor.ExcludableExpResults;
using Sybedor.Experiments.Mechanical.TriaxCompression;
using Sybedor.Experiments.Mechanical.TriaxCompression.Measures;
using Sybedor.Probes;

namespace Sybedor.Iges.ParamNormResults
{
    internal sealed class TriaxNormResultCreator
    {
        private readonly IEnumerable<SoilProbe> _probes;
        private readonly ExcludedProbeParamsCollection _excludedParamsColl;

        public TriaxNormResultCreator(IEnumerable<SoilProbe> probes, ExcludedProbeParamsCollection excludedParamsColl)
        {
            _probes = probes;
            _excludedParamsColl = excludedParamsColl;
        }

        /// <summary>
        /// Set by Init and null until then, so creating results before Init throws once a probe is
        /// checked.
        /// </summary>
        private Func<SoilProbe, TriaxCompressionExperiment> _getExperiment;

        public void Init(Func<SoilProbe, TriaxCompressionExperiment> getExperiment)
        {
            _getExperiment = getExperiment;
        }

        /// <summary>
        /// The sequence is lazy and calls getExperiment twice per kept probe, once to test for null
        /// and once to select.
        /// </summary>
        private IEnumerable<TriaxCompressionExperiment> GetFilteredExperiments(SoilProbeParams param,
            Func<SoilProbe, TriaxCompressionExperiment> getExperiment)
        {
            return _probes.Where(
                probe =>
                    (!_excludedParamsColl.GetParamState(probe.Guid, param)) && (getExperiment(probe) != null)).Select(
                        getExperiment);
        }

        public IParamNormResult CreateCNormResult(SoilProbeParams param)
        {
            // Each Create method differs only in the experiment property it reads; null values are
            // passed on to the statistics as they are.
            return new ParamNormResult(GetFilteredExperiments(param, _getExperiment).Select(item => item.C));
        }

        public IParamNormResult CreateCNormStrainResult(SoilProbeParams param)
        {
            return new ParamNormResult(GetFilteredExperiments(param, _getExperiment).Select(item => item.CStrain));
        }

        public IParamNormResult CreateFiNormResult(SoilProbeParams param)
        {
            return new ParamNormResult(GetFilteredExperiments(param, _getExperiment).Select(item => item.Fi));
        }

        public IParamNormResult CreateFiNormStrainResult(SoilProbeParams param)
        {
            return new ParamNormResult(GetFilteredExperiments(param, _getExperiment).Select(item => item.FiStrain));
        }

        public IParamNormResult CreateSigma1NormResult(SoilProbeParams sigma1Param)
        {
            // A probe with no measure for this sigma1 parameter yields null through the
            // null-conditional access instead of throwing.
            return new ParamNormResult(
                GetFilteredExperiments(sigma1Param, _getExperiment).Select(
                    item => item.GetMeasureBySigma1Param(sigma1Param)
                    ?.DestroyLoadFlagSigma1
                    ));
        }

        public IParamNormResult CreateCuNormResult(SoilProbeParams triaxCu)
        {
            return new ParamNormResult(
                GetFilteredExperiments(triaxCu, _getExperiment).Select(item => item.NotDrainShiftResistance));
        }

        public IParamNormResult CreateModuleNormResult(SoilProbeParams triaxModule)
        {
            return new ParamNormResult(
                GetFilteredExperiments(triaxModule, _getExperiment).Select(item => item.TriaxModule));
        }

        public IParamNormResult CreateVNormResult(SoilProbeParams triaxV)
        {
            return new ParamNormResult(GetFilteredExperiments(triaxV, _getExperiment).Select(item => item.TriaxV));
        }

        public IParamNormResult CreateGNormResult(SoilProbeParams triaxG)
        {
            return new ParamNormResult(GetFilteredExperiments(triaxG, _getExperiment).Select(item => item.TriaxG));
        }

        public IParamNormResult CreateKNormResult(SoilProbeParams triaxK)
        {
            return new ParamNormResult(GetFilteredExperiments(triaxK, _getExperiment).Select(item => item.TriaxK));
        }

        /// <summary>
        /// Reads only the cache, not the probes, so it must follow AppendSigmaCache; with an empty
        /// cache both fits get empty point lists.
        /// </summary>
        public void Calculate(
            out ShiftNormResult cResult,
            out ShiftNormResult cStrainResult,
            out ShiftNormResult fiResult,
            out ShiftNormResult fiStrainResult)
        {
            // Points pair sigma3 as X with sigma1 as Y; null cache entries and pairs with a
            // missing stress are dropped.
            List<Point2D> pointList = new List<Point2D>();
            foreach (SigmaData item in _pSigmaList)
            {
                if (item == null)
                    continue;

                var sigma1 = item.Sigma1;
                var sigma3 = item.Sigma3;
                if (sigma1.HasValue && sigma3.HasValue)
                    pointList.Add(
                        new Point2D
                        {
                            X = sigma3.Value,
                            Y = sigma1.Value
                        }
                    );
            }

            TriaxNormCalculator calculator = new TriaxNormCalculator();
            calculator.Calculate(out cResult, out fiResult, pointList);

            // The list is reused for the second fit, which uses stresses reduced by pore pressure
            // U. For Sigma1 = 300, Sigma3 = 100 and U = 20, the point is (80, 280).
            pointList.Clear();
            foreach (SigmaData item in _pSigmaList)
            {
                if (item == null)
                    continue;

                var sigma1 = item.Sigma1Strain;
                var sigma3 = item.Sigma3Strain;
                if (sigma1.HasValue && sigma3.HasValue)
                    pointList.Add(
                        new Point2D
                        {
                            X = sigma3.Value,
                            Y = sigma1.Value
                        }
                    );
            }

            calculator.Calculate(out cStrainResult, out fiStrainResult, pointList);
        }

        /// <summary>
        /// Accumulates across AppendSigmaCache calls until ClearSignaCache, so two appends without
        /// a clear fit the union of both sets.
        /// </summary>
        private readonly List<SigmaData> _pSigmaList = new List<SigmaData>();

        public void ClearSignaCache()
        {
            _pSigmaList.Clear();
        }

        /// <summary>
        /// A probe without a measure for sigmaParam adds a null entry, which Calculate skips.
        /// </summary>
        public void AppendSigmaCache(SoilProbeParams sigmaParam)
        {
            List<SigmaData> values =
                GetFilteredExperiments(sigmaParam, _getExperiment)
                    .Select(item =>
                    {
                        var measure = item.GetMeasureBySigma1Param(sigmaParam);
                        if (measure == null)
                            return null;

                        return new SigmaData
                        {
                            Sigma1 = measure.DestroyLoadFlagSigma1,
                            Sigma3 = measure.PressAllRound,
                            U = measure.DestroyLoadFlagU
                        };
                    }).ToList();

            _pSigmaList.AddRange(values);
        }

        /// <summary>
        /// Stress pair at failure plus pore pressure U; the Strain properties subtract U and give
        /// null when either operand is missing.
        /// </summary>
        private class SigmaData
        {
            public double? Sigma1 { get; set; }
            public double? Sigma3 { get; set; }
            public double? U { get; set; }

            public double? Sigma1Strain
            {
                get
                {
                    if (Sigma1.HasValue && U.HasValue)
                        return Sigma1.Value - U.Value;
                    return null;
                }
            }

            public double? Sigma3Strain
            {
                get
                {
                    if (Sigma3.HasValue && U.HasValue)
                        return Sigma3.Value - U.Value;
                    return null;
                }
            }
        }
    }
}
