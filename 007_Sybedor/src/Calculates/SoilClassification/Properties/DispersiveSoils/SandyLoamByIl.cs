/*
 * Grades the consistency of a sandy loam from Il as hard, plastic or fluid, and stores the grade
 * in the inherited Type. A constructor flag decides whether IlLess2 is preferred over Il.
 */
using System.Xml.Serialization;

using Sybedor.Soils;
using Common.Utils;

namespace Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils
{
	public sealed class SandyLoamByIl : BaseSoilProperty<SandyLoamByIl.Properties>
	{
		private const string Table = "Таблица Б.16";

		public override string TableName
		{
			get { return Table; }
		}

		/// <summary>
		/// Set once by a constructor; Calculate reads it to choose the source value.
		/// </summary>
		private bool UseIlLess2 { get; set; }

		public SandyLoamByIl(bool useIlLess2)
		{
			UseIlLess2 = useIlLess2;
		}

		/// <summary>
		/// The parameterless form reads Il only, the same as passing false.
		/// </summary>
		public SandyLoamByIl()
		{
			UseIlLess2 = false;
		}

		public override void Calculate(SoilParams soilParams)
		{
			// With the flag on, IlLess2 is used when present and Il otherwise. With the flag off,
			// IlLess2 is ignored even if it is set.
			var ilValue = UseIlLess2 ? (soilParams.IlLess2 ?? soilParams.Il) : soilParams.Il;
			Properties result = Properties.None;

			if (ilValue != null)
			{
				// Example: -0.2 gives Hard, 0.4 gives Plastic and 1.3 gives Fluid. A null value
				// leaves None.
				if (ilValue < 0)
					result = Properties.Hard;
				else if (ilValue.Value.RangeLeftClosedRightClosed(0, 1))
					result = Properties.Plastic;
				else if (ilValue > 1)
					result = Properties.Fluid;
			}

			Type = result;
		}

		[XmlType(TypeName = "SandyLoamPropertiesByIl")]
		public enum Properties : byte 
		{
			[global::Common.EnumExtensions.EnumDescriptionPair]
			None,

			// Твердая
			[global::Common.EnumExtensions.EnumDescriptionPair("твердая")]
			Hard,

			// Пластичная
			[global::Common.EnumExtensions.EnumDescriptionPair("пластичная")]
			Plastic,

			// Текучая
			[global::Common.EnumExtensions.EnumDescriptionPair("текучая")]
			Fluid,
		}
	}
}
