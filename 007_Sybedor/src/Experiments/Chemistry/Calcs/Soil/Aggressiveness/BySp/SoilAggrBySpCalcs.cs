/*
 * Creates the four SP calculators once, all sharing one inputs object, and exposes them so callers
 * can run each for a chosen concrete grade. Each calculator is held in a property whose private
 * setter is assigned only in the constructor.
 */
namespace Sybedor.Experiments.Chemistry.Calcs.Soil.Aggressiveness.BySp
{
    public sealed class SoilAggrBySpCalcs
    {
        public SoilAggrBySpCalcs(ISoilAggrInputParams inputs)
        {
            PortlandCementSo42 = new PortlandCementSo42AggrBySp()
            {
                Inputs = inputs
            };
            SlagPortlandCementSo42 = new SlagPortlandCementSo42AggrBySp()
            {
                Inputs = inputs
            };
            SulfateCementSo42 = new SulfateCementSo42AggrBySp()
            {
                Inputs = inputs
            };
            FerroConcreteCl = new FerroConcreteClAggrBySp()
            {
                Inputs = inputs
            };
        }

        /// <summary>
        /// Callers call CalcByConcreteGrade on these properties; no grade or result is stored in
        /// this class.
        /// </summary>
        public PortlandCementSo42AggrBySp PortlandCementSo42 { get; private set; }

        public SlagPortlandCementSo42AggrBySp SlagPortlandCementSo42 { get; private set; }

        public SulfateCementSo42AggrBySp SulfateCementSo42 { get; private set; }

        public FerroConcreteClAggrBySp FerroConcreteCl { get; private set; }
    }
}
