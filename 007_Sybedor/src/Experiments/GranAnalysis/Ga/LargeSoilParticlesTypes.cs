/*
 * Rounded or unrounded large particles. XmlSerializer writes 0 or 1, while data-contract
 * serialization writes Round or NotRound under the contract name SoilParamsParticlesType.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Common.EnumExtensions;

namespace Sybedor.Experiments.GranAnalysis.Ga
{
    /// <summary>
    /// Типы крупных частиц
    /// </summary>
    [DataContract(Name = "SoilParamsParticlesType")]
    public enum LargeSoilParticlesTypes : byte
    {
        [XmlEnum("0")]
        [EnumMember(Value = "Round")]
        [EnumDescription("окатанные")]
        Round = 0,

        [XmlEnum("1")]
        [EnumMember(Value = "NotRound")]
        [EnumDescription("неокатанные")]
        NotRound = 1
    }
}
