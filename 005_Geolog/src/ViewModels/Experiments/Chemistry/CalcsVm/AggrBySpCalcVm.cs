/*
 * Gives, for each water-tightness grade of concrete, the aggressiveness text of the calculation
 * the delegate returns; the delegate is called on every read, so each property reflects whatever
 * calculation it yields at that moment.
 */
using System;
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;

namespace Geolog.ViewModels.Experiments.Chemistry.CalcsVm
{
    /// <summary>
    /// The aggressiveness of the environment to concrete of each grade of water tightness.
    /// </summary>
    public sealed class AggrBySpCalcVm
    {
        private readonly Func<ICalcByConcreteGrade> _getCalc;

        public AggrBySpCalcVm(Func<ICalcByConcreteGrade> getCalc)
        {
            _getCalc = getCalc;
        }

        public string W4 => Calc(ConcreteGrade.W4);
        public string W6 => Calc(ConcreteGrade.W6);
        public string W8 => Calc(ConcreteGrade.W8);
        public string W10ToW12 => Calc(ConcreteGrade.W10ToW12);
        public string W10ToW14 => Calc(ConcreteGrade.W10ToW14);
        public string W16ToW20 => Calc(ConcreteGrade.W16ToW20);
        public string W14More => Calc(ConcreteGrade.W14More);

        private string Calc(ConcreteGrade grade)
        {
            // Null when the delegate yields no calculation.
            return _getCalc()?.CalcByConcreteGrade(grade);
        }
    }
}
