/*
 * Formats one row of a compression table as a CompressionMeasure element and decides, column by
 * column, whether the plain or the W figure is shown. Two flags fixed in the constructor drive the
 * choice. With no second curve and a water start, the plain Shrinkage, E and Ek elements are
 * dropped and their values move into the W columns. With no second curve and no water start, only
 * the plain columns appear. With a second curve, both sets come from their own properties.
 */
using System.Runtime.Serialization;
using Sybedor.Experiments.Mechanical.Compression;
using XmlInteroperation.XmlAdapters.Common;

namespace XmlInteroperation.XmlAdapters.DocxReports.Probes.Experiments;

[DataContract(Name = "CompressionMeasure", Namespace = "")]
internal class CompressionMeasureXmlAdapter : DataObjectXmlAdapter<CompressionExperimentTableItem>
{
	private readonly bool _isSecondCurveExist;

	private readonly bool _isWaterStartingState;

	[DataMember(Name = "Load", EmitDefaultValue = false)]
	private string Load
	{
		get
		{
			// Load is written for every row, whatever the flags.
			return NumbersRoundingExtension.Round(base.DataObject.Load, 3);
		}
		set
		{
		}
	}

	[DataMember(Name = "Shrinkage", EmitDefaultValue = false)]
	private string Shrinkage
	{
		get
		{
			if (!_isSecondCurveExist && _isWaterStartingState)
			{
				return null;
			}
			return NumbersRoundingExtension.Round(base.DataObject.ShrinkageProp, 3);
		}
		set
		{
		}
	}

	[DataMember(Name = "ShrinkageW", EmitDefaultValue = false)]
	private string ShrinkageW
	{
		get
		{
			// For example, with no second curve and a water start, ShrinkageW carries
			// ShrinkageProp while Shrinkage returns null. With a second curve, it carries
			// ShrinkageWProp instead.
			if (!_isSecondCurveExist)
			{
				if (!_isWaterStartingState)
				{
					return null;
				}
				return NumbersRoundingExtension.Round(base.DataObject.ShrinkageProp, 3);
			}
			return NumbersRoundingExtension.Round(base.DataObject.ShrinkageWProp, 3);
		}
		set
		{
		}
	}

	[DataMember(Name = "E", EmitDefaultValue = false)]
	private string E
	{
		get
		{
			if (!_isSecondCurveExist && _isWaterStartingState)
			{
				return null;
			}
			return NumbersRoundingExtension.Round(base.DataObject.E, 3);
		}
		set
		{
		}
	}

	[DataMember(Name = "EW", EmitDefaultValue = false)]
	private string EW
	{
		get
		{
			// EW and Ekw repeat the ShrinkageW pattern: the plain E or Ek is used for a water
			// start without a second curve.
			if (!_isSecondCurveExist)
			{
				if (!_isWaterStartingState)
				{
					return null;
				}
				return NumbersRoundingExtension.Round(base.DataObject.E, 3);
			}
			return NumbersRoundingExtension.Round(base.DataObject.EW, 3);
		}
		set
		{
		}
	}

	[DataMember(Name = "Ek", EmitDefaultValue = false)]
	private string Ek
	{
		get
		{
			if (!_isSecondCurveExist && _isWaterStartingState)
			{
				return null;
			}
			return NumbersRoundingExtension.Round(base.DataObject.Ek, 3);
		}
		set
		{
		}
	}

	[DataMember(Name = "Ekw", EmitDefaultValue = false)]
	private string Ekw
	{
		get
		{
			if (!_isSecondCurveExist)
			{
				if (!_isWaterStartingState)
				{
					return null;
				}
				return NumbersRoundingExtension.Round(base.DataObject.Ek, 3);
			}
			return NumbersRoundingExtension.Round(base.DataObject.EkW, 3);
		}
		set
		{
		}
	}

	[DataMember(Name = "RelativeSigPr", EmitDefaultValue = false)]
	private string RelativeSigPr
	{
		get
		{
			// RelativeSigPr appears only when a second curve is present, whatever the starting
			// state.
			if (!_isSecondCurveExist)
			{
				return null;
			}
			return NumbersRoundingExtension.Round(base.DataObject.RelativeSigPr, 3);
		}
		set
		{
		}
	}

	public CompressionMeasureXmlAdapter(CompressionExperimentTableItem dataObject, bool isSecondCurveExist, bool isWaterStartingState)
	{
		// The row goes to the base through InternalObject. The flags are copied, so every getter
		// on this row sees the same choice.
		base.InternalObject = dataObject;
		_isSecondCurveExist = isSecondCurveExist;
		_isWaterStartingState = isWaterStartingState;
	}
}
