/*
 * Holds one cube parallel with M, P, h, a and b, and derives area S as a times b.
 */
using System.Xml.Serialization;

namespace Sybedor.Experiments.RockySoil.Rc
{
	public sealed class RcCubeParallel : IParallel
	{
		[XmlElement(ElementName = "M")]
		public double? M { get; set; }

		[XmlElement(ElementName = "P")]
		public double? P { get; set; }

		[XmlElement(ElementName = "h")]
		public double? H { get; set; }

		[XmlElement(ElementName = "a")]
		public double? A { get; set; }

		[XmlElement(ElementName = "b")]
		public double? B { get; set; }

		public double? S
		{
			get
			{
				double? a = A;
				double? b = B;

				if (!a.HasValue || !b.HasValue)
					return null;

				return a * b;
			}
		}

		public double? CalcResult
		{
			get
			{
				// Missing or non-positive S or P gives null. P 500 with a and b both 5 gives 500 /
				// (25 * 10) = 2.
				if (S == null || S.Value <= 0 || P == null || P.Value <= 0)
					return null;

				return P / (S * 10);
			}
		}
	}
}
