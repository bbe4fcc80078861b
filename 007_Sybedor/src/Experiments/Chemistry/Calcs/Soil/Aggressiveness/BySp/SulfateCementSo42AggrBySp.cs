/*
 * Grades sulfate content in mg/kg with three bounds per concrete grade, rising from 6000, 8000 and
 * 10000 for W4 to 15000, 20000 and 24000 for W16ToW20. Grades outside the five listed, W14More
 * among them, return "Не определено".
 */
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;

namespace Sybedor.Experiments.Chemistry.Calcs.Soil.Aggressiveness.BySp
{
    public sealed class SulfateCementSo42AggrBySp : AggrBySp<ISoilAggrInputParams>, ICalcByConcreteGrade
    {
        public string CalcByConcreteGrade(ConcreteGrade grade)
        {
            var so42Mg = Inputs.GetSo42(ChemistryResult.Units.MgKg);
            switch (grade)
            {
                case ConcreteGrade.W4:
                    // Only the W4 case passes the trailing true argument to CalcResultByLimits;
                    // the other grades leave it out.
                    return CalcResultByLimits(so42Mg, 6000, 8000, 10000, true);
                case ConcreteGrade.W6:
                    return CalcResultByLimits(so42Mg, 8000, 10000, 12000);
                case ConcreteGrade.W8:
                    return CalcResultByLimits(so42Mg, 10000, 12000, 15000);
                case ConcreteGrade.W10ToW14:
                    return CalcResultByLimits(so42Mg, 12000, 15000, 20000);
                case ConcreteGrade.W16ToW20:
                    return CalcResultByLimits(so42Mg, 15000, 20000, 24000);
                default:
                    return "Не определено";
            }
        }
    }
}
