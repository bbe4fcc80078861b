namespace Sybedor.Experiments.Chemistry.Calcs.Soil
{
    /// <summary>
    /// Интерфейс, содержащий вычисляемые результаты для грунтов
    /// </summary>
    public interface IChemSoilCalcsInputs : IChemBaseCalcsInputs
    {
        /// <summary>
        /// Combined calcium and magnesium calculation for soil.
        /// </summary>
        Ca2Mg2SoilCalc Ca2Mg2 { get; }

        ManualExpResult<ChemistryResult> K { get; }

        ManualExpResult<ChemistryResult> Na { get; }

        Hco3Co3SoilCalc Hco3Co3 { get; }

        So42SoilCalc So42 { get; }

        ClSoilCalc Cl { get; }

        /// <summary>
        /// Electrical resistance; may be entered manually or calculated.
        /// </summary>
        ManualExpResult<double?> ElResistance { get; }

        /// <summary>
        /// Current density; may be entered manually or calculated.
        /// </summary>
        ManualExpResult<double?> CurrDensity { get; }

        /// <summary>удАС</summary>
        double? DegreeSalinity { get; }

        /// <summary>Устанавливает тип засоления (DegreeSalinity высчитывается с разными формулами в зависимости от типа)</summary>
        Salinization.SalinizationDegree.SoilType GetSoilType();

        /// <summary>
        /// Считается ли грунт мерзлым
        /// </summary>
        bool IsFrozenSoil { get; }
    }

    /// <summary>
    /// Gives access to the shared soil inputs.
    /// </summary>
    public interface ISoilInputs
    {
        SoilInputs CommonParams { get; }
    }
}
