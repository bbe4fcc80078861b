/*
 * Grades sand compaction from Id in three bands up to 1 and writes the grade to the inherited
 * Type. A null Id, or a value that no band accepts, leaves None.
 */
using System.Xml.Serialization;

using Sybedor.Soils;
using Common.Utils;

namespace Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils
{
	public sealed class SandById : BaseSoilProperty<SandById.Properties>
	{
		private const string Table = "Таблица В.6";

		public override string TableName
		{
			get { return Table; }
		}

		public override void Calculate(SoilParams soilParams)
		{
			Properties result = Properties.None;

			if (soilParams.Id != null) 
			{
				// Example: Id 0.5 fails the first band and fits 0.33–0.66, giving FairCompacted.
				// An Id above 1 stays None.
				if (soilParams.Id.Value.RangeLeftOpenedRightClosed(0, 0.33))
					result = Properties.PoorlyCompacted;
				
				else if (soilParams.Id.Value.RangeLeftOpenedRightClosed(0.33, 0.66))
					result = Properties.FairCompacted;
				
				else if (soilParams.Id.Value.RangeLeftOpenedRightClosed(0.66, 1))
					result = Properties.HighlyCompacted;
			}

			Type = result;
		}

		/// <summary>
		/// The unique XML type name separates this enum from its same-named siblings.
		/// </summary>
		[XmlType(TypeName = "SandPropertiesById")]
		public enum Properties : byte 
		{
			[global::Common.EnumExtensions.EnumDescriptionPair]
			None,

			// Слабо уплотненный
			[global::Common.EnumExtensions.EnumDescriptionPair("слабоуплотненный")]
			PoorlyCompacted,

			// Средне уплотненный
			[global::Common.EnumExtensions.EnumDescriptionPair("среднеуплотненный")]
			FairCompacted,

			// Сильно уплотненный
			[global::Common.EnumExtensions.EnumDescriptionPair("сильноуплотненный")]
			HighlyCompacted,
		}
	}
}
