/*
 * Adapts the water experiment inputs to IWaterAggrInputParams. Each ion getter reads one
 * sub-calculation's stored result and converts it to the unit the caller asks for. pH, humus,
 * hardness, CO2, annual temperature and the Kf flag are passed through unchanged. Only the wrapped
 * inputs are kept, so every read reflects whatever the sub-calculations last stored.
 */
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;

namespace Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness
{
    internal sealed class WaterAggrInputParamsFromChemExp : IWaterAggrInputParams
    {
        private readonly IChemWaterCalcsInputs _inputs;

        public WaterAggrInputParamsFromChemExp(IChemWaterCalcsInputs inputs)
        {
            _inputs = inputs;
        }

        public double? GetPh()
        {
            return _inputs.Ph.Value;
        }

        public double? GetHumus()
        {
            return _inputs.GetHumus();
        }

        /// <summary>
        /// None of these member chains is checked, so the sub-calculations and results they reach
        /// through must be set before a getter is called.
        /// </summary>
        public double? GetNo3(ChemistryResult.Units unit)
        {
            return _inputs.No3.Result.Value.GetResultInUnit(unit);
        }

        public double? GetCl(ChemistryResult.Units unit)
        {
            return _inputs.Cl.Result.Value.GetResultInUnit(unit);
        }

        public double? GetSo42(ChemistryResult.Units unit)
        {
            return _inputs.So42.Result.Value.GetResultInUnit(unit);
        }

        public double? GetFe(ChemistryResult.Units unit)
        {
            return _inputs.Fe.Result.Value.GetResultInUnit(unit);
        }

        public double? GetGeneralHardness()
        {
            return _inputs.Hardness.GeneralResult;
        }

        /// <summary>
        /// This result is a plain nullable number, so it gets no unit conversion.
        /// </summary>
        public double? GetCo2Aggr()
        {
            return _inputs.Co2Aggr.Result.Value;
        }

        public double? GetHco3(ChemistryResult.Units unit)
        {
            return _inputs.Hco3Co3.Hco3Result.Value.GetResultInUnit(unit);
        }

        public double? GetMg(ChemistryResult.Units unit)
        {
            return _inputs.Ca2Mg2.Mg2Result.Value.GetResultInUnit(unit);
        }

        public double? GetNh4(ChemistryResult.Units unit)
        {
            return _inputs.Nh4.Result.Value.GetResultInUnit(unit);
        }

        public double? GetNaKSum(ChemistryResult.Units unit)
        {
            return _inputs.NaKSum.Result.Value.GetResultInUnit(unit);
        }

        public double? GetAnnualT()
        {
            return _inputs.AverageAnnualT;
        }

        public bool IsKfLess01()
        {
            return _inputs.IsKfLess01;
        }
    }
}
