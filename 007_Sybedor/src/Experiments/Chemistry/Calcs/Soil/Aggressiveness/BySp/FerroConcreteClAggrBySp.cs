/*
 * Grades chloride content in mg/kg according to concrete grade. W4 and W6 share the bounds 250,
 * 500 and 5000, W8 uses 500, 1000 and 7500, and W14More uses 1000, 7500 and 10000. Any other grade
 * returns the text "Не определено".
 */
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;

namespace Sybedor.Experiments.Chemistry.Calcs.Soil.Aggressiveness.BySp
{
    public sealed class FerroConcreteClAggrBySp : AggrBySp<ISoilAggrInputParams>, ICalcByConcreteGrade
    {
        public string CalcByConcreteGrade(ConcreteGrade grade)
        {
            var clMgKg = Inputs.GetCl(ChemistryResult.Units.MgKg);
            switch (grade)
            {
                case ConcreteGrade.W4:
                case ConcreteGrade.W6:
                    return CalcResultByLimits(clMgKg, 250, 500, 5000);
                case ConcreteGrade.W8:
                    return CalcResultByLimits(clMgKg, 500, 1000, 7500);
                case ConcreteGrade.W14More:
                    return CalcResultByLimits(clMgKg, 1000, 7500, 10000);
                default:
                    return "Не определено";
            }
        }
    }
}
