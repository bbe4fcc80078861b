/*
 * Grades soil uniformity from Cu, splitting at 3 into homogeneous and heterogeneous, and stores
 * the grade in the inherited Type. A null Cu leaves None.
 */
using System.Xml.Serialization;

using Sybedor.Soils;
using Common.Utils;

namespace Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils
{
	public sealed class SoilByCu : BaseSoilProperty<SoilByCu.Properties>
	{
		private const string Table = "Таблица Б.8";

		public override string TableName
		{
			get { return Table; }
		}

		public override void Calculate(SoilParams soilParams)
		{
			Properties result = Properties.None; 

			if (soilParams.Cu != null)
			{
				// Example: Cu 2 gives Homogeneous and Cu 5 gives Heterogeneous. The second test
				// has no upper limit.
				if (soilParams.Cu.Value.RangeLeftOpenedRightClosed(0, 3))
					result = Properties.Homogeneous;
				else if (soilParams.Cu > 3)
					result = Properties.Heterogeneous;
			}

			Type = result;
		}

		[XmlType(TypeName = "SoilPropertiesByCu")]
		public enum Properties : byte
		{
			[global::Common.EnumExtensions.EnumDescriptionPair]
			None,

			// Однородный
			[global::Common.EnumExtensions.EnumDescriptionPair("однородный", "однородная")]
			Homogeneous,

			// Неоднородный
			[global::Common.EnumExtensions.EnumDescriptionPair("неоднородный", "неоднородная")]
			Heterogeneous,
		}
	}
}
