/*
 * Grades peat decomposition from Ddp across three bands spanning 0 to 100 and stores the result in
 * the inherited Type. A null Ddp or a value outside those bands leaves None.
 */
using System.Xml.Serialization;

using Sybedor.Soils;
using Common.Utils;

namespace Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils
{
	public sealed class PeatByDdp : BaseSoilProperty<PeatByDdp.Properties>
	{
		private const string Table = "Таблица Б.21";

		public override string TableName
		{
			get { return Table; }
		}

		public override void Calculate(SoilParams soilParams)
		{
			Properties result = Properties.None;

			// Example: Ddp 30 fails the 0–20 band and fits 20–45, giving FairDecomposed. Ddp 60
			// gives HighlyDecomposed.
			if (soilParams.Ddp != null) 
			{
				// Слабо разложившийся
				if (soilParams.Ddp.Value.RangeLeftClosedRightClosed(0, 20))
					result = Properties.SlightlyDecomposed;

				// Среднее разложившийся
				else if (soilParams.Ddp.Value.RangeLeftOpenedRightClosed(20, 45))
					result = Properties.FairDecomposed;

				// Сильно разложившийся
				else if (soilParams.Ddp.Value.RangeLeftOpenedRightClosed(45, 100))
					result = Properties.HighlyDecomposed;
			}

			Type = result;
		}

		/// <summary>
		/// The unique XML type name keeps this enum apart from the other nested Properties enums.
		/// </summary>
		[XmlType(TypeName = "PeatPropertiesByDdp")]
		public enum Properties : byte 
		{
			[global::Common.EnumExtensions.EnumDescriptionPair]
			None,
			
			// Слаборазложившийся
			[global::Common.EnumExtensions.EnumDescriptionPair("слаборазложившийся")]
			SlightlyDecomposed,

			// Средне разложившийся
			[global::Common.EnumExtensions.EnumDescriptionPair("среднеразложившийся")]
			FairDecomposed,

			// Сильно разложившийся
			[global::Common.EnumExtensions.EnumDescriptionPair("сильноразложившийся")]
			HighlyDecomposed,
		}
	}
}
