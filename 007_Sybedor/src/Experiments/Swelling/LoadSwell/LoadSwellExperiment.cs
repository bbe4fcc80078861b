/*
 * Keeps a list of Measure items, a SwellWetType and a flagged Psw result. GetPswResult scans, in
 * list order, the measures that have both P and Eswo. It returns P where Eswo is exactly zero, or
 * interpolates between the first pair whose Eswo signs differ.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Sybedor.Experiments.Swelling.Base;
using Sybedor.Experiments.Swelling.Data;
using System;

namespace Sybedor.Experiments.Swelling.LoadSwell
{
	public sealed class LoadSwellExperiment : BaseExperiment<LoadSwellExperiment.LoadSwellExperimentData>
	{
		public override string TypeName => "Набухание под нагрузкой";

		protected override void OnDataChanged()
		{
			Psw.FlagHolder = this;
		}

		public ExpResultWithFlag<double?> Psw => Data.Psw ?? (Data.Psw = ExpResultWithFlag<double?>.Create(this));

		public List<Measure> CollectionData => Data.CollectionData ?? (Data.CollectionData = new List<Measure>());

		public double? GetPswResult()
		{
			// This counts the unfiltered list, so two entries with only one usable measure pass
			// here and end with null after the loop.
			if (Data.CollectionData == null || Data.CollectionData.Count < 2)
				return null;

			using (var e = Data.CollectionData.Where(i => i.P.HasValue && i.Eswo.HasValue).GetEnumerator())
			{
				if (!e.MoveNext())
					return null;

				var m1 = e.Current;
				if (m1 == null)
					return null;

				// A first Eswo of 0 sets sign 0, so any nonzero next value counts as a change.
				int sn = Math.Sign(m1.Eswo.Value);

				while (e.MoveNext())
				{
					var m2 = e.Current;

					double eswo2 = m2.Eswo.Value;
					int sn2 = Math.Sign(eswo2);
					if (sn2 == 0)
						return m2.P;

					// For example, Eswo 0.02 at P 50, 0.01 at P 100 and -0.01 at P 200: the sign
					// flips at the third measure, so the P 100 and P 200 measures are
					// interpolated.
					if (sn2 != sn)
						return global::Common.Utils.LinearInterpolation.Calculate(0, m1.Eswo.Value, m1.P.Value, eswo2, m2.P.Value);

					sn = Math.Sign(eswo2);
					m1 = m2;
				}
			}

			return null;
		}

		public SwellWetType Type
		{
			get { return Data.Type; }
			set { Data.Type = value; }
		}

		[XmlType("LoadSwellExperimentData")]
		public sealed class LoadSwellExperimentData : BaseExperimentData
		{
			public ExpResultWithFlag<double?> Psw { get; set; }

			[XmlElement(ElementName = "CollectionData")]
			public List<Measure> CollectionData { get; set; }

			[XmlElement(ElementName = "Type")]
			public SwellWetType Type { get; set; }
		}
	}
}
