/*
 * Answers membership questions over DispersiveSoil.Types and finds one property in a list;
 * DispersiveSoil's IsLargeSoil and IsLargeSoilForMixDiffT7 properties forward to the two
 * predicates here.
 */
namespace Sybedor.Calculates.SoilClassification.Types
{
	using System.Collections.Generic;
	using Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils;

	public static class DispersiveExtensions
	{
		public static bool IsLargeSoil(this DispersiveSoil.Types type)
		{
			return type == DispersiveSoil.Types.Shelly
				|| type == DispersiveSoil.Types.Boulder
				|| type == DispersiveSoil.Types.Pebble
				|| type == DispersiveSoil.Types.Gravel
				|| type == DispersiveSoil.Types.Blocky
				|| type == DispersiveSoil.Types.Detrital
				|| type == DispersiveSoil.Types.Grussy;
		}

		/// <summary>
		/// A narrower set than IsLargeSoil: it leaves out Shelly, Boulder and Blocky.
		/// </summary>
		public static bool IsLargeSoilForMixDiffT7(this DispersiveSoil.Types type)
		{
			return type == DispersiveSoil.Types.Pebble
				|| type == DispersiveSoil.Types.Gravel
				|| type == DispersiveSoil.Types.Detrital
				|| type == DispersiveSoil.Types.Grussy;
		}

		/// <summary>
		/// List.Find gives the first LargeSoilMixDiffT7 entry, or null when the list has none.
		/// </summary>
		public static BaseSoil LargeSoilPropertyForMixDiffT7(this List<BaseSoil> properties)
		{
			return properties.Find(item => item is LargeSoilMixDiffT7);
		}
	}
}
