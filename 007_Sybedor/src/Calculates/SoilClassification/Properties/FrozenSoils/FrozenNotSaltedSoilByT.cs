/*
 * Grades a frozen, non-salted sample by T as firmly, plastically or crumbly frozen. Calculate
 * picks the T threshold from the coarse fraction; failing that, it uses the sand grade from
 * SandByGrade.CalculateProperty. CalculateProperty then checks T, Wtot, SrFrozen and Tbf in a
 * fixed order and returns the first match, which is stored as Type.
 */
using Common.Utils;
using Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils;
using Sybedor.Calculates.SoilClassification.Types;

namespace Sybedor.Calculates.SoilClassification.Properties.FrozenSoils
{
    /// <summary>
    /// Разновидности мерзлых пылевато-глинистых грунтов, а также крупнообломочных и песчаных грунтов с заполнителем (не засоленных) по температуре
    /// </summary>
    public sealed class FrozenNotSaltedSoilByT : BaseSoilProperty<FrozenNotSaltedSoilByT.Properties>
    {
        
        private const string Table = "Таблица В.12";        
        public override string TableName { get { return Table; } }
        public override void Calculate(SoilParams soilParams)
        {
            Properties result = Properties.None;
            // A DiameterMore2 above 50 and up to 100 selects the threshold 0.001 and skips the
            // sand grading entirely.
            if (soilParams.DiameterMore2 != null && soilParams.DiameterMore2.Value.RangeLeftOpenedRightClosed(50, 100))
            {
                result = CalculateProperty(soilParams, 0.001);
            }
            else
            {
                // Gravelly, large and medium sands use -0.1, and fine and silty sands use -0.3.
                // Any other grade leaves the result at None without calling CalculateProperty.
                switch (SandByGrade.CalculateProperty(soilParams))
                {
                    case SandByGrade.Properties.Gravelly:
                    case SandByGrade.Properties.Large:
                    case SandByGrade.Properties.MediumSize:
                        result = CalculateProperty(soilParams, -0.1);
                        break;
                    case SandByGrade.Properties.Fine:
                    case SandByGrade.Properties.Silty:
                        result = CalculateProperty(soilParams, -0.3);
                        break;
                }
            }
            Type = result;
        }

        /// <summary>
        /// th is the highest T that is still graded FirmlyFrozen. For example, with th at -0.1,
        /// take T -0.05, Tbf 0, SrFrozen 0.5 and no Wtot: both crumbly checks fail, T is not at or
        /// below th, and Tbf &gt; th, -0.1 &lt; T &lt; 0 and SrFrozen &lt; 0.8 all hold, giving
        /// PlasticallyFrozen.
        /// </summary>
        private static Properties CalculateProperty(SoilParams soilParams, double th)
        {
            Properties result =  Properties.None;
            // No grade is set without T, or when IsFrozenSoilSalted reports the sample as salted.
            if (soilParams.T != null && !soilParams.IsFrozenSoilSalted())
            {
                bool IsNegativeTemperature = soilParams.T < 0;
                // Both crumbly checks need a negative T and run first, so they override the
                // threshold test: T -5 with Wtot 0.02 gives CrumblyFrozen even though T is below
                // th.
                if (soilParams.Wtot != null && soilParams.Wtot.Value.RangeLeftClosedRightClosed(0, 0.03) && IsNegativeTemperature)
                    result = Properties.CrumblyFrozen;
                 else if (IsNegativeTemperature && soilParams.SrFrozen != null && soilParams.SrFrozen.Value < 0.15)
                    result = Properties.CrumblyFrozen;
                else if (soilParams.T.Value.LessOrEqual(th))
                    result = Properties.FirmlyFrozen;
                else if (soilParams.Tbf != null && soilParams.Tbf.Value > th && soilParams.T.Value.RangeLeftOpenedRightOpened(th, soilParams.Tbf.Value)
                    && soilParams.SrFrozen != null && soilParams.SrFrozen.Value < 0.8)
                    result = Properties.PlasticallyFrozen;
            }            

            return result;
        }
        
        /// <summary>
        /// Разновидности мерзлых пылевато-глинистых грунтов, а также крупнообломочных и песчаных грунтов с заполнителем (не засоленных)
        /// </summary>
        [System.Xml.Serialization.XmlType(TypeName="FrozenNotSaltedSoilPropertiesByT")]
        public enum Properties: byte
        { 
            [global::Common.EnumExtensions.EnumDescriptionPair()]None,           
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="твердомерзлый")]  FirmlyFrozen,           
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="пластичномерзлый")]  PlasticallyFrozen,           
            [global::Common.EnumExtensions.EnumDescriptionPair(ItemName="сыпучемерзлый")]  CrumblyFrozen
        }
    }
}
