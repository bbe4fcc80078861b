/*
 * Grades frost heaving from the Efh value of SoilParams into four ascending bands and stores the
 * grade in the inherited Type. A null Efh, or a value outside the bands, leaves None.
 */
using System.Xml.Serialization;

using Sybedor.Soils;
using Common.Utils;

namespace Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils
{
	public sealed class SoilByEfn : BaseSoilProperty<SoilByEfn.Properties>
	{
		private const string Table = "Таблица Б.24";

		public override string TableName
		{
			get { return Table; }
		}

		public override void Calculate(SoilParams soilParams)
		{
			Properties result = Properties.None;

			// Example: Efh 0.05 is at least 0.035 and below 0.07, giving MiddleHeaving. Efh 1.2
			// matches nothing and stays None.
			if (soilParams.Efh != null) 
			{
				// Непучинистый
				if (soilParams.Efh.Value.RangeLeftClosedRightOpened(0, 0.01))
					result = Properties.NotHeaving;

				// Слабо пучинистый
				else if (soilParams.Efh.Value.RangeLeftClosedRightOpened(0.01, 0.035))
					result = Properties.SlightlyHeaving;

				// Средне пучинистый
				else if (soilParams.Efh.Value.RangeLeftClosedRightOpened(0.035, 0.07))
					result = Properties.MiddleHeaving;

				// Сильно пучинистый
				else if (soilParams.Efh.Value.RangeLeftClosedRightClosed(0.07, 1))
					result = Properties.StronglyHeaving;
			}

			Type = result;
		}

		/// <summary>
		/// A distinct XML type name is needed because every class here nests an enum named
		/// Properties.
		/// </summary>
		[XmlType(TypeName = "SoilPropertiesByEfn")]
		public enum Properties : byte 
		{
			[global::Common.EnumExtensions.EnumDescriptionPair]
			None,

			// Непучинистый
			[global::Common.EnumExtensions.EnumDescriptionPair("непучинистый", "непучинистая")]
			NotHeaving,

			// Слабо пучинистый
			[global::Common.EnumExtensions.EnumDescriptionPair("слабопучинистый", "слабопучинистая")]
			SlightlyHeaving,

			// Средне пучинистый
			[global::Common.EnumExtensions.EnumDescriptionPair("среднепучинистый", "среднепучинистая")]
			MiddleHeaving,

			// Сильно пучинистый
			[global::Common.EnumExtensions.EnumDescriptionPair("сильнопучинистый", "сильнопучинистая")]
			StronglyHeaving,
		}
	}
}
