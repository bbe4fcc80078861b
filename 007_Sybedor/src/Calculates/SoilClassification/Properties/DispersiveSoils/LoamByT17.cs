/*
 * Classifies a loam as light or heavy by Ip, and as sandy or silty by the DiameterFrom005To2
 * share, storing one of four grades in the inherited Type. Calculate picks the source of that
 * share from the global AppOptions flag IgnoreGranFractionsMore2. When the flag is on, the share
 * comes from the nested GranIgnoreFractionsMore2 object; when it is off, it comes from the
 * top-level SoilParams value. Both private methods apply the same bands, so a threshold change
 * must be made in both.
 */
using System.Xml.Serialization;

using Sybedor.Soils;
using Common.Utils;
using Sybedor.Options;

namespace Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils
{
	public sealed class LoamByT17 : BaseSoilProperty<LoamByT17.Properties>
	{
		/// <summary>
		/// This is the same table label that SandyLoamByT17 uses.
		/// </summary>
		private const string Table = "Таблица Б.14";

		public override string TableName
		{
			get { return Table; }
		}

		/// <summary>
		/// When GranIgnoreFractionsMore2 is missing, the null-conditional yields a null share,
		/// which leads to None.
		/// </summary>
		private void CalculateGranFractionsLess2(SoilParams soilParams)
		{
			Properties result = Properties.None;

			var diameterFrom005To2 = soilParams.GranIgnoreFractionsMore2?.DiameterFrom005To2;

			// Example: Ip 0.10 with a share of 55 falls in the first Ip band and the 40–100 share
			// band, giving LightSandy. The same share with Ip 0.15 gives HeavySandy. An Ip of 0.2
			// matches neither band and stays None.
			if (soilParams.Ip != null && diameterFrom005To2 != null)
			{
				// Легкий песчанистый
				// Легкий пылевидный
				if (soilParams.Ip.Value.RangeLeftOpenedRightClosed(0.07, 0.12))
				{
					// песчанистый
					if (diameterFrom005To2.Value.RangeLeftClosedRightClosed(40, 100))
						result = Properties.LightSandy;

					// пылевидный
					else if (diameterFrom005To2.Value.RangeLeftOpenedRightOpened(0, 40))
						result = Properties.LightSilty;
				}

				// Тяжелый песчанистый
				// Тяжелый пылевидный
				else if (soilParams.Ip.Value.RangeLeftOpenedRightClosed(0.12, 0.17))
				{
					// песчанистый
					if (diameterFrom005To2.Value.RangeLeftClosedRightClosed(40, 100))
						result = Properties.HeavySandy;

					// пылевидный
					else if (diameterFrom005To2.Value.RangeLeftOpenedRightOpened(0, 40))
						result = Properties.HeavySilty;
				}
			}

			// Type is always assigned, so a failed match clears an earlier grade.
			Type = result;
		}

		/// <summary>
		/// Uses the same bands as CalculateGranFractionsLess2, but reads the share straight from
		/// SoilParams.
		/// </summary>
		private void CalculateGranFractionsMore2(SoilParams soilParams)
		{
			Properties result = Properties.None;

			if (soilParams.Ip != null && soilParams.DiameterFrom005To2 != null)
			{
				// Легкий песчанистый
				// Легкий пылевидный
				if (soilParams.Ip.Value.RangeLeftOpenedRightClosed(0.07, 0.12))
				{
					// песчанистый
					if (soilParams.DiameterFrom005To2.Value.RangeLeftClosedRightClosed(40, 100))
						result = Properties.LightSandy;

					// пылевидный
					else if (soilParams.DiameterFrom005To2.Value.RangeLeftOpenedRightOpened(0, 40))
						result = Properties.LightSilty;
				}

				// Тяжелый песчанистый
				// Тяжелый пылевидный
				else if (soilParams.Ip.Value.RangeLeftOpenedRightClosed(0.12, 0.17))
				{
					// песчанистый
					if (soilParams.DiameterFrom005To2.Value.RangeLeftClosedRightClosed(40, 100))
						result = Properties.HeavySandy;

					// пылевидный
					else if (soilParams.DiameterFrom005To2.Value.RangeLeftOpenedRightOpened(0, 40))
						result = Properties.HeavySilty;
				}
			}

			Type = result;
		}

		/// <summary>
		/// The option is read on every call, so changing it between calls switches the data source
		/// without rebuilding this object.
		/// </summary>
		public override void Calculate(SoilParams soilParams)
		{
			// Если 5-ая версия, то надо игнорировать сумму фракций > 2 (т.к. из Б.2 могут прийти нули вместо значений).
			if (AppOptions.Instance.IgnoreGranFractionsMore2)
			{
				CalculateGranFractionsLess2(soilParams);
			}
			// До 5-ой версии
			else
			{
				CalculateGranFractionsMore2(soilParams);
			}
		}

		/// <summary>
		/// A distinct XML type name is needed because each property class declares its own nested
		/// enum named Properties.
		/// </summary>
		[XmlType(TypeName = "LoamPropertiesByT17")]
		public enum Properties : byte
		{
			[global::Common.EnumExtensions.EnumDescriptionPair]
			None,

			// Легкий песчанистый
			[global::Common.EnumExtensions.EnumDescriptionPair("легкий песчанистый")]
			LightSandy,

			// Легкий пылевидный
			[global::Common.EnumExtensions.EnumDescriptionPair("легкий пылеватый")]
			LightSilty,

			// Тяжелый песчанистый
			[global::Common.EnumExtensions.EnumDescriptionPair("тяжелый песчанистый")]
			HeavySandy,

			// Тяжелый пылевидный
			[global::Common.EnumExtensions.EnumDescriptionPair("тяжелый пылеватый")]
			HeavySilty,
		}
	}
}
