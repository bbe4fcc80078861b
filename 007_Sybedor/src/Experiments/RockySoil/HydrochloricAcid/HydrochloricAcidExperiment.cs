/*
 * Stores one enumerated AcidReaction choice in AcidData and exposes it through AcidReactionsType.
 * That property reads and writes Data directly, and the experiment does no numeric calculation.
 */
using Common.EnumExtensions;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Sybedor.Experiments.RockySoil.HydrochloricAcid
{
	public sealed class HydrochloricAcidExperiment : BaseExperiment<HydrochloricAcidExperiment.AcidData>
	{
		#region Properties
		public override string TypeName => "Реакция с соляной кислотой";

		public AcidReaction AcidReactionsType
		{
			get { return Data.AcidReactionType; }
			set { Data.AcidReactionType = value; }
		}
		#endregion

		#region Classes
		[XmlType("AcidData")]
		public sealed class AcidData : BaseExperimentData
		{
			[XmlElement(ElementName = "AcidReactionType")]
			public AcidReaction AcidReactionType { get; set; }
		}
		#endregion

		#region Enums
		/// <summary>
		/// Each member has three spellings. XmlEnum stores 0, 1 or 2 in XML, EnumMember names the
		/// member for data-contract serialization, and EnumDescription holds display text. Renaming
		/// a member therefore leaves saved XML readable, but changing the XmlEnum numbers does not.
		/// </summary>
		[DataContract(Name = "HydrochloricAcidReaction", Namespace = "")]
		public enum AcidReaction
		{
			[XmlEnum("0")]
			[EnumDescription("нет")]
			[EnumMember(Value = "NoReaction")]
			NoReaction = 0,

			[XmlEnum("1")]
			[EnumDescription("слабая")]
			[EnumMember(Value = "WeakReaction")]
			WeakReaction,

			[XmlEnum("2")]
			[EnumDescription("бурная")]
			[EnumMember(Value = "StormyReaction")]
			StormyReaction
		}
		#endregion
	}
}
