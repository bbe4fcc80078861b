/*
 * Grades the weathering of a large-fragment soil from its Kwrt coefficient, using band limits that
 * depend on the soil's genesis. Calculate reads Kwrt and GenesisType from SoilParams, chooses one
 * of two threshold sets, and writes the grade to the inherited Type. TableName reports the table
 * label that the grading belongs to. A missing Kwrt, any other genesis, or a value that no band
 * accepts (such as one above 1) leaves Type at None.
 */
using System.Xml.Serialization;

using Sybedor.Soils;
using Common.Utils;

namespace Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils
{
	public sealed class LargeSoilByKwrt : BaseSoilProperty<LargeSoilByKwrt.Properties>
	{
		private const string Table = "Таблица Б.11";

		public override string TableName
		{
			get { return Table; }
		}

		public override void Calculate(SoilParams soilParams)
		{
			// Starts at None, so every unmatched path still overwrites the previous Type,
			// including a null Kwrt.
			Properties result = Properties.None;

			if (soilParams.Kwrt != null) 
			{
				// Magmatic and metamorphic soils split at 0.5 and 0.75. For example, Kwrt 0.6 is
				// weakly weathered here but strongly weathered under the sedimentary genesis.
				if (soilParams.GenesisType == Genesis.Types.MagmaticAndMetaphorSoil)
				{
					// Невыветрелые
					if (soilParams.Kwrt.Value.RangeLeftOpenedRightClosed(0, 0.5))
						result = Properties.NotWeathered;

					// Слабовыветрелые
					else if (soilParams.Kwrt.Value.RangeLeftOpenedRightClosed(0.5, 0.75))
						result = Properties.WeaklyWeathered;

					// Сильно выветрелые
					else if (soilParams.Kwrt.Value.RangeLeftOpenedRightClosed(0.75, 1))
						result = Properties.StronglyWeathered;
				}
				else if (soilParams.GenesisType == Genesis.Types.SedimentaryAndVulcanianSoil)
				{
					// Невыветрелые
					if (soilParams.Kwrt.Value.RangeLeftOpenedRightClosed(0, 0.33))
						result = Properties.NotWeathered;

					// Слабовыветрелые
					else if (soilParams.Kwrt.Value.RangeLeftOpenedRightClosed(0.33, 0.67))
						result = Properties.WeaklyWeathered;

					// Сильно выветрелые
					else if (soilParams.Kwrt.Value.RangeLeftOpenedRightClosed(0.67, 1))
						result = Properties.StronglyWeathered;
				}
			}

			Type = result;
		}

		/// <summary>
		/// The XmlType name keeps this nested enum apart from the other enums named Properties in
		/// this namespace when they are serialized.
		/// </summary>
		[XmlType(TypeName = "LargeSoilPropertiesByKwrt")]
		public enum Properties : byte
		{
			/// <summary>
			/// None is the fallback grade and carries no description text.
			/// </summary>
			[global::Common.EnumExtensions.EnumDescriptionPair]
			None,

			// Невыветрелые
			[global::Common.EnumExtensions.EnumDescriptionPair("невыветрелые")]
			NotWeathered,

			// Слабовыветрелые
			[global::Common.EnumExtensions.EnumDescriptionPair("слабовыветрелые")]
			WeaklyWeathered,

			// Сильно выветрелые
			[global::Common.EnumExtensions.EnumDescriptionPair("сильновыветрелые")]
			StronglyWeathered,
		}
	}
}
