/*
 * Exposes the description strings of two genesis values, read anew on every access.
 */
using Common.EnumExtensions;

namespace Sybedor.Soils;

public static class GenesisConstants
{
    public static string MagmaticAndMetaphorSoil => Genesis.Types.MagmaticAndMetaphorSoil.GetDescription();
    public static string SedimentaryAndVulcanianSoil => Genesis.Types.SedimentaryAndVulcanianSoil.GetDescription();
}
