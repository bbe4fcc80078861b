/*
 * Records one parallel as wet and dry ground weights plus tare data in a BuksaData instance. The
 * constructor creates that instance, so a new parallel starts with tare data present.
 */
using Sybedor.Calculates;
using Sybedor.LabDevices;
using static Sybedor.LabDevices.Buksa.BuksaTare;
using System.Xml.Serialization;

namespace Sybedor.Experiments.Physical.WBase
{
	public sealed class WParallel : IDeviceHolder<BuksaData>, IParallel
	{
		public WParallel()
		{
			DeviceData = new BuksaData();
		}

		[XmlElement(ElementName = "BuksaTareData")]
		public BuksaData DeviceData { get; set; }

		[XmlElement(ElementName = "WetGroundWeight")]
		public double? WetGroundWeight { get; set; }

		[XmlElement(ElementName = "DryGroundWeight")]
		public double? DryGroundWeight { get; set; }

		/// <summary>
		/// Null tare data yields null. Otherwise Calc.W receives the wet weight, the dry weight and
		/// the tare's Weight, in that order.
		/// </summary>
		public double? CalcResult => DeviceData == null ? (double?)null :
			Calc.W(WetGroundWeight, DryGroundWeight, DeviceData.Weight);
	}
}
