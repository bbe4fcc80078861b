/*
 * Holds one swelling measurement: load P, dry and wet indicator readings, ground weights, a
 * WParallel list, optional manual values, and ring tare data supplying the height. Eswo prefers
 * the manual value and otherwise uses the virtual CalcEswo, which subclasses can adjust.
 */
using Sybedor.Experiments.Physical.WBase;
using Sybedor.LabDevices;
using static Sybedor.LabDevices.Ring.RingTare;
using System.Collections.Generic;
using System.Xml.Serialization;
using static Common.Utils.MathUtils;

namespace Sybedor.Experiments.Swelling.Data
{
	public class Measure : IDeviceHolder<RingShortData>
	{
		private RingShortData _deviceData;

		public Measure()
		{
			WetCollection = new List<WParallel>();
		}

		[XmlElement(ElementName = "RingTareData")]
		public RingShortData DeviceData
		{
			// DeviceData is created on first read, so CalcEswo can use Height without a null
			// check.
			get { return _deviceData ?? (_deviceData = new RingShortData()); }
			set { _deviceData = value; }
		}

		[XmlElement(ElementName = "Load")]
		public double? P { get; set; }

		[XmlElement(ElementName = "DryIndicator")]
		public double? DryIndicator { get; set; }

		[XmlElement(ElementName = "WetIndicator")]
		public double? WetIndicator { get; set; }

		[XmlElement(ElementName = "WetGroundWeight")]
		public double? WetGroundWeight { get; set; }

		[XmlElement(ElementName = "DryGroundWeight")]
		public double? DryGroundWeight { get; set; }

		[XmlElement(ElementName = "WetCollection")]
		public List<WParallel> WetCollection { get; set; }

		[XmlElement(ElementName = "WetResultManual")]
		public double? WetResultManual { get; set; }

		[XmlElement(ElementName = "EswoManual")]
		public double? EswoManual { get; set; }

		[XmlElement(ElementName = "WswManual")]
		public double? WswManual { get; set; }

		public double? Eswo
		{
			// A manual value overrides the calculation. Setting Eswo writes only EswoManual, so
			// assigning null restores the computed value.
			get { return EswoManual ?? CalcEswo(); }
			set { EswoManual = value; }
		}

		protected virtual double? CalcEswo()
		{
			// Missing readings, or a missing or zero height, give null. Dry 5, wet 3 and height 20
			// give (5 - 3) / 20 / 10 = 0.01.
			if (!DryIndicator.HasValue || !WetIndicator.HasValue || !DeviceData.Height.HasValue || IsZero(DeviceData.Height.Value))
				return null;

			return (DryIndicator.Value - WetIndicator.Value) / DeviceData.Height.Value / 10;
		}
	}
}
