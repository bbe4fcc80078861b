/*
 * Turns a min Pd and an average Pd into the text of a liquefaction probability category. The
 * average Pd picks one of four bands, and the min Pd is checked against the range expected for
 * that band. A mismatch adds a trailing asterisk to the text.
 */
namespace Sybedor.DynZnd;

using global::Common.EnumExtensions;
using global::Common.Utils;

/// <summary>
/// Таблица вероятности разжижения грунтов
/// </summary>
public static class SandLiquefactionTable
{
    public static string GetSandLiquefactionTypeName(double? minPd, double averagePd)
    {
        LiquescenceSand? name;
        // A missing min Pd counts as 0 in the upper-bound checks. The lower-bound comparisons use
        // the nullable value and are false for null, so a null min Pd is flagged in every band
        // except the first.
        double lsMinPd = minPd ?? 0;
        bool ok;

        if (MathUtils.LessEqual(averagePd, 1.5))
        {
            ok = MathUtils.LessEqual(lsMinPd, 0.5);
            name = LiquescenceSand.HighProbability;
        }
        else if (MathUtils.RangeLeftOpenedRightClosed(averagePd, 1.5, 2.7))
        {
            // For example, an average of 2.0 with a min of 0.8 gives the medium text without a
            // mark. A min of 0.4 gives the same text with an asterisk.
            ok = minPd > 0.5 && MathUtils.LessEqual(lsMinPd, 1.1);
            name = LiquescenceSand.MediumProbability;
        }
        else if (MathUtils.RangeLeftOpenedRightClosed(averagePd, 2.7, 3.8))
        {
            ok = minPd > 1.1 && MathUtils.LessEqual(lsMinPd, 1.6);
            name = LiquescenceSand.LowProbability;
        }
        else if (averagePd > 3.8)
        {
            ok = minPd > 1.6;
            name = LiquescenceSand.VeryLowProbability;
        }
        else
        {
            ok = true;
            name = null;
        }

        // When no band matched, an empty string is returned rather than a category.
        if (!name.HasValue)
        {
            return string.Empty;
        }

        return EnumUtils.GetDescription(name.Value) + (!ok ? "*" : string.Empty);
    }

    private enum LiquescenceSand : byte
    {
        [EnumDescription("Большая вероятность разжижения (пески рыхлого сложения, сцепление практические отсутствует)")]
        HighProbability = 0,

        [EnumDescription("Разжижение возможно (пески рыхлые или средней плотности со слабо развитым сцеплением)")]
        MediumProbability = 1,

        [EnumDescription("Вероятность разжижения невелика (пески средней плотности с развитым сцеплением)")]
        LowProbability = 2,

        [EnumDescription("Разжижение песков практически невозможно (пески плотные и средней плотности с хорошо развитым сцеплением)")]
        VeryLowProbability = 3
    }
}
