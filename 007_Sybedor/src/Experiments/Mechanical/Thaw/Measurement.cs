/*
 * One load step of a thaw test: the load and two gauge readings are stored, and the relative
 * compression is either stored directly or derived through the owning ThawExperiment, which
 * applies its corrections and the ring height.
 */
using Common.Utils;
using Sybedor.Exceptions;
using Sybedor.LabDevices.DeformationCorrection;
using Sybedor.Properties;
using System.Xml.Serialization;

namespace Sybedor.Experiments.Mechanical.Thaw
{
	public sealed class Measurement
	{
		private double _load = 0;

		[XmlElement(ElementName = "Load")]
		public double Load
		{
			get
			{
				return _load;
			}
			set
			{
				// Negative loads are rejected here, so this check also fires while saved XML is
				// read.
				if (value < 0)
				{
					throw new SybedorException(string.Format(Resources.Measurement_LoadNotBeNegative, value));
				}

				_load = value;
			}
		}

		[XmlElement(ElementName = "Indication1")]
		public double? Indication1
		{
			get;
			set;
		}

		[XmlElement(ElementName = "Indication2")]
		public double? Indication2
		{
			get;
			set;
		}

		[XmlElement(ElementName = "RelativeCompression")]
		public double? RelativeCompression
		{
			get;
			set;
		}

		/// <summary>
		/// Метод получения относительного сжатия
		/// </summary>
		/// <returns>Значение относительного сжатия</returns>
		public double? GetRelativeCompression(ThawExperiment experiment)
		{
			// A stored value takes precedence over any computed one.
			if(RelativeCompression != null)
			{
				return RelativeCompression.Value;
			}
			if (experiment == null)
			{
				return null;
			}
			var indicationAverage = experiment.GetIndicationAverage(this);
			// The result is null when neither gauge has a reading or the ring height is unset or
			// not positive.
			return indicationAverage != null ? experiment.GetRelativeCompression(indicationAverage.Value) : null;
		}

		public double? GetIndicationAverage(ThawExperiment experiment)
		{
			return experiment?.GetIndicationAverage(this);
		}
	}
}
