/*
 * One shrinkage sample: weight, height and diameter are stored, while volume is derived, and W and
 * the deltas are excluded from XML and filled in by the collection's recalculation.
 */
using System.Xml.Serialization;


namespace Sybedor.Experiments.Mechanical.Shrink
{
	public sealed class ShrinkExperimentData
	{
		[XmlElement(ElementName = "Weight")]
		public double? Weight { get; set; }
		
		[XmlElement(ElementName = "Height")]
		public double? Height { get; set; }
		
		[XmlElement(ElementName = "Diameter")]
		public double? Diameter { get; set; }
		
		public double? Volume
		{
			get { 
				// Null when the diameter or the height is missing or negative.
				return Diameter == null || Diameter < 0 || Height == null || Height < 0
					? (double?) null
					: global::Common.Utils.MathUtils.AreaOfCircle(Diameter.Value) * Height.GetValueOrDefault();
			}
		}
		
		[XmlIgnore]
		public double? W { get; set; }
		
		[XmlIgnore]
		public double? DeltaHeight { get; set; }
		[XmlIgnore]
		public double? DeltaDiameter { get; set; }
		[XmlIgnore]
		public double? DeltaVolume { get; set; }
	}
}
