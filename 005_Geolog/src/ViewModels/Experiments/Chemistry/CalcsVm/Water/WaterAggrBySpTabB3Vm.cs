/*
 * Groups six AggrBySpCalcVm instances, one each for the HCO3, pH, CO2, Mg, NH4 and NaK indicators
 * of aggressiveness to concrete. Each instance gets a lambda that calls getCalcHolder itself, so
 * it follows whichever holder is current rather than one captured at construction.
 */
using Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness;
using System;

namespace Geolog.ViewModels.Experiments.Chemistry.CalcsVm.Water
{
    /// <summary>
    /// ViewModel определения агрессивного воздействия по показателям HCO3-
    /// </summary>
    public sealed class WaterAggrBySpTabB3Vm
    {
        /// <summary>
        /// конструктор
        /// </summary>
        public WaterAggrBySpTabB3Vm(Func<IWaterAggrCalcHolder> getCalcHolder)
        {
            // The `?.` covers only the holder: a null holder makes the lambda return null, while a
            // null AggrBySp would throw.
            Hco3ToConcrete = new AggrBySpCalcVm(() => getCalcHolder()?.AggrBySp.Hco3ToConcrete);
            PhToConcrete = new AggrBySpCalcVm(() => getCalcHolder()?.AggrBySp.PhToConcrete);
            Co2ToConcrete = new AggrBySpCalcVm(() => getCalcHolder()?.AggrBySp.Co2ToConcrete);
            MgToConcrete = new AggrBySpCalcVm(() => getCalcHolder()?.AggrBySp.MgToConcrete);
            Nh4ToConcrete = new AggrBySpCalcVm(() => getCalcHolder()?.AggrBySp.Nh4ToConcrete);
            NaKToConcrete = new AggrBySpCalcVm(() => getCalcHolder()?.AggrBySp.NaKToConcrete);
        }

        public AggrBySpCalcVm Hco3ToConcrete { get; private set; }

        public AggrBySpCalcVm PhToConcrete { get; private set; }

        public AggrBySpCalcVm Co2ToConcrete { get; private set; }

        public AggrBySpCalcVm MgToConcrete { get; private set; }

        public AggrBySpCalcVm Nh4ToConcrete { get; private set; }

        public AggrBySpCalcVm NaKToConcrete { get; private set; }
    }
}
