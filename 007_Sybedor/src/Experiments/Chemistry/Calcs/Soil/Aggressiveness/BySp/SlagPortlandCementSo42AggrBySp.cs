/*
 * Grades sulfate content in mg/kg with three bounds per concrete grade, rising from 3000, 4000 and
 * 5000 for W4 to 10000, 12000 and 15000 for W16ToW20. Grades outside the five listed, W14More
 * among them, return "Не определено".
 */
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;

namespace Sybedor.Experiments.Chemistry.Calcs.Soil.Aggressiveness.BySp
{
    public sealed class SlagPortlandCementSo42AggrBySp : AggrBySp<ISoilAggrInputParams>, ICalcByConcreteGrade
    {
        public string CalcByConcreteGrade(ConcreteGrade grade)
        {
            var so42Mg = Inputs.GetSo42(ChemistryResult.Units.MgKg);
            switch (grade)
            {
                case ConcreteGrade.W4:
                    // Only the W4 case passes the trailing true argument to CalcResultByLimits;
                    // the other grades leave it out.
                    return CalcResultByLimits(so42Mg, 3000, 4000, 5000, true);
                case ConcreteGrade.W6:
                    return CalcResultByLimits(so42Mg, 4000, 5000, 8000);
                case ConcreteGrade.W8:
                    return CalcResultByLimits(so42Mg, 5000, 8000, 10000);
                case ConcreteGrade.W10ToW14:
                    return CalcResultByLimits(so42Mg, 8000, 10000, 12000);
                case ConcreteGrade.W16ToW20:
                    return CalcResultByLimits(so42Mg, 10000, 12000, 15000);
                default:
                    return "Не определено";
            }
        }
    }
}
