/*
 * Grades the subsidence of a loamy soil from its Esl value into four bands and stores the grade in
 * the inherited Type. It gives None when Esl is null or fits no band. The bands are tried in
 * ascending order, so where adjoining bands touch, the first match wins.
 */
using System.Xml.Serialization;

using Sybedor.Soils;
using Common.Utils;

namespace Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils
{
	public sealed class LoamySoilByEsl : BaseSoilProperty<LoamySoilByEsl.Properties>
	{
		private const string Table = "Таблица Б.18";

		public override string TableName
		{
			get { return Table; }
		}

		public override void Calculate(SoilParams soilParams)
		{
			Properties result = Properties.None;

			// Example: Esl 0.05 skips the first two bands and lands in the 0.03–0.07 band, giving
			// FairSubsiding. A value above 1 matches nothing and stays None.
			if (soilParams.Esl != null) 
			{
				// Непросадочный
				if (soilParams.Esl.Value.RangeLeftOpenedRightOpened(0, 0.01))
					result = Properties.NoSubsiding;

				// Слабо просадочный
				else if (soilParams.Esl.Value.RangeLeftClosedRightClosed(0.01, 0.03))
					result = Properties.SlightlySubsiding;

				// Средне просадочный
				else if (soilParams.Esl.Value.RangeLeftOpenedRightClosed(0.03, 0.07))
					result = Properties.FairSubsiding;

				// Сильно просадочный
				else if (soilParams.Esl.Value.RangeLeftOpenedRightClosed(0.07, 1))
					result = Properties.StrongSubsidence;
			}

			Type = result;
		}

		[XmlType(TypeName = "LoamySoilPropertiesByEsl")]
		public enum Properties : byte 
		{
			/// <summary>
			/// Each description pairs a masculine and a feminine word form.
			/// </summary>
			[global::Common.EnumExtensions.EnumDescriptionPair]
			None,

			// Непросадочный
			[global::Common.EnumExtensions.EnumDescriptionPair("непросадочный", "непросадочная")]
			NoSubsiding,

			// Слабо просадочный
			[global::Common.EnumExtensions.EnumDescriptionPair("слабопросадочный", "слабопросадочная")]
			SlightlySubsiding,

			// Средне просадочный
			[global::Common.EnumExtensions.EnumDescriptionPair("среднепросадочный", "среднепросадочная")]
			FairSubsiding,

			// Сильно просадочный
			[global::Common.EnumExtensions.EnumDescriptionPair("сильнопросадочный", "сильнопросадочная")]
			StrongSubsidence,
		}
	}
}
