/*
 * Supplies the values that the soil aggressiveness calculators read, through two
 * ISoilAggrInputParams adapters. SoilAggrInputParamsFromChemExp reads measured results from an
 * IChemSoilCalcsInputs and converts ion results into the unit the caller asks for with
 * GetResultInUnit. SoilAggrInputParamsFromNorms reads the Mean entry of an IgeNorm for each probe
 * parameter. It converts ion means from ChemistrySoilExperiment.CurrentUnits into the requested
 * unit with ConvertNonEqvPercValue and a per-ion constant. The calculators therefore run unchanged
 * on either measured or normative data.
 */
using Common.Data;
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;
using Sybedor.Iges;

namespace Sybedor.Experiments.Chemistry.Calcs.Soil.Aggressiveness
{
    internal sealed class SoilAggrInputParamsFromChemExp : ISoilAggrInputParams
    {
        /// <summary>
        /// The wrapped inputs are read on every call; this adapter caches nothing.
        /// </summary>
        private readonly IChemSoilCalcsInputs _inputs;

        public SoilAggrInputParamsFromChemExp(IChemSoilCalcsInputs inputs)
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
        /// Each ion getter goes through Result.Value and leaves the unit conversion to
        /// GetResultInUnit. The caller picks the unit: the GOST checks ask for Perc and the SP
        /// checks ask for MgKg.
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

        public double? GetElResistance()
        {
            return _inputs.ElResistance.Value;
        }

        public double? GetCurrDensity()
        {
            return _inputs.CurrDensity.Value;
        }
    }

    /// <summary>
    /// Aggressiveness inputs taken from the normative (mean) values. The delegate is called on
    /// every read, so current norms are always used.
    /// </summary>
    internal sealed class SoilAggrInputParamsFromNorms : ISoilAggrInputParams
    {
        private readonly System.Func<IgeNorm> _getNormatives;

        public SoilAggrInputParamsFromNorms(System.Func<IgeNorm> getNormatives)
        {
            _getNormatives = getNormatives;
        }

        private IgeNorm Normatives
        {
            get { return _getNormatives(); }
        }

        public double? GetPh()
        {
            return Normatives[SoilProbeParams.Ph][NormParam.Mean];
        }

        public double? GetHumus()
        {
            // Humus is taken from the mean of the Wg probe parameter.
            return Normatives[SoilProbeParams.Wg][NormParam.Mean];
        }

        public double? GetNo3(ChemistryResult.Units unit)
        {
            // The stored mean is in ChemistrySoilExperiment.CurrentUnits, and
            // ConvertNonEqvPercValue turns it into the requested unit using the ion's constant
            // with the last flag false. The Cl, SO4 and Fe getters below repeat this pattern, each
            // with its own constant.
            return ChemistryResult.ConvertNonEqvPercValue(Normatives[SoilProbeParams.chem_ion_no3][NormParam.Mean], 62.00494,
                ChemistrySoilExperiment.CurrentUnits, unit, false);
        }

        public double? GetCl(ChemistryResult.Units unit)
        {
            return ChemistryResult.ConvertNonEqvPercValue(Normatives[SoilProbeParams.chem_ion_cl][NormParam.Mean], 35.4527,
                ChemistrySoilExperiment.CurrentUnits, unit, false);
        }

        public double? GetSo42(ChemistryResult.Units unit)
        {
            return ChemistryResult.ConvertNonEqvPercValue(Normatives[SoilProbeParams.chem_ion_so4][NormParam.Mean], 48.0318,
                ChemistrySoilExperiment.CurrentUnits, unit, false);
        }

        public double? GetFe(ChemistryResult.Units unit)
        {
            return ChemistryResult.ConvertNonEqvPercValue(Normatives[SoilProbeParams.chem_ion_fe][NormParam.Mean], 55.847,
                ChemistrySoilExperiment.CurrentUnits, unit, false);
        }

        public double? GetElResistance()
        {
            // Resistance and current density come straight from the R and PO means, with no unit
            // conversion.
            return Normatives[SoilProbeParams.R][NormParam.Mean];
        }

        public double? GetCurrDensity()
        {
            return Normatives[SoilProbeParams.PO][NormParam.Mean];
        }
    }
}
