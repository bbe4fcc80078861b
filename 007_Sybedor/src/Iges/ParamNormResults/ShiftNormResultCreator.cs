/*
 * Builds norm results from shift experiments on a fixed set of soil probes. For a given parameter
 * it keeps the probes that are not excluded for that parameter and that have an experiment, maps
 * each experiment to a tau, c, fi or tan fi value for the configured shift type, and wraps the
 * values in a ParamNormResult. Init supplies the experiment selector and shift type, and it must
 * run before any other method, because the filter calls the stored selector.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Data;
using Sybedor.Experiments.Mechanical.Shift;
using Sybedor.ExcludableExpResults;
using Sybedor.Probes;

namespace Sybedor.Iges.ParamNormResults
{
    internal sealed class ShiftNormResultCreator
    {
        private readonly IEnumerable<SoilProbe> _probes;
        private readonly ExcludedProbeParamsCollection _excludedParamsColl;
        private Func<SoilProbe, ShiftExperiment> _getExperiment;
        private ShiftType _shiftType;

        /// <summary>
        /// getExperiment runs twice for each kept probe, once in the null check and once in Select;
        /// a probe for which GetParamState returns true is dropped.
        /// </summary>
        private IEnumerable<ShiftExperiment> GetFilteredExperiments(SoilProbeParams param, Func<SoilProbe, ShiftExperiment> getExperiment)
        {
            return _probes.Where(probe => !_excludedParamsColl.GetParamState(probe.Guid, param) && getExperiment(probe) != null)
                    .Select(getExperiment);
        }

        public ShiftNormResultCreator(IEnumerable<SoilProbe> probes, ExcludedProbeParamsCollection excludedParamsColl)
        {
            _probes = probes;
            _excludedParamsColl = excludedParamsColl;
        }

        public void Init(Func<SoilProbe, ShiftExperiment> getExperiment, ShiftType shiftType)
        {
            _getExperiment = getExperiment;
            _shiftType = shiftType;
        }

        public IParamNormResult CreateTauNormResult(ConstantPressForT press, SoilProbeParams param)
        {
            var tau = from item in GetFilteredExperiments(param, _getExperiment)
                      select item.GetTValue(press, _shiftType);

            return new ParamNormResult(tau, false);
        }

        /// <summary>
        /// Returns the deferred query itself, and the select reads _shiftType only when enumerated,
        /// so a later Init call changes the values produced.
        /// </summary>
        public IEnumerable<double?> GetTValue(ConstantPressForT press, SoilProbeParams param)
        {
            var tau = from item in GetFilteredExperiments(param, _getExperiment)
                      select item.GetTValue(press, _shiftType);
            return tau;
        }

        public IParamNormResult CreateCNormResult(SoilProbeParams param)
        {
            var result = from item in GetFilteredExperiments(param, _getExperiment)
                         select item.GetCValue(_shiftType);
            return new ParamNormResult(result, false);
        }

        public IParamNormResult CreateFiNormResult(SoilProbeParams param)
        {
            var result = from item in GetFilteredExperiments(param, _getExperiment)
                         select item.GetFiValue(_shiftType);
            return new ParamNormResult(result, false);
        }

        public IParamNormResult CreateTanFiNormResult(SoilProbeParams param)
        {
            var result = from item in GetFilteredExperiments(param, _getExperiment)
                         select item.GetTanFiValue(_shiftType);
            return new ParamNormResult(result, false);
        }
    }
}
