/*
 * Grades the swelling of a loamy soil from Esw into four ascending bands and writes the grade to
 * the inherited Type. It leaves None when Esw is null or fits no band.
 */
using System.Xml.Serialization;

using Sybedor.Soils;
using Common.Utils;

namespace Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils
{
	public sealed class LoamySoilByEsw : BaseSoilProperty<LoamySoilByEsw.Properties>
	{
		private const string Table = "Таблица Б.17";

		public override string TableName
		{
			get { return Table; }
		}

		public override void Calculate(SoilParams soilParams)
		{
			Properties result = Properties.None;

			if (soilParams.Esw != null) 
			{
				// Example: Esw 0.10 fails the first two tests and falls in 0.08–0.12, giving
				// ModerateSwelling. Esw 1.5 exceeds the last band and stays None.
				if (soilParams.Esw.Value.RangeLeftOpenedRightOpened(0, 0.04))
					result = Properties.NoSwelling;

				else if (soilParams.Esw.Value.RangeLeftClosedRightClosed(0.04, 0.08))
					result = Properties.MildSwelling;

				else if (soilParams.Esw.Value.RangeLeftOpenedRightClosed(0.08, 0.12))
					result = Properties.ModerateSwelling;

				else if (soilParams.Esw.Value.RangeLeftOpenedRightClosed(0.12, 1))
					result = Properties.StrongSwells;
			}

			Type = result;
		}

		/// <summary>
		/// A distinct XML type name is needed because every class here nests an enum named
		/// Properties.
		/// </summary>
		[XmlType(TypeName = "LoamySoilPropertiesByEsw")]
		public enum Properties : byte 
		{
			[global::Common.EnumExtensions.EnumDescriptionPair]
			None,

			// Не набухающий
			[global::Common.EnumExtensions.EnumDescriptionPair("ненабухающий", "ненабухающая")]
			NoSwelling,

			// Слабо набухающий
			[global::Common.EnumExtensions.EnumDescriptionPair("слабонабухающий", "слабонабухающая")]
			MildSwelling,

			// Средне набухающий
			[global::Common.EnumExtensions.EnumDescriptionPair("средненабухающий", "средненабухающая")]
			ModerateSwelling,

			// Сильно набухающий
			[global::Common.EnumExtensions.EnumDescriptionPair("сильнонабухающий", "сильнонабухающая")]
			StrongSwells,
		}
	}
}
