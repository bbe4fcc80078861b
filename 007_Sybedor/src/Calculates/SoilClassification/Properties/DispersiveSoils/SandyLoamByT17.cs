/*
 * Grades a sandy loam as silty or sandy from the DiameterFrom005To2 share, split at 50, and stores
 * the result in the inherited Type. Unlike LoamByT17, it always reads the top-level share and does
 * not consult the IgnoreGranFractionsMore2 option.
 */
using System.Xml.Serialization;

using Sybedor.Soils;
using Common.Utils;

namespace Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils
{
	public sealed class SandyLoamByT17 : BaseSoilProperty<SandyLoamByT17.Properties>
	{
		private const string Table = "Таблица Б.14";

		public override string TableName
		{
			get { return Table; }
		}

		public override void Calculate(SoilParams soilParams)
		{
			Properties result = Properties.None;

			if (soilParams.DiameterFrom005To2 != null) 
			{
				// Example: a share of 35 gives Pulverescent and a share of 60 gives Sandy. A share
				// above 100 stays None.
				if (soilParams.DiameterFrom005To2.Value.RangeLeftOpenedRightOpened(0, 50))
					result = Properties.Pulverescent;

				else if (soilParams.DiameterFrom005To2.Value.RangeLeftClosedRightClosed(50, 100))
					result = Properties.Sandy;
			}

			Type = result;
		}

		[XmlType(TypeName = "SandyLoamPropertiesByT17")]
		public enum Properties : byte 
		{
			[global::Common.EnumExtensions.EnumDescriptionPair]
			None,

			// Пылевидная
			[global::Common.EnumExtensions.EnumDescriptionPair("пылеватая")]
			Pulverescent,

			// Песчанистая
			[global::Common.EnumExtensions.EnumDescriptionPair("песчанистая")]
			Sandy,
		}
	}
}
