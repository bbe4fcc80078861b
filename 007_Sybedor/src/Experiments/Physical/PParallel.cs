/*
 * Holds one parallel: a name plus nullable weight, weight-with-soil and volume values, each saved
 * as its own XML element.
 */
using CommonModel;
using Sybedor.Calculates;
using Sybedor.LabDevices;
using System.Xml.Serialization;

namespace Sybedor.Experiments.Physical
{
	public sealed class PParallel : IParallel, ITareWithWeight, INamedObject
	{
		[XmlElement(ElementName = "Name")]
		public string Name { get; set; }

		[XmlElement(ElementName = "Weight")]
		public double? Weight { get; set; }

		[XmlElement(ElementName = "WeightWithSoil")]
		public double? WeightWithSoil { get; set; }

		[XmlElement(ElementName = "Volume")]
		public double? Volume { get; set; }

		/// <summary>
		/// This is recomputed from the current three values on every read. It is get-only, so
		/// XmlSerializer does not write it.
		/// </summary>
		public double? CalcResult => Calc.Density(Weight, WeightWithSoil, Volume);
	}
}
