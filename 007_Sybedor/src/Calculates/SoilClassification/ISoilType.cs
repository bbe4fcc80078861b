/*
 * Contract for a soil type: it lists its regular and frozen BaseSoil entries and picks one subtype
 * from SoilParams.
 */
using System.Collections.Generic;

namespace Sybedor.Calculates.SoilClassification
{
    public interface ISoilType
    {
        IEnumerable<BaseSoil> GetProperties();

        IEnumerable<BaseSoil> GetFrozenProperties();

        BaseSoil CalculateSubtype(SoilParams soilParams);
    }
}
