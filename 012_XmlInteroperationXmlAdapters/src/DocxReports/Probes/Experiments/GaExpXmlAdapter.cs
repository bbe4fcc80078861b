/*
 * Exposes a granulometric analysis to DataContractSerializer as a GranulometryExperiment element.
 * Each Fraction property reads the Value of one diameter band from the experiment, rounds it with
 * the SoilProbeParams setting of the matching name and returns a string; Cu is rounded the same
 * way. D10 and D60 are different: they are nullable doubles filled once in the constructor and
 * written without rounding. No member sets an Order, so DataContractSerializer writes the elements
 * in alphabetical order by name, not in declaration order.
 */
using System.Runtime.Serialization;
using Common.Data;
using Sybedor.Experiments.GranAnalysis.Ga;
using XmlInteroperation.XmlAdapters.Common;

namespace XmlInteroperation.XmlAdapters.DocxReports.Probes.Experiments;

[DataContract(Name = "GranulometryExperiment", Namespace = "")]
internal sealed class GaExpXmlAdapter : DataObjectXmlAdapter<GaExperiment>
{
	/// <summary>
	/// Filled only by the Cu_Diameters call in the constructor, which is allowed to write a
	/// readonly field by ref. If the field stays null, the D10 element is omitted.
	/// </summary>
	[DataMember(Name = "D10", EmitDefaultValue = false)]
	private readonly double? _d10;

	[DataMember(Name = "D60", EmitDefaultValue = false)]
	private readonly double? _d60;

	/// <summary>
	/// Each band ties together a DataMember name, a Diameter property of the experiment and a
	/// SoilProbeParams entry. These lines are the only link between the three, so a new or renamed
	/// band must name all three consistently.
	/// </summary>
	[DataMember(Name = "FractionMore200", EmitDefaultValue = false)]
	private string FractionMore200
	{
		get
		{
            // The getter reads the experiment each time it runs, so the value reflects the
            // experiment's state at serialization, not at construction.
            return NumbersRoundingExtension.Round(base.DataObject.DiameterMore200.Value, SoilProbeParams.DiameterMore200);
		}
		set
		{
		}
	}

	[DataMember(Name = "Fraction100To200", EmitDefaultValue = false)]
	private string Fraction100To200
	{
		get
		{
            return NumbersRoundingExtension.Round(base.DataObject.DiameterFrom100To200.Value, SoilProbeParams.DiameterFrom100To200);
		}
		set
		{
		}
	}

	[DataMember(Name = "Fraction60To100", EmitDefaultValue = false)]
	private string Fraction60To100
	{
		get
		{
            return NumbersRoundingExtension.Round(base.DataObject.DiameterFrom60To100.Value, SoilProbeParams.DiameterFrom60To100);
		}
		set
		{
		}
	}

	[DataMember(Name = "Fraction40To60", EmitDefaultValue = false)]
	private string Fraction40To60
	{
		get
		{
            return NumbersRoundingExtension.Round(base.DataObject.DiameterFrom40To60.Value, SoilProbeParams.DiameterFrom40To60);
		}
		set
		{
		}
	}

	[DataMember(Name = "Fraction20To40", EmitDefaultValue = false)]
	private string Fraction20To40
	{
		get
		{
            return NumbersRoundingExtension.Round(base.DataObject.DiameterFrom20To40.Value, SoilProbeParams.DiameterFrom20To40);
		}
		set
		{
		}
	}

	[DataMember(Name = "Fraction10To20", EmitDefaultValue = false)]
	private string Fraction10To20
	{
		get
		{
            return NumbersRoundingExtension.Round(base.DataObject.DiameterFrom10To20.Value, SoilProbeParams.DiameterFrom10To20);
		}
		set
		{
		}
	}

	[DataMember(Name = "Fraction5To10", EmitDefaultValue = false)]
	private string Fraction5To10
	{
		get
		{
            return NumbersRoundingExtension.Round(base.DataObject.DiameterFrom5To10.Value, SoilProbeParams.DiameterFrom5To10);
		}
		set
		{
		}
	}

	[DataMember(Name = "Fraction2To5", EmitDefaultValue = false)]
	private string Fraction2To5
	{
		get
		{
            return NumbersRoundingExtension.Round(base.DataObject.DiameterFrom2To5.Value, SoilProbeParams.DiameterFrom2To5);
		}
		set
		{
		}
	}

	[DataMember(Name = "Fraction1To2", EmitDefaultValue = false)]
	private string Fraction1To2
	{
		get
		{
            return NumbersRoundingExtension.Round(base.DataObject.DiameterFrom1To2.Value, SoilProbeParams.DiameterFrom1To2);
		}
		set
		{
		}
	}

	[DataMember(Name = "Fraction05To1", EmitDefaultValue = false)]
	private string Fraction05To1
	{
		get
		{
            return NumbersRoundingExtension.Round(base.DataObject.DiameterFrom05To1.Value, SoilProbeParams.DiameterFrom05To1);
		}
		set
		{
		}
	}

	[DataMember(Name = "Fraction025To05", EmitDefaultValue = false)]
	private string Fraction025To05
	{
		get
		{
			// This band and its neighbours follow the pattern set by FractionMore200, differing
			// only in the property and setting they name.
			return NumbersRoundingExtension.Round(base.DataObject.DiameterFrom025To05.Value, SoilProbeParams.DiameterFrom025To05);
		}
		set
		{
		}
	}

	[DataMember(Name = "Fraction01To025", EmitDefaultValue = false)]
	private string Fraction01To025
	{
		get
		{
			return NumbersRoundingExtension.Round(base.DataObject.DiameterFrom01To025.Value, SoilProbeParams.DiameterFrom01To025);
		}
		set
		{
		}
	}

	[DataMember(Name = "Fraction005To01", EmitDefaultValue = false)]
	private string Fraction005To01
	{
		get
		{
            return NumbersRoundingExtension.Round(base.DataObject.DiameterFrom005To01.Value, SoilProbeParams.DiameterFrom005To01);
		}
		set
		{
		}
	}

	[DataMember(Name = "Fraction001To005", EmitDefaultValue = false)]
	private string Fraction001To005
	{
		get
		{
            return NumbersRoundingExtension.Round(base.DataObject.DiameterFrom001To005.Value, SoilProbeParams.DiameterFrom001To005);
		}
		set
		{
		}
	}

	[DataMember(Name = "Fraction0005To001", EmitDefaultValue = false)]
	private string Fraction0005To001
	{
		get
		{
            return NumbersRoundingExtension.Round(base.DataObject.DiameterFrom0005To001.Value, SoilProbeParams.DiameterFrom0005To001);
		}
		set
		{
		}
	}

	[DataMember(Name = "Fraction0002To0005", EmitDefaultValue = false)]
	private string Fraction0002To0005
	{
		get
		{
            return NumbersRoundingExtension.Round(base.DataObject.DiameterFrom0002To0005.Value, SoilProbeParams.DiameterFrom0002To0005);
		}
		set
		{
		}
	}

	[DataMember(Name = "Fraction0001To0002", EmitDefaultValue = false)]
	private string Fraction0001To0002
	{
		get
		{
            return NumbersRoundingExtension.Round(base.DataObject.DiameterFrom0001To0002.Value, SoilProbeParams.DiameterFrom0001To0002);
		}
		set
		{
		}
	}

	[DataMember(Name = "FractionLess0001", EmitDefaultValue = false)]
	private string FractionLess0001
	{
		get
		{
            // The last band, so it closes the band list in declaration order, though alphabetical
            // ordering places it elsewhere in the XML.
            return NumbersRoundingExtension.Round(base.DataObject.DiameterLess0001.Value, SoilProbeParams.DiameterLess0001);
		}
		set
		{
		}
	}

	/// <summary>
	/// Cu is rounded from the experiment's own Cu property, not derived here from the D10 and D60
	/// fields.
	/// </summary>
	[DataMember(Name = "Cu", EmitDefaultValue = false)]
	private string Cu
	{
		get
		{
            return NumbersRoundingExtension.Round(base.DataObject.Cu, SoilProbeParams.Cu);
		}
		set
		{
		}
	}

	/// <summary>
	/// DataObject must be set before Cu_Diameters runs, because that call is made on it. The
	/// experiment is kept by reference, so the fraction getters read it at serialization time,
	/// while D10 and D60 are captured here.
	/// </summary>
	public GaExpXmlAdapter(GaExperiment gaExperiment)
	{
		base.DataObject = gaExperiment;
		base.DataObject.Cu_Diameters(ref _d10, ref _d60);
	}
}
