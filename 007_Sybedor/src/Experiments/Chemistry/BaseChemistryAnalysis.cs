/*
 * Shared chemistry definitions: per-ion weight constants, the results common to chemistry
 * experiments, and the values a water formula is built from. The common results are units, cation,
 * anion and ion sums, and the computed dry residue. The formula values include thresholds for
 * leaving an ion out or bracketing it. Every result is a nullable double, so any of them can be
 * absent.
 */
using Sybedor.Experiments.Chemistry.Calcs;
using Sybedor.Experiments.Chemistry.Calcs.Colorimeter;

namespace Sybedor.Experiments.Chemistry
{
    /// <summary>
    /// Single-charge ions carry their molar mass, and multi-charge ions carry molar mass divided by
    /// charge: Ca is 40.078/2 = 20.039 and Po43 is 94.97/3 ≈ 31.657. Fe2 and Fe3 are Fe's 55.847
    /// divided by 2 and by 3. Dividing a mg/dm3 value by such a weight gives mg-eq/dm3.
    /// </summary>
    public static class ChemistryParamsMolWeight
    {
        public const double Hco3 = 61.01684;
        public const double Co32 = 30.00445;
        public const double Cl = 35.4527;
        public const double So42 = 48.0318;
        public const double No3 = 62.00494;
        public const double No2 = 46.00554;
        public const double F = 18.998403;
        public const double Po43 = 31.657121;
        public const double Ca = 20.039;
        public const double Mg = 12.1525;
        public const double Fe = 55.847;
        public const double Nh4 = 18.0385;
        public const double Na = 22.989768;
        public const double K = 39.0983;
        public const double NaK = 22.99;
        public const double Fe2 = 27.9235;
        public const double Fe3 = 18.615667;
    }

    public interface IChemBaseExpProps
    {
        /// <summary>
        /// UsedUnits is the only settable member; the other results are read-only here.
        /// </summary>
        ChemistryResult.Units UsedUnits { get; set; }

        FeCalc Fe { get; }

        double? KatSum { get; }

        No3Calc No3 { get; }

        /// <summary>Сумма анионов</summary>
        double? AnSum { get; }

        double? IonSum { get; }

        /// <summary>Вычисляемый сух остаток. Если считается с введёнными результатами, то умножается на 1000, иначе - на 500</summary>
        double? DryResidueCalced { get; }
    }

    public interface IChemistryWaterFormula
    {
        double UseBracketsMinConcentration { get; }

        /// <summary>Минимальная концентрация. Если значение ниже, то не учитывать элемент в формуле</summary>
        double MinConcentration { get; }

        double? HCO3 { get; }

        double? CO3 { get; }

        double? Cl { get; }

        double? SO4 { get; }

        double? NO3 { get; }

        double? NO2 { get; }

        double? F { get; }

        double? PO4 { get; }

        double? Ca { get; }

        double? Mg { get; }

        double? Fe { get; }

        double? Nh4 { get; }

        double? Na { get; }

        double? K { get; }

        double? NaKSum { get; }

        double? M { get; }

        double? Co2 { get; }

        double? Ph { get; }

        double? O { get; }

        double? T { get; }

        /// <summary>Временная жёсткость</summary>
        double? HardnessTemporary { get; }

        /// <summary>Постоянная жёсткость</summary>
        double? HardnessPermanent { get; }
    }
}
