/*
 * Looks up normative E and phi values for sand from tables indexed by average Pd. One shared
 * instance holds the Pd grid and one row per soil group. E and Phi each pick a row by genetic
 * index, sand grade and Sr state, then interpolate that row at the given average Pd. Both methods
 * return null when the inputs select no row.
 */
namespace Sybedor.DynZnd;

using System;
using Calculates.SoilClassification;
using Calculates.SoilClassification.Properties.DispersiveSoils;
using global::Common.Utils;
using Soils;
using DispersiveSoilTypes = Sybedor.Calculates.SoilClassification.Types.DispersiveSoil.Types;

/// <summary>
/// Калькулятор по НТД для песков и связных грунтов
/// </summary>
public sealed class DynZndSandNormativeTablesCalcs
{
    /// <summary>
    /// Lazy creates a single shared instance on first access, and the private constructor prevents
    /// any other instance.
    /// </summary>
    private static readonly Lazy<DynZndSandNormativeTablesCalcs> LazyInstance = new(() => new DynZndSandNormativeTablesCalcs());

    public static DynZndSandNormativeTablesCalcs Instance => LazyInstance.Value;

    /// <summary>
    /// This is the shared Pd axis for every row below: entry i of a row belongs to Pd = 2·(i+1).
    /// That is why each row holds ten entries.
    /// </summary>
    private readonly LinearInterpolation _pd = new(new[] { 2.0, 4.0, 6.0, 8.0, 10.0, 12.0, 14.0, 16.0, 18.0, 20.0 });

    #region E
    /// <summary>
    /// _e1 to _e3 are the sand rows by grade. _e4 serves alluvial or fluvioglacial deposits. For
    /// example, an average Pd of 5 lies between grid points 4 and 6, where _e1 holds 31 and 39.
    /// </summary>
    private readonly double[] _e1 = { 21, 31, 39, 45, 51, 55, 59, 62, 64, 66 };
    private readonly double[] _e2 = { 15, 23, 30, 34, 39, 42, 45, 48, 51, 53 };
    private readonly double[] _e3 = { 10, 18, 23, 27, 30, 33, 36, 38, 40, 42 };
    private readonly double[] _e4 = { 15, 24, 32, 41, 49, 57, 65, 73, 81, 89 };
    #endregion

    #region phi

    private readonly double[] _phi1 = { 31, 34, 36, 38, 39, 40, 41, 42, 43, 43 };
    private readonly double[] _phi2 = { 29, 32, 33, 35, 36, 37, 38, 39, 40, 41 };
    private readonly double[] _phi3 = { 27, 29, 31, 32, 33, 34, 35, 36, 37, 37 };

    #endregion

    private DynZndSandNormativeTablesCalcs()
    {
    }

    public double? E(SoilClassificationObj soilClassification, GeneticIndex geneticIndex, double averagePd)
    {
        if (soilClassification == null)
        {
            return null;
        }

        // Alluvial or fluvioglacial origin takes precedence, so _e4 applies even when the soil is
        // not sand or its grade is unknown.
        if (geneticIndex[GeneticIndex.Indexes.Alluvialnie] || geneticIndex[GeneticIndex.Indexes.Fluviogliacialnie])
        {
            return _pd.Calculate(averagePd, _e4);
        }

        if (!soilClassification.IsType(DispersiveSoilTypes.Sand))
        {
            return null;
        }

        var sandByGrade = soilClassification.GetProperty<SandByGrade>();
        if (sandByGrade == null)
        {
            return null;
        }

        // Large and medium sand share one row. Any grade not listed here gets no value.
        switch (sandByGrade.Type)
        {
            case SandByGrade.Properties.Large:
            case SandByGrade.Properties.MediumSize:
                return _pd.Calculate(averagePd, _e1);

            case SandByGrade.Properties.Fine:
                return _pd.Calculate(averagePd, _e2);

            // Silty sand gets a value only when the Sr property is missing or not water-saturated;
            // a water-saturated one returns null.
            case SandByGrade.Properties.Silty:
                var soilBySr = soilClassification.GetProperty<SoilBySr>();
                if (soilBySr == null || soilBySr.Type != SoilBySr.Properties.WaterSaturated)
                {
                    return _pd.Calculate(averagePd, _e3);
                }

                return null;

            default:
                return null;
        }
    }

    /// <summary>
    /// Follows the same sand and grade path as E, but alluvial or fluvioglacial deposits get no
    /// value at all because there is no phi row for them.
    /// </summary>
    public double? Phi(SoilClassificationObj soilClassification, GeneticIndex geneticIndex, double averagePd)
    {
        if (soilClassification == null || geneticIndex == null)
        {
            return null;
        }

        if (geneticIndex[GeneticIndex.Indexes.Alluvialnie] || geneticIndex[GeneticIndex.Indexes.Fluviogliacialnie])
        {
            return null;
        }

        if (!soilClassification.IsType(DispersiveSoilTypes.Sand))
        {
            return null;
        }

        var sandByGrade = soilClassification.GetProperty<SandByGrade>();
        if (sandByGrade == null)
        {
            return null;
        }

        switch (sandByGrade.Type)
        {
            case SandByGrade.Properties.Large:
            case SandByGrade.Properties.MediumSize:
                return _pd.Calculate(averagePd, _phi1);

            case SandByGrade.Properties.Fine:
                return _pd.Calculate(averagePd, _phi2);

            case SandByGrade.Properties.Silty:
                var soilBySr = soilClassification.GetProperty<SoilBySr>();
                // Water-saturated silty sand has no phi value. Missing Sr data is treated as not
                // saturated.
                if (soilBySr != null && soilBySr.Type == SoilBySr.Properties.WaterSaturated)
                {
                    return null;
                }

                return _pd.Calculate(averagePd, _phi3);

            default:
                return null;
        }
    }
}
