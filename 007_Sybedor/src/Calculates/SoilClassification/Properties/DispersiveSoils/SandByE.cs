/*
 * Grades sand density from E, with the density limits chosen by the sand's grain-size grade.
 * Calculate first calls SandByGrade.CalculateProperty on the same SoilParams and maps the grade to
 * a pair of limits. It then passes those limits to the private CalculateProperty, whose result
 * goes to the inherited Type. Without a grade the result is None, so grain-size data is needed as
 * well as E.
 */
using System.Xml.Serialization;

using Sybedor.Soils;
using Common.Utils;

namespace Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils
{
	public sealed class SandByE : BaseSoilProperty<SandByE.Properties>
	{
		private const string Table = "Таблица Б.10";

		public override string TableName
		{
			get { return Table; }
		}

		public override void Calculate(SoilParams soilParams)
		{
			// The grade is computed here rather than read from a SandByGrade instance, so no other
			// property has to run first.
			var sandByGradeProperty = SandByGrade.CalculateProperty(soilParams);
			switch (sandByGradeProperty)
			{
				// Гравелистые
				// Крупные
				// Средней крупности
				case SandByGrade.Properties.Gravelly:
				case SandByGrade.Properties.Large:
				case SandByGrade.Properties.MediumSize:
					Type = CalculateProperty(soilParams, 0.55, 0.7);
					break;
				// Мелкие
				case SandByGrade.Properties.Fine:
					// Example: E 0.72 for fine sand exceeds 0.6 but not 0.75, giving
					// MediumDensity. The same E for gravelly sand is above 0.7 and becomes Loose.
					Type = CalculateProperty(soilParams, 0.6, 0.75);
					break;
				// Пылеватые
				case SandByGrade.Properties.Silty:
					Type = CalculateProperty(soilParams, 0.6, 0.8);
					break;
				// A None grade, or any grade not listed, yields None without looking at E.
				default:
					Type = Properties.None;
					break;
			}
		}

		/// <summary>
		/// lhs and rhs are the upper limits of the dense and medium bands, and they must ascend.
		/// </summary>
		private static Properties CalculateProperty(SoilParams soilParams, double lhs, double rhs)
		{
			Properties result = Properties.None;

			// The Loose test has no upper cap, unlike the other two bands.
			if (soilParams.E != null)
			{
				// Плотный
				if (soilParams.E.Value.RangeLeftOpenedRightClosed(0, lhs))
					result = Properties.Tight;

				// Средней плотности
				else if (soilParams.E.Value.RangeLeftOpenedRightClosed(lhs, rhs))
					result = Properties.MediumDensity;

				// Рыхлый
				else if (soilParams.E > rhs)
					result = Properties.Loose;
			}

			return result;
		}

		[XmlType(TypeName = "SandPropertiesByE")]
		public enum Properties : byte
		{
			[global::Common.EnumExtensions.EnumDescriptionPair]
			None,

			// Плотный
			[global::Common.EnumExtensions.EnumDescriptionPair("плотный")]
			Tight,

			// Средней плотности
			[global::Common.EnumExtensions.EnumDescriptionPair("средней плотности")]
			MediumDensity,

			// Рыхлый
			[global::Common.EnumExtensions.EnumDescriptionPair("рыхлый")]
			Loose,
		}
	}
}
