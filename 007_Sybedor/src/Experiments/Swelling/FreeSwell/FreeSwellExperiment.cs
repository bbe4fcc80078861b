/*
 * Holds one FreeSwellMeasure, a SwellWetType and two flagged results, Eswo and Wsw, inside
 * FreeSwellExperimentData. Each property creates its object in Data on first read, so missing
 * parts of stored data are filled in lazily.
 */
using System.Xml.Serialization;
using Sybedor.Experiments.Swelling.Base;
using Sybedor.Experiments.Swelling.Data;

namespace Sybedor.Experiments.Swelling.FreeSwell
{
	public sealed class FreeSwellExperiment : BaseExperiment<FreeSwellExperiment.FreeSwellExperimentData>
	{
		public override string TypeName => "Свободное набухание";

		/// <summary>
		/// Reading Eswo and Wsw creates them if the new data lacks them. The method then points
		/// their FlagHolder back at this experiment.
		/// </summary>
		protected override void OnDataChanged()
		{
			Eswo.FlagHolder = this;
			Wsw.FlagHolder = this;
		}

		public ExpResultWithFlag<double?> Eswo => Data.Eswo ?? (Data.Eswo = ExpResultWithFlag<double?>.Create(this));

		public ExpResultWithFlag<double?> Wsw => Data.Wsw ?? (Data.Wsw = ExpResultWithFlag<double?>.Create(this));

		public FreeSwellMeasure Measure => Data.Measure ?? (Data.Measure = new FreeSwellMeasure());

		public SwellWetType Type
		{
			get { return Data.Type; }
			set { Data.Type = value; }
		}

		public sealed class FreeSwellExperimentData : BaseExperimentData
		{
			public ExpResultWithFlag<double?> Eswo { get; set; }

			public ExpResultWithFlag<double?> Wsw { get; set; }

			[XmlElement(ElementName = "Measurement")]
			public FreeSwellMeasure Measure { get; set; }

			[XmlElement(ElementName = "Type")]
			public SwellWetType Type { get; set; }
		}
	}
}
