/*
 * Maps a soil classification to a hatch pattern name. Frozen soil gets a fixed name. Otherwise the
 * subtype's description is looked up in a lazily built table of six coarse dispersive soil types.
 * A description missing from the table is returned unchanged as the name.
 */
namespace Sybedor.Common;

using System.Collections.Generic;
using Calculates.SoilClassification;
using Calculates.SoilClassification.Types;
using DispersiveSoilTypes = Sybedor.Calculates.SoilClassification.Types.DispersiveSoil.Types;

public static class IgeHatchPatterns
{
    /// <summary>
    /// Built on first use by GetHatchNames and reused afterwards. Its keys are the descriptions
    /// that the classification helper produces for each type.
    /// </summary>
    private static Dictionary<string, string> _classificationToHatchNames;

    private static Dictionary<string, string> GetHatchNames()
    {
        return _classificationToHatchNames ??=
            new Dictionary<string, string>
            {
                { SoilClassificationHelper.GetDescription(DispersiveSoilTypes.Boulder, false), "валуны" },
                { SoilClassificationHelper.GetDescription(DispersiveSoilTypes.Pebble, false), "галечник" },
                { SoilClassificationHelper.GetDescription(DispersiveSoilTypes.Gravel, false), "гравий" },
                { SoilClassificationHelper.GetDescription(DispersiveSoilTypes.Blocky, false), "глыбы" },
                { SoilClassificationHelper.GetDescription(DispersiveSoilTypes.Detrital, false), "щебень" },
                { SoilClassificationHelper.GetDescription(DispersiveSoilTypes.Grussy, false), "дресва" }
            };
    }

    /// <summary>
    /// Возвращает название штриховки для заданной классификации ИГЭ
    /// </summary>
    public static string GetHatchPatternName(SoilClassificationObj soilClassificationObj)
    {
        if (soilClassificationObj is not { SubType: not null })
        {
            return null;
        }

        var soilClass = soilClassificationObj.GetType<SoilClass>();

        if (soilClass is null)
        {
            return null;
        }

        // This check comes before the subtype lookup, so frozen soil gets this name whatever its
        // subtype.
        if (soilClass.IsFrozen)
        {
            return "мерзлый";
        }

        var typeDescription = soilClassificationObj.SubType.Data.Description;
        if (typeDescription is null)
        {
            return null;
        }

        // A description that is not in the table serves as the pattern name itself, so a subtype
        // without an entry still yields a name.
        if (!GetHatchNames().TryGetValue(typeDescription, out var name))
        {
            name = typeDescription;
        }

        return name;
    }
}
