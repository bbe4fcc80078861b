/*
 * Exposes a compression experiment to DataContractSerializer as a CompressionExperiment element
 * for a docx report. Most private properties read one value from the wrapped experiment, round it
 * with NumbersRoundingExtension.Round and return it as a string, so the XML carries formatted text
 * rather than raw numbers. The caller sets IsOneCurveReport, and Il1After and Il2After where
 * needed, before serializing. Measures then uses IsOneCurveReport to choose the column flags it
 * gives to each CompressionMeasureXmlAdapter. Because of EmitDefaultValue = false, an element
 * whose getter yields null is left out, while EkModule is always written.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Common.Data;
using Sybedor.Experiments.Mechanical.Compression;
using static Sybedor.LabDevices.Ring.RingTare;
using XmlInteroperation.XmlAdapters.Common;

namespace XmlInteroperation.XmlAdapters.DocxReports.Probes.Experiments;

[DataContract(Name = "CompressionExperiment", Namespace = "")]
internal sealed class CompressionExpXmlAdapter : DataObjectXmlAdapter<CompressionExperiment>
{
	/// <summary>
	/// Casts the first ring tare to RingShortData to read its height. The empty setter here, like
	/// the ones on the other properties, is there only so DataContractSerializer accepts a data
	/// member property; any value it assigns is discarded.
	/// </summary>
	[DataMember(Name = "RingHeight1", EmitDefaultValue = false)]
	private string RingHeight1
	{
		get
		{
			return NumbersRoundingExtension.Round(((RingShortData)base.DataObject.RingTare1).Height, 3);
		}
		set
		{
		}
	}

	[DataMember(Name = "RingHeight2", EmitDefaultValue = false)]
	private string RingHeight2
	{
		get
		{
			return NumbersRoundingExtension.Round(((RingShortData)base.DataObject.RingTare2).Height, 3);
		}
		set
		{
		}
	}

	/// <summary>
	/// Reads Ek.Value from the experiment and rounds it with the SoilProbeParams.Ek setting.
	/// EkModule reuses this formatted string instead of rounding again.
	/// </summary>
	[DataMember(Name = "Ek", EmitDefaultValue = false)]
	private string Ek
	{
		get
		{
            return NumbersRoundingExtension.Round(base.DataObject.Ek.Value, SoilProbeParams.Ek);
		}
		set
		{
		}
	}

	[DataMember(Name = "EkW", EmitDefaultValue = false)]
	private string EkW
	{
		get
		{
            return NumbersRoundingExtension.Round(base.DataObject.EkW.Value, SoilProbeParams.EkW);
		}
		set
		{
		}
	}

	/// <summary>
	/// Always serialized, because EmitDefaultValue is not turned off and the getter never returns
	/// null. If EkW.Value is null, the module gets notation Ek and the Ek string; otherwise it gets
	/// notation Ekw and the EkW string, each with its own fixed label.
	/// </summary>
	[DataMember(Name = "EkModule")]
	private CompressionEkModuleXmlAdapter EkModule
	{
		get
		{
			if (!base.DataObject.EkW.Value.HasValue)
			{
				return new CompressionEkModuleXmlAdapter("Модуль деформации, МПа", "Ek", Ek);
			}
			return new CompressionEkModuleXmlAdapter("Модуль деформ. в замоч. сост., МПа", "Ekw", EkW);
		}
		set
		{
		}
	}

	[DataMember(Name = "EkMk", EmitDefaultValue = false)]
	private string EkMk
	{
		get
		{
            return NumbersRoundingExtension.Round(base.DataObject.EkMk.Value, SoilProbeParams.EkMk);
		}
		set
		{
		}
	}

	[DataMember(Name = "EkMkW", EmitDefaultValue = false)]
	private string EkMkW
	{
		get
		{
            return NumbersRoundingExtension.Round(base.DataObject.EkMkW.Value, SoilProbeParams.EkMkW);
		}
		set
		{
		}
	}

	[DataMember(Name = "Epovt", EmitDefaultValue = false)]
	private string Epovt
	{
		get
		{
            return NumbersRoundingExtension.Round(base.DataObject.Epovt.Value, SoilProbeParams.Epovt);
		}
		set
		{
		}
	}

	[DataMember(Name = "EpovtW", EmitDefaultValue = false)]
	private string EpovtW
	{
		get
		{
            return NumbersRoundingExtension.Round(base.DataObject.EpovtW.Value, SoilProbeParams.EpovtW);
		}
		set
		{
		}
	}

	[DataMember(Name = "Eupr", EmitDefaultValue = false)]
	private string Eupr
	{
		get
		{
            return NumbersRoundingExtension.Round(base.DataObject.Eupr.Value, SoilProbeParams.Eupr);
		}
		set
		{
		}
	}

	[DataMember(Name = "EuprW", EmitDefaultValue = false)]
	private string EuprW
	{
		get
		{
            return NumbersRoundingExtension.Round(base.DataObject.EuprW.Value, SoilProbeParams.EuprW);
		}
		set
		{
		}
	}

	/// <summary>
	/// The Psl element is filled from StartingPSigPr, not from PSigPrProp, which feeds the PSigPr
	/// element below.
	/// </summary>
	[DataMember(Name = "Psl", EmitDefaultValue = false)]
	private string Psl
	{
		get
		{
            return NumbersRoundingExtension.Round(base.DataObject.StartingPSigPr, SoilProbeParams.Psl);
		}
		set
		{
		}
	}

	[DataMember(Name = "PSigPr", EmitDefaultValue = false)]
	private string PSigPr
	{
		get
		{
            return NumbersRoundingExtension.Round(base.DataObject.PSigPrProp, SoilProbeParams.PSigPr);
		}
		set
		{
		}
	}

	[DataMember(Name = "SigPr", EmitDefaultValue = false)]
	private string SigPr
	{
		get
		{
            return NumbersRoundingExtension.Round(base.DataObject.SigPrProp, SoilProbeParams.SigPr);
		}
		set
		{
		}
	}

	/// <summary>
	/// Element B carries KoefBeta. Like Mk, it passes 3 to Round instead of a SoilProbeParams
	/// setting.
	/// </summary>
	[DataMember(Name = "B", EmitDefaultValue = false)]
	private string B
	{
		get
		{
			return NumbersRoundingExtension.Round(base.DataObject.KoefBeta, 3);
		}
		set
		{
		}
	}

	[DataMember(Name = "Mk", EmitDefaultValue = false)]
	private string Mk
	{
		get
		{
			return NumbersRoundingExtension.Round(base.DataObject.Mk, 3);
		}
		set
		{
		}
	}

	/// <summary>
	/// Returns null when W1 is null, so the W1After element is dropped. Otherwise W1 becomes the
	/// UnitFraction of a new PercentageOrUnitFraction, which the nested adapter formats with
	/// SoilProbeParams.W.
	/// </summary>
	[DataMember(Name = "W1After", EmitDefaultValue = false)]
	private PercentageOrUnitFractionXmlAdapter W1After
	{
		get
		{
            if (base.DataObject.W1 == null)
			{
				return null;
			}
			return new PercentageOrUnitFractionXmlAdapter(new PercentageOrUnitFraction
			{
				UnitFraction = base.DataObject.W1
			}, SoilProbeParams.W, false);
		}
		set
		{
		}
	}

	/// <summary>
	/// Follows the same null check and wrapping as W1After, applied to W2.
	/// </summary>
	[DataMember(Name = "W2After", EmitDefaultValue = false)]
	private PercentageOrUnitFractionXmlAdapter W2After
	{
		get
		{
			if (base.DataObject.W2 == null)
			{
				return null;
			}
			return new PercentageOrUnitFractionXmlAdapter(new PercentageOrUnitFraction
			{
				UnitFraction = base.DataObject.W2
			}, SoilProbeParams.W, false);
		}
		set
		{
		}
	}

	/// <summary>
	/// In the P, Pd, N, E and Sr pairs below, the first and second values of each quantity are
	/// rounded with one shared SoilProbeParams setting.
	/// </summary>
	[DataMember(Name = "P1After", EmitDefaultValue = false)]
	private string P1After
	{
		get
		{
			return NumbersRoundingExtension.Round(base.DataObject.P1, SoilProbeParams.P);
		}
		set
		{
		}
	}

	[DataMember(Name = "P2After", EmitDefaultValue = false)]
	private string P2After
	{
		get
		{
			return NumbersRoundingExtension.Round(base.DataObject.P2, SoilProbeParams.P);
		}
		set
		{
		}
	}

	[DataMember(Name = "Pd1After", EmitDefaultValue = false)]
	private string Pd1After
	{
		get
		{
			return NumbersRoundingExtension.Round(base.DataObject.Pd1, SoilProbeParams.Pd);
		}
		set
		{
		}
	}

	[DataMember(Name = "Pd2After", EmitDefaultValue = false)]
	private string Pd2After
	{
		get
		{
			return NumbersRoundingExtension.Round(base.DataObject.Pd2, SoilProbeParams.Pd);
		}
		set
		{
		}
	}

	[DataMember(Name = "N1After", EmitDefaultValue = false)]
	private string N1After
	{
		get
		{
			return NumbersRoundingExtension.Round(base.DataObject.N1, SoilProbeParams.N);
		}
		set
		{
		}
	}

	[DataMember(Name = "N2After", EmitDefaultValue = false)]
	private string N2After
	{
		get
		{
			return NumbersRoundingExtension.Round(base.DataObject.N2, SoilProbeParams.N);
		}
		set
		{
		}
	}

	[DataMember(Name = "E1After", EmitDefaultValue = false)]
	private string E1After
	{
		get
		{
			return NumbersRoundingExtension.Round(base.DataObject.E1, SoilProbeParams.E);
		}
		set
		{
		}
	}

	[DataMember(Name = "E2After", EmitDefaultValue = false)]
	private string E2After
	{
		get
		{
			return NumbersRoundingExtension.Round(base.DataObject.E2, SoilProbeParams.E);
		}
		set
		{
		}
	}

	[DataMember(Name = "Sr1After", EmitDefaultValue = false)]
	private string Sr1After
	{
		get
		{
			return NumbersRoundingExtension.Round(base.DataObject.Sr1, SoilProbeParams.Sr);
		}
		set
		{
		}
	}

	[DataMember(Name = "Sr2After", EmitDefaultValue = false)]
	private string Sr2After
	{
		get
		{
			return NumbersRoundingExtension.Round(base.DataObject.Sr2, SoilProbeParams.Sr);
		}
		set
		{
		}
	}

	/// <summary>
	/// The caller sets this before serialization. The private getter is enough for
	/// DataContractSerializer to read it, and a null value omits the element.
	/// </summary>
	[DataMember(Name = "Il1After", EmitDefaultValue = false)]
	public string Il1After { private get; set; }

	[DataMember(Name = "Il2After", EmitDefaultValue = false)]
	public string Il2After { private get; set; }

	/// <summary>
	/// Not a data member, so it never reaches the XML. It only steers Measures and must be set
	/// before Measures is read.
	/// </summary>
	public bool IsOneCurveReport { private get; set; }

	[DataMember(Name = "Measures", EmitDefaultValue = false)]
	private IEnumerable<CompressionMeasureXmlAdapter> Measures
	{
		get
		{
			// Measures are treated as water-start only when the report shows one curve or no
			// second curve exists, and the starting state is Water.
			bool isWaterStartingState = IsOneCurveReport || !base.DataObject.IsSecondCurveExist;
			isWaterStartingState = isWaterStartingState && base.DataObject.StartingState == ProbeStartingStateNames.Water;
			// The first clause of the second-curve flag is the exact negation of the first clause
			// of isWaterStartingState, so a measure never gets both flags true. With a two-curve
			// report and a second curve present, every measure gets (true, false). A one-curve
			// report, or a table with no second curve, gets (false, true) for a Water start and
			// (false, false) otherwise. The query is deferred, so the table items are enumerated
			// only when the serializer walks the sequence.
			return from measure in base.DataObject.CompressionExperimentTable.CompressionExperimentTableItems
				select new CompressionMeasureXmlAdapter(measure, !IsOneCurveReport && base.DataObject.IsSecondCurveExist, isWaterStartingState);
		}
		set
		{
        }
	}
}
