/*
 * Extra soil probe parameters numbered upward from ProbeT = 0, so each member's value equals its
 * position: Genesis is 1 and IsRocky is 3. Related members are grouped by prefix, such as Chem,
 * Compr, Swell and Ga. Adding or reordering members shifts every later value, which matters
 * anywhere these numbers are stored or compared.
 */
namespace Geolog.ViewModels.Probes
{
    public enum AdditionalSoilParams
    {
        ProbeT = 0,

        Genesis,

        FrozenSoilCrTexture,

        IsRocky,
        RockSoilType,

        IsDispersive,
        IsFrozen,
        IsPeated,

        FrozenSnipCalc,

        CalcDalniisByFormulaOrChart,

        GaW,
        GaLess01,
        GaAllFractions,

        PsByTable,
        ProbePs,

        MaxDensParams,
        ChemIsManual,
        ChemAggrByGost,

        ChemSalDegree,
        ChemFrozenSalDegree,

        ChemFrozenSalType,
        ChemSalType,

        ComprB,
        ComprMu,
        ComprMk,
        ComprW,
        ComprPsw,
        ComprWsw,
        ComprEsw,
        ComprSr1Sr2,
        ComprModulesAndTable,

        ConsolTable,

        FreeSwellWsw,
        FreeSwellEsw,
        LoadSwellPsw,

        SwellWDependParams,

        GaShell,
        GaLargeSoilParticlesType,

        RcCalced,
        RcwCalced,
        Kd,
        Wadm
    }
}
