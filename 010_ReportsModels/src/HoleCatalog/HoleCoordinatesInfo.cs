/*
 * Flat report row that holds one hole's name, depth, X/Y/Z coordinates, type, boring date and row
 * number, together with its Uppv and Uupv depths and marks and an Uupv date.
 */
namespace Reports.Models.HoleCatalog
{
	[JetBrains.Annotations.UsedByReports]
	public sealed class HoleCoordinatesInfo
	{
		public string HoleName { get; set; }

		public double? Depth { get; set; }

		public double? X { get; set; }

		public double? Y { get; set; }

		public double? Z { get; set; }
		public string HoleType { get; set; }
		public string BoringDate { get; set; }

		public int RowNum { get; set; }
		public double? UppvDepth { get; set; }
		public double? UppvOtm { get; set; }
		public double? UupvDepth { get; set; }
		public double? UupvOtm { get; set; }
		public string UupvDate { get; set; }
	}
}
