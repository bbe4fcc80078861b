/*
 * Creates one shared instance of each of the four parameter catalogues when the class is first
 * used, in an order that has SoilParams ready before IgeParamsInfo reads it.
 */
namespace Options.UI.ParamsInfo
{
    public static class ParamsInfoHolder
    {
        static ParamsInfoHolder()
        {
            // Must stay ahead of IgeParams, whose constructor takes its soil column entries from
            // this property.
            SoilParams = new ProbeSoilParamsInfo();
            WaterParams = new ProbeWaterParamsInfo();
            IgeParams = new IgeParamsInfo();
            ClassificationParams = new ClassificationParamsInfo();
        }

        public static ProbeSoilParamsInfo SoilParams { get; private set; }

        public static ProbeWaterParamsInfo WaterParams { get; private set; }

        public static IgeParamsInfo IgeParams { get; private set; }

        public static ClassificationParamsInfo ClassificationParams { get; private set; }
    }
}
