/*
 * Holds a free-text FrozenSoilCryoTextureDesc next to a two-value Properties flag, None or
 * Defined, and reports its table label through TableName.
 */
namespace Sybedor.Calculates.SoilClassification.Properties.FrozenSoils
{
    /// <summary>
    /// Мерзлый грунт по криотекстуре
    /// </summary>
    public sealed class FrozenSoilByCryoTexture : BaseSoilProperty<FrozenSoilByCryoTexture.Properties>
    {
        private const string Table = "Криотекстура";        
        public override string TableName { get { return Table; } }
        /// <summary>
        /// This method reads nothing from soilParams, so Type and the description stay as they were
        /// before the call.
        /// </summary>
        public override void Calculate(SoilParams soilParams)
        {
            
        }

        public string FrozenSoilCryoTextureDesc { get; set; }

        /// <summary>
        /// Разновидности глинистых грунтов по криотекстуре
        /// </summary>
        [System.Xml.Serialization.XmlType(TypeName="FrozenSoilPropsByCryoTexture")]
        [System.Runtime.Serialization.DataContract(Name="FrozenSoilPropsByCryoTexture", Namespace="")]
        public enum Properties: byte
        { 
            /// <summary>
            /// The EnumMember values keep the data-contract names the same as the member names,
            /// None and Defined.
            /// </summary>
            [global::Common.EnumExtensions.EnumDescriptionPair()]
            [System.Runtime.Serialization.EnumMember(Value="None")]None,           
            [global::Common.EnumExtensions.EnumDescriptionPair()]
            [System.Runtime.Serialization.EnumMember(Value="Defined")] Defined
        }
    }
}
