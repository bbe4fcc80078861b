/*
 * Provides the shared base for the water aggressiveness calculators and a container that builds
 * one of each calculator around a single input source. Every calculator gets the same
 * IWaterAggrInputParams instance through the Inputs initializer, so all of them read the same
 * data. The container only creates the objects. Callers get results by calling CalcByConcreteGrade
 * or CalcAggrResult on its properties.
 */
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;
using Common.Utils;

namespace Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness.BySp {
    public abstract class WaterAggrBySp : AggrBySp<IWaterAggrInputParams> {
        /// <summary>
        /// Multiplies concentration limits when IsKfLess01 is set. For example, 1.3 raises the W4
        /// CO2 limit from 10 to 13, and the sulphate calculators apply it twice for W6.
        /// </summary>
        protected const double KfCoeff = 1.3;
        /// <summary>
        /// Multiplies pH limits under the same flag. PhAggrToConcrete halves its limits, so the W4
        /// limit of 6.5 becomes 3.25.
        /// </summary>
        protected const double KfPhCoeff = 0.5;
    }

    public sealed class WaterAggrBySpCalcs {
        public WaterAggrBySpCalcs(IWaterAggrInputParams inputs) {
            Hco3ToConcrete = new Hco3AggrToConcrete { Inputs = inputs };
            PhToConcrete = new PhAggrToConcrete { Inputs = inputs };
            Co2ToConcrete = new Co2AggrToConcrete { Inputs = inputs };
            MgToConcrete = new MgAggrToConcrete { Inputs = inputs };
            Nh4ToConcrete = new Nh4AggrToConcrete { Inputs = inputs };
            NaKToConcrete = new NaKAggrToConcrete { Inputs = inputs };
            PortlandCementSo42 = new PortlandCementSo42WaterAggrBySp { Inputs = inputs };
            SlagPortlandCementSo42 = new SlagPortlandCementSo42WaterAggrBySp { Inputs = inputs };
            SulfateCementSo42 = new SulfateCementSo42WaterAggrBySp { Inputs = inputs };
            PermWettingFerrConcrCl = new PermWettingFerroConcreteClWaterAggrBySp { Inputs = inputs };
            TempWettingFerrConcrCl = new TempWettingFerroConcreteClWaterAggrBySp { Inputs = inputs };
            AggrToMetalStructs = new WaterAggrToMetalStructs { Inputs = inputs };
            LiqAggrToMetalStructs = new LiquidAggrToMetalStructs { Inputs = inputs };
        }

        /// <summary>
        /// These properties are assigned only in the constructor and cannot be replaced from
        /// outside.
        /// </summary>
        public Hco3AggrToConcrete Hco3ToConcrete { get; private set; }
        public PhAggrToConcrete PhToConcrete { get; private set; }
        public Co2AggrToConcrete Co2ToConcrete { get; private set; }
        public MgAggrToConcrete MgToConcrete { get; private set; }
        public Nh4AggrToConcrete Nh4ToConcrete { get; private set; }
        public NaKAggrToConcrete NaKToConcrete { get; private set; }
        public PortlandCementSo42WaterAggrBySp PortlandCementSo42 { get; private set; }
        public SlagPortlandCementSo42WaterAggrBySp SlagPortlandCementSo42 { get; private set; }
        public SulfateCementSo42WaterAggrBySp SulfateCementSo42 { get; private set; }
        public PermWettingFerroConcreteClWaterAggrBySp PermWettingFerrConcrCl { get; private set; }
        public TempWettingFerroConcreteClWaterAggrBySp TempWettingFerrConcrCl { get; private set; }
        public WaterAggrToMetalStructs AggrToMetalStructs { get; private set; }
        public LiquidAggrToMetalStructs LiqAggrToMetalStructs { get; private set; }
    }
}
