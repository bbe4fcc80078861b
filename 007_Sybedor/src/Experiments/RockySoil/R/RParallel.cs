/*
 * Keeps one parallel's reading, entered either as Mkm or directly as P, plus S and dynamometer
 * tare data. CalcResult combines K, which is looked up for S, with P and S.
 */
using Sybedor.Calculates;
using Sybedor.LabDevices;
using static Sybedor.LabDevices.Dynamometer.DynamometerTare;
using System.Xml.Serialization;
using static Common.Utils.MathUtils;

namespace Sybedor.Experiments.RockySoil.R
{
	[XmlType("RExperimentItem")]
	public sealed class RParallel : IDeviceHolder<DynamometerData>, IParallel
	{
		public RParallel()
		{
			DeviceData = new DynamometerData();
		}

		[XmlElement(ElementName = "Mkm")]
		public double? MkmRaw { get; set; }

		/// <summary>
		/// Setting Mkm clears PRaw, so only the last-entered form of the reading is kept in XML.
		/// </summary>
		[XmlIgnore]
		public double? Mkm
		{
			get { return MkmRaw; }
			set
			{
				MkmRaw = value;
				PRaw = null;
			}
		}

		[XmlElement(ElementName = "P")]
		public double? PRaw { get; set; }

		[XmlIgnore]
		public double? P
		{
			// Without Mkm, the stored PRaw is returned. With Mkm, P is Mkm divided by Correction
			// (for example, 120 / 2 = 60), and a zero Correction gives null.
			get
			{
				if (!Mkm.HasValue)
					return PRaw;

				if (!IsZero(DeviceData.Correction))
					return Mkm / DeviceData.Correction;

				return null;
			}
			set
			{
				PRaw = value;
				MkmRaw = null;
			}
		}

		[XmlElement(ElementName = "S")]
		public double? S { get; set; }

		[XmlElement(ElementName = "DynamometerTare")]
		public DynamometerData DeviceData { get; set; }

		public double? K
		{
			get
			{
				if (!S.HasValue || !GreaterZero(S.Value))
					return null;

				return ScaleCoefficientGetter.Instance.GetCoefficient(S.Value);
			}
		}

		public double? CalcResult
		{
			get
			{
				if (S == null || S.Value <= 0 || P == null || P.Value <= 0)
					return null;

				// A null K propagates to the result. With K 1, P 60 and S 15, the result is 1 *
				// 7.5 * 60 / 15 = 30.
				const double sScale = 7.5;
				return (K * sScale * P) / S;
			}
		}
	}
}
