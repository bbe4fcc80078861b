/*
 * Derives hardness in mg-eqv/l from the Ca2Mg2 and Hco3Co3 results each time a property is read,
 * storing nothing itself. General hardness is the Ca2 plus Mg2 sum. Temporary hardness is HCO3
 * plus CO3, capped by general. Permanent hardness is what remains.
 */
using System;
using Common.Utils;

namespace Sybedor.Experiments.Chemistry.Calcs.Water
{
    public sealed class HardnessWaterCalc
    {
        private readonly IChemWaterCalcsInputs _inputs;

        private const ChemistryResult.Units UsedUnits = ChemistryResult.Units.MgEqvLitr;

        public HardnessWaterCalc(IChemWaterCalcsInputs inputs)
        {
            _inputs = inputs;
        }

        public double? GeneralResult
        {
            get
            {
                if (_inputs.Ca2Mg2 == null) return null;
                var sum = (_inputs.Ca2Mg2.Ca2Result.Value.GetResultInUnit(UsedUnits) ?? 0.0) +
                          (_inputs.Ca2Mg2.Mg2Result.Value.GetResultInUnit(UsedUnits) ?? 0.0);
                // A zero sum, including when both ions are missing, is reported as null rather
                // than 0.
                return MathUtils.IsZero(sum) ? (double?)null : sum;
            }
        }

        public double? TemporaryResult
        {
            get
            {
                if (_inputs.Hco3Co3 == null) return null;
                var sum = 0.0;
                var value = _inputs.Hco3Co3.Hco3Result.Value.GetResultInUnit(UsedUnits);
                if (value != null) sum = value.Value;
                value =_inputs.Hco3Co3.Co3Result.Value.GetResultInUnit(UsedUnits);
                if (value != null) sum += value.Value;
                var hardness = GeneralResult;
                // Example: HCO3 3 and CO3 1 with general 3.5 give temporary 3.5, not 4.
                if (hardness != null) sum = Math.Min(sum, hardness.Value);
                return MathUtils.IsZero(sum) ? (double?)null : sum;
            }
        }

        public double? PermanentResult
        {
            get
            {
                var h = GeneralResult;
                var th = TemporaryResult;
                // Null only when both are null; e.g. general 5 and temporary 3.5 give 1.5, and a
                // missing general with temporary 2 gives 0.
                return h == null && th == null ? (double?)null : Math.Max(0.0, (h ?? 0.0) - (th ?? 0.0));
            }
        }
    }
}
