/*
 * Supplies water aggressiveness inputs from the aggregated statistics of a water horizon, using
 * the mean of each probe parameter. Ion getters pass that mean, a per-ion constant, the stored
 * units from ChemistryWaterExperiment.CurrentUnits and the requested unit to
 * ChemistryResult.ConvertNonEqvPercValue. The pH, general hardness and CO2 means are returned as
 * stored. Humus, yearly temperature and the permeability flag come straight from the horizon.
 * Nothing is cached, so every call reads the horizon again.
 */
using Common.Data;
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;
using Sybedor.WaterHorizons;

namespace Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness {
    internal sealed class WaterAggrInputParamsFromNorms : IWaterAggrInputParams {
        private readonly WaterHorizon _waterHorizon;
        /// <summary>
        /// Reads the horizon's statistics on each access, so if they are replaced, the next getter
        /// call sees the new values.
        /// </summary>
        private WaterHorizonNorm Statistics { get { return _waterHorizon.Statistics; } }

        public WaterAggrInputParamsFromNorms(WaterHorizon waterHorizon) {
            _waterHorizon = waterHorizon;
        }

        public double? GetPh() {
            return Statistics[WaterProbeParams.Ph].StatisticValues.Mean;
        }

        public double? GetHumus() {
            return _waterHorizon.Statistics.HumusMeanValue;
        }

        public double? GetNo3(ChemistryResult.Units unit) {
            // The stored units are read from the static CurrentUnits at call time, so changing
            // them changes what the same mean converts to.
            return ChemistryResult.ConvertNonEqvPercValue(
                Statistics[WaterProbeParams.No3].StatisticValues.Mean, 62.00494, ChemistryWaterExperiment.CurrentUnits, unit, true);
        }

        public double? GetCl(ChemistryResult.Units unit) {
            return ChemistryResult.ConvertNonEqvPercValue(
                Statistics[WaterProbeParams.Cl].StatisticValues.Mean, 35.4527, ChemistryWaterExperiment.CurrentUnits, unit, true);
        }

        public double? GetSo42(ChemistryResult.Units unit) {
            return ChemistryResult.ConvertNonEqvPercValue(
                Statistics[WaterProbeParams.So4].StatisticValues.Mean, 48.0318, ChemistryWaterExperiment.CurrentUnits, unit, true);
        }

        public double? GetFe(ChemistryResult.Units unit) {
            return ChemistryResult.ConvertNonEqvPercValue(
               Statistics[WaterProbeParams.Fe].StatisticValues.Mean, 55.847, ChemistryWaterExperiment.CurrentUnits, unit, true);
        }

        /// <summary>
        /// General hardness is the mean of the OH parameter, returned without unit conversion.
        /// </summary>
        public double? GetGeneralHardness() {
            return Statistics[WaterProbeParams.OH].StatisticValues.Mean;
        }

        public double? GetCo2Aggr() {
            return Statistics[WaterProbeParams.Co2].StatisticValues.Mean;
        }

        public double? GetHco3(ChemistryResult.Units unit) {
            return ChemistryResult.ConvertNonEqvPercValue(
                Statistics[WaterProbeParams.Hco3].StatisticValues.Mean, 61.01684, ChemistryWaterExperiment.CurrentUnits, unit, true);
        }

        public double? GetMg(ChemistryResult.Units unit) {
            return ChemistryResult.ConvertNonEqvPercValue(
                Statistics[WaterProbeParams.Mg].StatisticValues.Mean, 12.1525, ChemistryWaterExperiment.CurrentUnits, unit, true);
        }

        public double? GetNh4(ChemistryResult.Units unit) {
            return ChemistryResult.ConvertNonEqvPercValue(
                Statistics[WaterProbeParams.Nh4].StatisticValues.Mean, 18.0385, ChemistryWaterExperiment.CurrentUnits, unit, true);
        }

        public double? GetNaKSum(ChemistryResult.Units unit) {
            // GetNaKSum reads the Ksum statistic.
            return ChemistryResult.ConvertNonEqvPercValue(
                Statistics[WaterProbeParams.Ksum].StatisticValues.Mean, 22.99, ChemistryWaterExperiment.CurrentUnits, unit, true);
        }

        public double? GetAnnualT() {
            return _waterHorizon.YearlyAverageTemperature;
        }

        /// <summary>
        /// This flag drives the KfCoeff and KfPhCoeff scaling in the calculators.
        /// </summary>
        public bool IsKfLess01() {
            return _waterHorizon.IsKfLess01;
        }
    }
}
