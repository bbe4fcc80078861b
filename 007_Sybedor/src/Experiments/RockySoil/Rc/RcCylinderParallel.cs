/*
 * Holds one cylinder parallel with M, P, h and d; S comes from AreaOfCircle applied to d.
 */
using Sybedor.Calculates;
using System.Xml.Serialization;
using static Common.Utils.MathUtils;

namespace Sybedor.Experiments.RockySoil.Rc
{
	public sealed class RcCylinderParallel : IParallel
	{
		#region Properties
		[XmlElement(ElementName = "M")]
		public double? M { get; set; }

		[XmlElement(ElementName = "P")]
		public double? P { get; set; }

		[XmlElement(ElementName = "h")]
		public double? H { get; set; }

		[XmlElement(ElementName = "d")]
		public double? D { get; set; }

		public double? S
		{
			get
			{
				if (D == null || D.Value < 0)
					return null;

				return AreaOfCircle(D.Value);
			}
		}

		public double? CalcResult
		{
			get
			{
				// S is null when d is missing or negative. Zero area or non-positive P also yields
				// null; otherwise the result is P / (S * 10).
				if (P == null || P.Value <= 0 || S == null || S.Value <= 0)
					return null;

				return P / (S * 10);
			}
		}
		#endregion
	}
}
