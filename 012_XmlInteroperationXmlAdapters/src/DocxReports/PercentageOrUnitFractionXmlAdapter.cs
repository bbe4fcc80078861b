/*
 * Renders one value as both a percentage element and a unit-fraction element. Each is rounded
 * through the given soil probe parameter and passed through the exclusion marker with the stored
 * flag; reading XML back sets nothing because both setters are empty.
 */
using System.Runtime.Serialization;
using Common.Data;
using XmlInteroperation.XmlAdapters.Common;

namespace XmlInteroperation.XmlAdapters.DocxReports
{
    [DataContract(Name = "PercOrUnitFraction", Namespace = "")]
    internal sealed class PercentageOrUnitFractionXmlAdapter : DataObjectXmlAdapter<PercentageOrUnitFraction>
    {
        private readonly SoilProbeParams _soilProbeParam;
        private readonly bool _markIfExcludedParam;

        public PercentageOrUnitFractionXmlAdapter(PercentageOrUnitFraction dataObject,
                                                  SoilProbeParams soilProbeParam,
                                                  bool markIfExcludedParam = false)
        {
            DataObject = dataObject;
            _soilProbeParam = soilProbeParam;
            _markIfExcludedParam = markIfExcludedParam;
        }


        [DataMember(Name = "Perc", EmitDefaultValue = false, Order = 0)]
        public string Percentage
        {
            get
            {
                // The percentage is rounded to the parameter's precision minus two, e.g. a
                // precision of 3 rounds it with 1, while the unit fraction below is rounded by the
                // parameter itself.
                return DataObject.Percentage.Round(_soilProbeParam.GetParamPrecision() - 2)
                                .MarkIfExcluded(_markIfExcludedParam);
            }
            // Empty setter: DataContractSerializer rejects a property marked as a data member that
            // has no set accessor.
            set { }
        }


        [DataMember(Name = "UF", EmitDefaultValue = false, Order = 1)]
        public string UnitFraction
        {
            get
            {
                return DataObject.UnitFraction.Round(_soilProbeParam)
                                .MarkIfExcluded(_markIfExcludedParam);
            }
            set { }
        }
    }
}
