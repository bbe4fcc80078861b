/*
 * Derives a residue value from the owner's ion sums: anion sum plus cation sum minus half the Hco3
 * result, in MgLitr for water and Perc otherwise.
 */
namespace Sybedor.Experiments.Chemistry.Calcs
{
    using global::System;

    using global::Common.Utils;

    public sealed class DryResidueRuntimeCalc
    {
        private readonly IChemBaseCalcsInputs _inputs;
        private readonly bool _isWaterCalc;
        private readonly Func<Hco3Co3BaseCalc> _hco3Co3;

        public DryResidueRuntimeCalc(bool isWaterCalc, IChemBaseCalcsInputs inputs, Func<Hco3Co3BaseCalc> hco3Co3)
        {
            _inputs = inputs;
            _isWaterCalc = isWaterCalc;
            _hco3Co3 = hco3Co3;
        }

        public double? GetResult()
        {
            ChemistryResult.Units unit = _isWaterCalc ? ChemistryResult.Units.MgLitr : ChemistryResult.Units.Perc;

            // A missing calc or result counts as 0. Example: anions 300, cations 150 and Hco3 200
            // give 300 + 150 − 100 = 350. A total of zero returns null instead.
            var hco3Result = _hco3Co3() != null ? _hco3Co3().Hco3Result.Value.GetResultInUnit(unit) ?? 0 : 0;

            double result = (_inputs.CalcAnSumInUnit(unit) ?? 0) + (_inputs.CalcKatSumInUnit(unit) ?? 0) - 0.5 * hco3Result;

            return MathUtils.IsZero(result) ? (double?)null : result;
        }
    }

}
