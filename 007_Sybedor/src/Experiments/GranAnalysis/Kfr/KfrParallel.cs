/*
 * Holds one parallel measurement of a probe's weight before and after testing, serialized as two
 * XML elements, and derives the fraction of weight lost.
 */
using System.Xml.Serialization;
using Common.Utils;

namespace Sybedor.Experiments.GranAnalysis.Kfr
{
	public sealed class KfrParallel: IParallel
	{
		[XmlElement(ElementName = "ProbeWeight")]
		public double? ProbeWeight { get; set; }
		[XmlElement(ElementName = "ProbeRemainderWeight")]
		public double? ProbeRemainderWeight { get; set; }
		
		
		public double? CalcResult
		{
			get
			{
				// The result is null unless both weights are set, the initial weight is above zero
				// and it is not below the remainder, each check within 1e-07. For example, 200 and
				// 150 give (200-150)/200 = 0.25.
				if(ProbeWeight != null && ProbeRemainderWeight!=null && (MathUtils.GreaterZero(ProbeWeight.Value, 1e-07) && MathUtils.GreaterEqual(ProbeWeight.Value, ProbeRemainderWeight.Value, 1e-07)))
				{
					return (ProbeWeight.Value - ProbeRemainderWeight.Value)/ProbeWeight.Value;
				}

				return null;
			}
		}
	}
}
