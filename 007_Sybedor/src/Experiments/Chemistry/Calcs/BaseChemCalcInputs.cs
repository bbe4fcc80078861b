using System;
using Sybedor.Experiments.Chemistry.Calcs.Colorimeter;

namespace Sybedor.Experiments.Chemistry.Calcs
{
    /// <summary>
    /// Интерфейс, содержащий общие вычисляемые результаты для воды и грунтов
    /// </summary>
    public interface IChemBaseCalcsInputs : IManualInput
    {
        /// <summary>Водородный показатель (pH)</summary>
        ManualExpResult<double?> Ph { get; }

        /// <summary>
        /// Calculated sodium plus potassium sum.
        /// </summary>
        NaKBaseCalc NaKSum { get; }

        FeCalc Fe { get; }

        /// <summary>Получить сумму катионов в указанных единиц измерения</summary>
        double? CalcKatSumInUnit(ChemistryResult.Units unit);

        No3Calc No3 { get; }

        /// <summary>Получить сумму анионов в указанных единиц измерения</summary>
        double? CalcAnSumInUnit(ChemistryResult.Units unit);

        /// <summary>Gумус (на мг/дм3)</summary>
        double? GetHumus();
    }

    public interface IUpdateChemParams
    {
        /// <summary>
        /// Recalculates parameters for water or soil in the given unit; the ion sum is passed as a
        /// function so it is evaluated in the unit requested.
        /// </summary>
        void UpdateParams(bool isWaterExp, ChemistryResult.Units unit, Func<ChemistryResult.Units, double?> ionSum);
    }
}
