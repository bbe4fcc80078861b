/*
 * Registers the named report parameters for one element held in Ige. The base class's parameters
 * are added first. When Ige is null, nothing more is added. Otherwise the element's name and
 * classification, the project's description and name, and a long series of Format keys are
 * registered, each taken from GetParamFormat for one SoilProbeParams member.
 */
using Common.Data;
using Sybedor;


namespace Reports.Models.CalcedReports
{
    public sealed partial class CalcedIgeInfoCollector : BaseIgeCollector
    {
        protected override void InitParams()
        {
            // Calling the base first means its parameters are registered even when the early
            // return below is taken.
            base.InitParams();

            // ReferenceEquals bypasses any overloaded == on the element type, so this is a pure
            // null check.
            if (ReferenceEquals(Ige, null))
                return;

            AddParam("IgeName", Ige.Name);
            // A null classification is registered as an empty string, so this key never carries
            // null.
            AddParam("IgeClassification", Ige.ClassificationString ?? "");
            AddParam("ProjectDescription", ProjectDescription);
            AddParam("ProjectName", ProjectName);

            // Each string key is the name the value is registered under, so renaming a key changes
            // what anyone reading these parameters must look up; the pairing of key and
            // SoilProbeParams member is kept by hand.
            AddParam("FormatGa", GetParamFormat(SoilProbeParams.GranularCompositionFormat));
            AddParam("FormatW", GetParamFormat(SoilProbeParams.NaturalMoistureFormat));
            AddParam("FormatWl", GetParamFormat(SoilProbeParams.MollicLimitFormat));
            AddParam("FormatWp", GetParamFormat(SoilProbeParams.RolllingLimitFormat));
            AddParam("FormatIp", GetParamFormat(SoilProbeParams.PlasticityIndexFormat));
            AddParam("FormatIl", GetParamFormat(SoilProbeParams.IndexLiquidityFormat));
            AddParam("FormatIlLess2", GetParamFormat(SoilProbeParams.IndexLiquidityFormatLess2));
            AddParam("FormatP", GetParamFormat(SoilProbeParams.Density));
            AddParam("FormatPd", GetParamFormat(SoilProbeParams.DryDensityFormat));
            AddParam("FormatPs", GetParamFormat(SoilProbeParams.SolidDensityFormat));
            AddParam("FormatE", GetParamFormat(SoilProbeParams.VoidRatioFormat));
            AddParam("FormatN", GetParamFormat(SoilProbeParams.PorosityFormat));
            AddParam("FormatSr", GetParamFormat(SoilProbeParams.WaterSaturationDegreeFormat));
            AddParam("FormatIr", GetParamFormat(SoilProbeParams.FluidityIndexFormat));
            AddParam("FormatDdp", GetParamFormat(SoilProbeParams.DensityDevelopmentPileFormat));

            AddParam("FormatAd", GetParamFormat(SoilProbeParams.ModulusDeformationFormat));
            AddParam("FormatAw", GetParamFormat(SoilProbeParams.ModulusDeformationSaturatedFormat));

            // Minimum and maximum of the same quantity get separate keys, so each can carry its
            // own format.
            AddParam("FormatKfMin", GetParamFormat(SoilProbeParams.FiltrationCoefMinFormat));
            AddParam("FormatKfMax", GetParamFormat(SoilProbeParams.FiltrationCoefMaxFormat));

            AddParam("FormatPmin", GetParamFormat(SoilProbeParams.PressureMinFormat));
            AddParam("FormatPmax", GetParamFormat(SoilProbeParams.PressureMaxFormat));

            AddParam("FormatGaCu", GetParamFormat(SoilProbeParams.CurveCoef));
            AddParam("FormatWopt", GetParamFormat(SoilProbeParams.OptimalMoisture));
            AddParam("FormatPdMax", GetParamFormat(SoilProbeParams.MaxDryDensity));

            AddParam("FormatShiftC", GetParamFormat(SoilProbeParams.SampleSaturatedCohesionFormat));
            AddParam("FormatShiftFi", GetParamFormat(SoilProbeParams.SampleSaturatedShiftFormat));

            // This key is separate from FormatKfMin and FormatKfMax and takes its own
            // SoilProbeParams member.
            AddParam("FormatKf", GetParamFormat(SoilProbeParams.FiltrationCoefFormat));
            AddParam("FormatEk", GetParamFormat(SoilProbeParams.CompressionFormat));
            AddParam("FormatEkMk", GetParamFormat(SoilProbeParams.CompressionMkFormat));
            AddParam("FormatSigPr", GetParamFormat(SoilProbeParams.CompressionSigmaPFormat));

            AddParam("FormatKwrt", GetParamFormat(SoilProbeParams.KwrtFormat));
            AddParam("FormatKfr", GetParamFormat(SoilProbeParams.KfrFormat));
            AddParam("FormatHumus", GetParamFormat(SoilProbeParams.HumusFormat));

            // This is the last key added, so it comes after every other format key.
            AddParam("FormatEp1p2", GetParamFormat(SoilProbeParams.EphemerisP1P2Format));
        }
    }
}
