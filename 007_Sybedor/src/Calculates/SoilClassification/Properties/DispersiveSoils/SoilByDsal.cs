/*
 * Grades soil salinity from Dsal, with band limits chosen by the salinization type. Calculate
 * picks one of two limit sets, one for chloride and sulfate-chloride types and one for sulfate and
 * chloride-sulfate types. It then hands Dsal to the static CalculateProperty, which walks five
 * ascending bands. A null Dsal, any other salinization type, or a value that no band accepts
 * leaves None in the inherited Type.
 */
using System.Xml.Serialization;

using Sybedor.Soils;
using Common.Utils;

namespace Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils
{
	public sealed class SoilByDsal : BaseSoilProperty<SoilByDsal.Properties>
	{
		private const string Table = "Таблица Б.22";

		public override string TableName
		{
			get { return Table; }
		}

		public override void Calculate(SoilParams soilParams)
		{
			Properties result = Properties.None;

			if (soilParams.Dsal != null) 
			{
				double dsal = soilParams.Dsal.Value;

				// These are two separate ifs rather than an else-if. Their type sets do not
				// overlap, so the second can never overwrite a result from the first.
				if (soilParams.SalinizationType == Sybedor.Experiments.Chemistry.Calcs.Soil.Salinization.BaseSalinizationDegree.SalinizationType.Chloride
					|| soilParams.SalinizationType == Sybedor.Experiments.Chemistry.Calcs.Soil.Salinization.BaseSalinizationDegree.SalinizationType.SulfateChloride)
				{
					// Example: Dsal 4 under chloride salinization is at least 2 and below 5,
					// giving MiddleSalted.
					result = CalculateProperty(dsal, 0.5, 2, 5, 10);
				}

				if (soilParams.SalinizationType == Sybedor.Experiments.Chemistry.Calcs.Soil.Salinization.BaseSalinizationDegree.SalinizationType.Sulfate
					|| soilParams.SalinizationType == Sybedor.Experiments.Chemistry.Calcs.Soil.Salinization.BaseSalinizationDegree.SalinizationType.ChlorideSulfate)
				{
					// The same Dsal of 4 under sulfate salinization reaches the 3–8 band and
					// becomes HeavilySalted.
					result = CalculateProperty(dsal, 0.5, 1, 3, 8);
				}
			}

			Type = result;
		}

		/// <summary>
		/// Expects the four boundaries in ascending order. Each band is tried in turn and the first
		/// match wins.
		/// </summary>
		private static Properties CalculateProperty(double dsal, double slightlySaltedBoundary, double middleSaltedBoundary, double heavilySaltedBoundary, double excessivelySaltedBoundary)
		{
			Properties result = Properties.None;

			// незасоленный
			if (dsal.RangeLeftClosedRightOpened(0, slightlySaltedBoundary))
				result = Properties.NotSalted;
			// слабозасоленный
			else if (dsal.RangeLeftClosedRightOpened(slightlySaltedBoundary, middleSaltedBoundary))
				result = Properties.SlightlySalted;
			// среднезасоленный
			else if (dsal.RangeLeftClosedRightOpened(middleSaltedBoundary, heavilySaltedBoundary))
				result = Properties.MiddleSalted;
			// сильнозасоленный
			else if (dsal.RangeLeftClosedRightClosed(heavilySaltedBoundary, excessivelySaltedBoundary))
				result = Properties.HeavilySalted;
			// избыточно засоленный
			else if (dsal.RangeLeftOpenedRightOpened(excessivelySaltedBoundary, 100))
				result = Properties.ExcessivelySalted;

			// Returns None for a value that no band accepts, such as one above 100.
			return result;
		}

		[XmlType(TypeName = "SoilPropertiesByDsal")]
		public enum Properties : byte 
		{
			[global::Common.EnumExtensions.EnumDescriptionPair]
			None,

			// Незасоленный
			[global::Common.EnumExtensions.EnumDescriptionPair("незасоленный", "незасоленная")]
			NotSalted,

			// Слабо засоленный
			[global::Common.EnumExtensions.EnumDescriptionPair("слабозасоленный", "слабозасоленная")]
			SlightlySalted,

			// Средне засоленный
			[global::Common.EnumExtensions.EnumDescriptionPair("среднезасоленный", "среднезасоленная")]
			MiddleSalted,

			// Сильно засоленный
			[global::Common.EnumExtensions.EnumDescriptionPair("сильнозасоленный", "сильнозасоленная")]
			HeavilySalted,

			// Избыточно засоленный
			[global::Common.EnumExtensions.EnumDescriptionPair("избыточно засоленный", "избыточно засоленная")]
			ExcessivelySalted,
		}
	}
}
