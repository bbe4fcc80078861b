/*
 * Grades sand by grain size from the shares DiameterMore2, DiameterMore05, DiameterMore025 and
 * DiameterMore01, testing them from the coarsest to the finest. The static CalculateProperty holds
 * the logic, so SandByE can reuse it without an instance. Calculate simply stores that result in
 * the inherited Type.
 */
using System.Xml.Serialization;

using Sybedor.Soils;
using Common.Utils;

namespace Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils
{
	public sealed class SandByGrade : BaseSoilProperty<SandByGrade.Properties>
	{
		private const string Table = "Таблица Б.7";

		public override string TableName
		{
			get { return Table; }
		}

		public override void Calculate(SoilParams soilParams)
		{
			Type = CalculateProperty(soilParams);
		}

		/// <summary>
		/// The first satisfied condition wins, so a sample with DiameterMore2 at 30 is Gravelly
		/// whatever its finer shares are. A null share skips its test and moves on to the next
		/// finer one.
		/// </summary>
		public static Properties CalculateProperty(SoilParams soilParams)
		{
			Properties result = Properties.None;

			// Гравелистый
			if (soilParams.DiameterMore2 != null && soilParams.DiameterMore2.Value.RangeLeftOpenedRightClosed(25, 100))
			{
				result = Properties.Gravelly;
			}
			// Крупный
			else if (soilParams.DiameterMore05 != null && soilParams.DiameterMore05.Value.RangeLeftOpenedRightClosed(50, 100))
			{
				result = Properties.Large;
			}
			// Средней крупности
			else if (soilParams.DiameterMore025 != null && soilParams.DiameterMore025.Value.RangeLeftOpenedRightClosed(50, 100))
			{
				result = Properties.MediumSize;
			}
			else if (soilParams.DiameterMore01 != null)
			{
				// Мелкий
				if (soilParams.DiameterMore01.Value.RangeLeftClosedRightClosed(75, 100))
				{
					// Example: DiameterMore01 at 80 lands here, while 60 falls through to Silty
					// below.
					result = Properties.Fine;
				}
				// Пылевидный
				else if (soilParams.DiameterMore01.Value.RangeLeftClosedRightOpened(0, 75))
				{
					result = Properties.Silty;
				}
			}

			// Returns None when no test succeeds, for instance when DiameterMore01 is null and no
			// coarser share exceeds its limit.
			return result;
		}

		[XmlType(TypeName = "SandPropertiesByGrade")]
		public enum Properties : byte 
		{
			[global::Common.EnumExtensions.EnumDescriptionPair]
			None,

			// Гравелистый
			[global::Common.EnumExtensions.EnumDescriptionPair("гравелистый")]
			Gravelly,

			// Крупный
			[global::Common.EnumExtensions.EnumDescriptionPair("крупный")]
			Large,

			// Средней крупности
			[global::Common.EnumExtensions.EnumDescriptionPair("средней крупности")]
			MediumSize,

			// Мелкий
			[global::Common.EnumExtensions.EnumDescriptionPair("мелкий")]
			Fine,

			// Пылевидный
			[global::Common.EnumExtensions.EnumDescriptionPair("пылеватый")]
			Silty,
		}
	}
}
