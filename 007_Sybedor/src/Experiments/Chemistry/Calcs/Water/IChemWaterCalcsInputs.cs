/*
 * Water-specific results added to the base chemistry inputs. They include ion calculators for
 * Ca/Mg, Hco3/Co3, So42, Cl and Nh4, separate Fe2 and Fe3 results, hardness, oxidability and
 * Co2Aggr. They also include mean annual temperature and the IsKfLess01 flag.
 */
namespace Sybedor.Experiments.Chemistry.Calcs.Water
{
    /// <summary>
    /// Интерфейс, содержащий вычисляемые результаты для воды
    /// </summary>
    public interface IChemWaterCalcsInputs : IChemBaseCalcsInputs
    {
        Ca2Mg2WaterCalc Ca2Mg2 { get; }

        /// <summary>
        /// Fe2 and Fe3 sit beside the inherited Fe; ChemistryParamsMolWeight gives them Fe's weight
        /// divided by 2 and by 3.
        /// </summary>
        ManualExpResult<ChemistryResult> Fe2 { get; }

        ManualExpResult<ChemistryResult> Fe3 { get; }

        Colorimeter.Nh4Calc Nh4 { get; }

        ManualExpResult<ChemistryResult> K { get; }

        ManualExpResult<ChemistryResult> Na { get; }

        Hco3Co3WaterCalc Hco3Co3 { get; }

        So42WaterCalc So42 { get; }

        ClWaterCalc Cl { get; }

        Co2AggrWaterCalc Co2Aggr { get; }

        /// <summary>Жёсткость (в мг-экв/дм3 и градусах жесткости)</summary>
        HardnessWaterCalc Hardness { get; }
        
        /// <summary>Jok</summary>
        OxidabilityWaterCalc Oxidability { get; }

        /// <summary>Средняя среднегодовая t</summary>
        double? AverageAnnualT { get; }

        bool IsKfLess01 { get; }
    }
}
