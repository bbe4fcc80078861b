/*
 * Maps a SoilProbe and the experiments attached to it to and from one flat XML element for a
 * summary report, using data-contract attributes on mostly private properties. Getters of
 * experiment values return null when the probe has no such experiment, so with EmitDefaultValue
 * off the element is left out. Setters build or replace the matching object on the same probe:
 * scalar results go through CreateSimpleExperiment, which drops empty and zero values, or
 * CreateSimpleExperiment1, which keeps zero, while compound experiments travel inside their own
 * adapters. Members are read in Order sequence, and that matters where a setter needs an object an
 * earlier one created, as OrganicSubstance does with Ir.
 */
using Common.Utils;
using Sybedor.Calculates.SoilClassification.Properties.FrozenSoils;
using Sybedor.Common;
using Sybedor.Experiments;
using Sybedor.Experiments.GranAnalysis.Ad;
using Sybedor.Experiments.GranAnalysis.Aw;
using Sybedor.Experiments.GranAnalysis.Kf;
using Sybedor.Experiments.GranAnalysis.Kfmax;
using Sybedor.Experiments.GranAnalysis.Kfmin;
using Sybedor.Experiments.GranAnalysis.Kfr;
using Sybedor.Experiments.GranAnalysis.Kwrt;
using Sybedor.Experiments.GranAnalysis.Pmax;
using Sybedor.Experiments.GranAnalysis.Pmin;
using Sybedor.Experiments.Mechanical.BallStamps;
using Sybedor.Experiments.Mechanical.CompressionFrozen;
using Sybedor.Experiments.Mechanical.Efh;
using Sybedor.Experiments.Mechanical.Freezing;
using Sybedor.Experiments.Organical.Ddp;
using Sybedor.Experiments.Organical.Das;
using Sybedor.Experiments.Organical.Humus;
using Sybedor.Experiments.Organical.Ir;
using Sybedor.Experiments.Organical.J;
using Sybedor.Experiments.Physical.Pp;
using Sybedor.Experiments.Physical.Pr;
using Sybedor.Experiments.Physical.Ps;
using Sybedor.Experiments.Physical.Wh;
using Sybedor.Experiments.Physical.Wl;
using Sybedor.Experiments.Physical.Wp;
using Sybedor.Experiments.PhysicalFrozen.Cf;
using Sybedor.Experiments.PhysicalFrozen.Cth;
using Sybedor.Experiments.PhysicalFrozen.Lambdaf;
using Sybedor.Experiments.PhysicalFrozen.LambdaTh;
using Sybedor.Experiments.PhysicalFrozen.Lv;
using Sybedor.Experiments.PhysicalFrozen.Pfa;
using Sybedor.Experiments.PhysicalFrozen.Pfr;
using Sybedor.Experiments.PhysicalFrozen.Pm;
using Sybedor.Experiments.PhysicalFrozen.Tb;
using Sybedor.Experiments.PhysicalFrozen.WLess2;
using Sybedor.Experiments.PhysicalFrozen.WMore2;
using Sybedor.Experiments.PhysicalFrozen.Wm;
using Sybedor.Experiments.PhysicalFrozen.Wtot;
using Sybedor.Experiments.PhysicalFrozen.Ww;
using Sybedor.Experiments.RockySoil.CalciumCarbonate;
using Sybedor.Experiments.RockySoil.CoefficientWeathering;
using Sybedor.Experiments.RockySoil.DegreeDissolution;
using Sybedor.Experiments.RockySoil.HydrochloricAcid;
using Sybedor.Experiments.RockySoil.R;
using Sybedor.Experiments.RockySoil.Rc;
using Sybedor.Experiments.Swelling.FreeSwell;
using Sybedor.Experiments.Swelling.LoadSwell;
using Sybedor.Experiments.Mechanical.TriaxCompression;
using Sybedor.Probes;
using System;
using System.Runtime.Serialization;
using XmlInteroperation.XmlAdapters.Common;
using XmlInteroperation.XmlAdapters.Experiments;
using XmlInteroperation.XmlAdapters.Experiments.SummaryReport;
using XmlInteroperation.XmlAdapters.Experiments.TriaxCompression;

namespace XmlInteroperation.XmlAdapters.Probes
{
  /// <summary>
  /// The element is named SoilProbe and carries no XML namespace. The only public members declared
  /// here are the constructor and HoleName; every other mapped value sits on a private property,
  /// which the data-contract serializer reads and writes all the same.
  /// </summary>
  [DataContract(Name = SoilProbeXmlTag, Namespace = "")]
  internal sealed class SummaryReportSoilProbeXmlAdapter : 
    DataObjectXmlAdapter<SoilProbe>
  {
    /// <summary>
    /// Attribute arguments must be compile-time constants, hence const. The LabNumber tag carries
    /// the probe's Name, not a separate number field.
    /// </summary>
    internal const string SoilProbeXmlTag = "SoilProbe";
    internal const string HoleNameXmlTag = "HoleName";
    internal const string LabNumberXmlTag = "LabNumber";
    internal const string DepthXmlTag = "Depth";

    /// <summary>
    /// Used on the writing side: it wraps an existing probe and copies the hole's name, because the
    /// hole object itself has no member here. A probe without a hole leaves HoleName null, and the
    /// element is then omitted. When the serializer creates this adapter while reading, it does not
    /// run this constructor.
    /// </summary>
    public SummaryReportSoilProbeXmlAdapter(SoilProbe soilProbe)
    {
      InternalObject = soilProbe;

      if (soilProbe.Hole != null)
      {
        HoleName = soilProbe.Hole.Name;
      }
    }

    /// <summary>
    /// The getter returns a fresh wrapper every time and never null, so Depth is written for every
    /// probe even with EmitDefaultValue off. The setter copies the wrapped depth back onto the
    /// probe.
    /// </summary>
    [DataMember(Name = DepthXmlTag, EmitDefaultValue = false, Order = 0)]
    private DepthXmlAdapter Depth
    {
      get { return new DepthXmlAdapter { DataObject = DataObject.Depth }; }
      set { DataObject.Depth = value.DataObject; }
    }

    /// <summary>
    /// Plain auto-property: when reading, the name is stored only on the adapter, and nothing in
    /// this class passes it to the probe or looks up a hole by it.
    /// </summary>
    [DataMember(Name = HoleNameXmlTag, EmitDefaultValue = false, Order = 1)]
    public string HoleName { get; set; }

    [DataMember(Name = LabNumberXmlTag, EmitDefaultValue = false, Order = 2)]
    private string LabNumber
    {
      get { return DataObject.Name; }
      set { DataObject.Name = value; }
    }

    [DataMember(Name = "ExtractDate", EmitDefaultValue = false, Order = 3)]
    private DateTime? ExtractDate
    {
      get { return DataObject.ExtractDate; }
      set { DataObject.ExtractDate = value; }
    }

    [DataMember(Name = "T", EmitDefaultValue = false, Order = 4)]
    private double? T
    {
      get { return DataObject.T; }
      set { DataObject.T = value; }
    }

    /// <summary>
    /// Built with CreateSimpleExperiment1, so a reading of 0 still creates a Tb experiment; the Pr
    /// path below would discard it. The ?. covers a missing experiment, but once the experiment
    /// exists its Result is dereferenced directly.
    /// </summary>
    [DataMember(Name = "TbFrozen", EmitDefaultValue = false, Order = 5)]
    private double? TbFrozen
    {
      get { return DataObject.TbExperiment?.Result.Value; }
      set { DataObject.TbExperiment = CreateSimpleExperiment1<TbExperiment>(value); }
    }

    /// <summary>
    /// With EmitDefaultValue off, false is never written, so when reading, an absent element leaves
    /// the probe's current flag untouched instead of forcing it to false. Frozen behaves the same
    /// way.
    /// </summary>
    [DataMember(Name = "Broken", EmitDefaultValue = false, Order = 6)]
    private bool Broken
    {
      get { return DataObject.Broken; }
      set { DataObject.Broken = value; }
    }

    [DataMember(Name = "Frozen", EmitDefaultValue = false, Order = 7)]
    private bool Frozen
    {
      get { return DataObject.Frozen; }
      set { DataObject.Frozen = value; }
    }

    [DataMember(Name = "FrozenSoilCryogenicTexture", EmitDefaultValue = false, Order = 8)]
    private FrozenSoilByCryogenicTexture.Properties FrozenSoilCryogenicTexture
    {
      get { return DataObject.FrozenSoilCryogenicTexture; }
      set { DataObject.FrozenSoilCryogenicTexture = value; }
    }

    /// <summary>
    /// This is the only member without EmitDefaultValue = false, so the soil type is written even
    /// when it equals the enum's default value.
    /// </summary>
    [DataMember(Name = "SoilType", Order = 9)]
    private SoilProbe.SoilType Type
    {
      get { return DataObject.Type; }
      set { DataObject.Type = value; }
    }

    [DataMember(Name = "RockSoilType", EmitDefaultValue = false, Order = 10)]
    private string RockSoilType
    {
      get { return DataObject.RockSoilType; }
      set { DataObject.RockSoilType = value; }
    }

    /// <summary>
    /// Writes straight into the probe's existing Kd object instead of building an experiment. A
    /// zero is therefore kept, and this adapter never replaces Kd itself.
    /// </summary>
    [DataMember(Name = "KdMultiply", EmitDefaultValue = false, Order = 11)]
    private double? KdMultiply
    {
      get { return DataObject.Kd.Multiply; }
      set { DataObject.Kd.Multiply = value; }
    }

    [DataMember(Name = "KdMinus", EmitDefaultValue = false, Order = 12)]
    private double? KdMinus
    {
      get { return DataObject.Kd.Minus; }
      set { DataObject.Kd.Minus = value; }
    }

    /// <summary>
    /// The read side uses the probe's W value, but the write side sets the W experiment WExp, so
    /// the two sides touch different members of the probe. Only UnitFraction of the wrapper is used
    /// in either direction.
    /// </summary>
    [DataMember(Name = "W", EmitDefaultValue = false, Order = 13)]
    private PercentageOrUnitFraction W
    {
      get
      {
        // W is a nullable value here. The members below instead check whether their experiment
        // object is null.
        if (!DataObject.W.HasValue)
        {
          return null;
        }
        else
        {
          return new PercentageOrUnitFraction { UnitFraction = DataObject.W };
        }
      }
      // Example: a UnitFraction of 0.25 gives a WExp whose Result holds 0.25. A fraction of 0
      // makes CreateSimpleExperiment return default, which clears WExp.
      set { DataObject.WExp = CreateSimpleExperiment<Sybedor.Experiments.Physical.W.WExperiment>(value.UnitFraction); }
    }

    /// <summary>
    /// Pattern shared by the moisture members down to Wh and by the frozen ones: a missing
    /// experiment gives null and no element. Otherwise the experiment's Result.Value is exposed as
    /// a unit fraction, and the setter replaces the whole experiment with a new one.
    /// </summary>
    [DataMember(Name = "WLess2", EmitDefaultValue = false, Order = 14)]
    private PercentageOrUnitFraction WLess2
    {
      get
      {
        if (DataObject.WLess2 == null)
        {
          return null;
        }
        else
        {
          return new PercentageOrUnitFraction { UnitFraction = DataObject.WLess2.Result.Value };
        }
      }
      set { DataObject.WLess2 = CreateSimpleExperiment<WLess2Experiment>(value.UnitFraction); }
    }

    [DataMember(Name = "WMore2", EmitDefaultValue = false, Order = 15)]
    private PercentageOrUnitFraction WMore2
    {
      get
      {
        if (DataObject.WMore2 == null)
        {
          return null;
        }
        else
        {
          return new PercentageOrUnitFraction { UnitFraction = DataObject.WMore2.Result.Value };
        }
      }
      set { DataObject.WMore2 = CreateSimpleExperiment<WMore2Experiment>(value.UnitFraction); }
    }

    [DataMember(Name = "Wl", EmitDefaultValue = false, Order = 16)]
    private PercentageOrUnitFraction Wl
    {
      get
      {
        if (DataObject.Wl == null)
        {
          return null;
        }
        else
        {
          return new PercentageOrUnitFraction { UnitFraction = DataObject.Wl.Result.Value };
        }
      }
      set { DataObject.Wl = CreateSimpleExperiment<WlExperiment>(value.UnitFraction); }
    }

    [DataMember(Name = "Wp", EmitDefaultValue = false, Order = 17)]
    private PercentageOrUnitFraction Wp
    {
      get
      {
        if (DataObject.Wp == null)
        {
          return null;
        }
        else
        {
          return new PercentageOrUnitFraction { UnitFraction = DataObject.Wp.Result.Value };
        }
      }
      set { DataObject.Wp = CreateSimpleExperiment<WpExperiment>(value.UnitFraction); }
    }

    [DataMember(Name = "Wh", EmitDefaultValue = false, Order = 18)]
    private PercentageOrUnitFraction Wh
    {
      get
      {
        if (DataObject.Wh == null)
        {
          return null;
        }
        else
        {
          return new PercentageOrUnitFraction { UnitFraction = DataObject.Wh.Result.Value };
        }
      }
      set { DataObject.Wh = CreateSimpleExperiment<WhExperiment>(value.UnitFraction); }
    }

    /// <summary>
    /// Same pattern for plain doubles. The setter always swaps in a newly created experiment, so
    /// whatever else the old Pr experiment held does not survive a read. A value of 0 leaves Pr
    /// cleared.
    /// </summary>
    [DataMember(Name = "Pr", EmitDefaultValue = false, Order = 19)]
    private double? Pr
    {
      get
      {
        if (DataObject.Pr == null)
        {
          return null;
        }
        else
        {
          return DataObject.Pr.Result.Value;
        }
      }
      set { DataObject.Pr = CreateSimpleExperiment<PrExperiment>(value); }
    }

    [DataMember(Name = "Pp", EmitDefaultValue = false, Order = 20)]
    private double? Pp
    {
      get
      {
        if (DataObject.Pp == null)
        {
          return null;
        }
        else
        {
          return DataObject.Pp.Result.Value;
        }
      }
      set { DataObject.Pp = CreateSimpleExperiment<PpExperiment>(value); }
    }

    /// <summary>
    /// As with W, the getter reads the probe's Ps value while the setter writes PsExperiment.
    /// </summary>
    [DataMember(Name = "Ps", EmitDefaultValue = false, Order = 21)]
    private double? Ps
    {
      get { return DataObject.Ps; }
      set { DataObject.PsExperiment = CreateSimpleExperiment<PsExperiment>(value); }
    }

    [DataMember(Name = "WtotFrozen", EmitDefaultValue = false, Order = 22)]
    private PercentageOrUnitFraction WtotFrozen
    {
      get
      {
        if (DataObject.WtotFrozen == null)
        {
          return null;
        }
        else
        {
          return new PercentageOrUnitFraction { UnitFraction = DataObject.WtotFrozen.Result.Value };
        }
      }
      set { DataObject.WtotFrozen = CreateSimpleExperiment<WtotExperiment>(value.UnitFraction); }
    }

    [DataMember(Name = "WmFrozen", EmitDefaultValue = false, Order = 23)]
    private PercentageOrUnitFraction WmFrozen
    {
      get
      {
        if (DataObject.WmFrozen == null)
        {
          return null;
        }
        else
        {
          return new PercentageOrUnitFraction { UnitFraction = DataObject.WmFrozen.Result.Value };
        }
      }
      set { DataObject.WmFrozen = CreateSimpleExperiment<WmExperiment>(value.UnitFraction); }
    }

    /// <summary>
    /// Built with CreateSimpleExperiment1, so a fraction of 0 is kept as an experiment instead of
    /// being dropped. TbFrozen is the only other member built this way.
    /// </summary>
    [DataMember(Name = "WwFrozen", EmitDefaultValue = false, Order = 24)]
    private PercentageOrUnitFraction WwFrozen
    {
      get
      {
        if (DataObject.WwExperiment == null)
        {
          return null;
        }
        else
        {
          return new PercentageOrUnitFraction { UnitFraction = DataObject.WwExperiment.Result.Value };
        }
      }
      set { DataObject.WwExperiment = CreateSimpleExperiment1<WwExperiment>(value.UnitFraction); }
    }

    /// <summary>
    /// The tag and experiment names differ here: PrFrozen builds a PfrExperiment, and PaFrozen
    /// below builds a PfaExperiment.
    /// </summary>
    [DataMember(Name = "PrFrozen", EmitDefaultValue = false, Order = 25)]
    private double? PrFrozen
    {
      get
      {
        if (DataObject.PrFrozen == null)
        {
          return null;
        }
        else
        {
          return DataObject.PrFrozen.Result.Value;
        }
      }
      set { DataObject.PrFrozen = CreateSimpleExperiment<PfrExperiment>(value); }
    }

    [DataMember(Name = "PaFrozen", EmitDefaultValue = false, Order = 26)]
    private double? PaFrozen
    {
      get
      {
        if (DataObject.PaFrozen == null)
        {
          return null;
        }
        else
        {
          return DataObject.PaFrozen.Result.Value;
        }
      }
      set { DataObject.PaFrozen = CreateSimpleExperiment<PfaExperiment>(value); }
    }

    [DataMember(Name = "PmFrozen", EmitDefaultValue = false, Order = 27)]
    private double? PmFrozen
    {
      get
      {
        if (DataObject.PmFrozen == null)
        {
          return null;
        }
        else
        {
          return DataObject.PmFrozen.Result.Value;
        }
      }
      set { DataObject.PmFrozen = CreateSimpleExperiment<PmExperiment>(value); }
    }

    [DataMember(Name = "Cf", EmitDefaultValue = false, Order = 28)]
    private double? Cf
    {
      get
      {
        if (DataObject.CfExperiment == null)
        {
          return null;
        }
        else
        {
          return DataObject.CfExperiment.Result.Value;
        }
      }
      set { DataObject.CfExperiment = CreateSimpleExperiment<CfExperiment>(value); }
    }

    [DataMember(Name = "Cth", EmitDefaultValue = false, Order = 29)]
    private double? Cth
    {
      get
      {
        if (DataObject.CthExperiment == null)
        {
          return null;
        }
        else
        {
          return DataObject.CthExperiment.Result.Value;
        }
      }
      set { DataObject.CthExperiment = CreateSimpleExperiment<CthExperiment>(value); }
    }

    [DataMember(Name = "Lambdaf", EmitDefaultValue = false, Order = 30)]
    private double? Lambdaf
    {
      get
      {
        if (DataObject.LambdafExperiment == null)
        {
          return null;
        }
        else
        {
          return DataObject.LambdafExperiment.Result.Value;
        }
      }
      set { DataObject.LambdafExperiment = CreateSimpleExperiment<LambdafExperiment>(value); }
    }

    [DataMember(Name = "LambdaTh", EmitDefaultValue = false, Order = 31)]
    private double? LambdaTh
    {
      get
      {
        if (DataObject.LambdaThExperiment == null)
        {
          return null;
        }
        else
        {
          return DataObject.LambdaThExperiment.Result.Value;
        }
      }
      set { DataObject.LambdaThExperiment = CreateSimpleExperiment<LambdaThExperiment>(value); }
    }

    [DataMember(Name = "Lv", EmitDefaultValue = false, Order = 32)]
    private double? Lv
    {
      get
      {
        if (DataObject.LvExperiment == null)
        {
          return null;
        }
        else
        {
          return DataObject.LvExperiment.Result.Value;
        }
      }
      set { DataObject.LvExperiment = CreateSimpleExperiment<LvExperiment>(value); }
    }

    /// <summary>
    /// Ir has Order 33 and OrganicSubstance has Order 34, so Ir is created first while reading. The
    /// next setter depends on that order.
    /// </summary>
    [DataMember(Name = "Ir", EmitDefaultValue = false, Order = 33)]
    private double? Ir
    {
      get
      {
        if (DataObject.Ir == null)
        {
          return null;
        }
        else
        {
          return DataObject.Ir.Result.Value;
        }
      }
      set { DataObject.Ir = CreateSimpleExperiment<IrExperiment>(value); }
    }

    /// <summary>
    /// Stored on the Ir experiment rather than on the probe. With no Ir, the getter reports None.
    /// </summary>
    [DataMember(Name = "OrganicSubstance", EmitDefaultValue = false, Order = 34)]
    private IrOrganicSubstance OrganicSubstance
    {
      get
      {
        if (DataObject.Ir == null)
        {
          return IrOrganicSubstance.None;
        }
        else
        {
          return DataObject.Ir.OrganicSubstance;
        }
      }
      // If Ir is absent, or was dropped because its value was zero, the substance has nowhere to
      // go and is discarded without notice. Moving this member ahead of Ir in Order would discard
      // it on every read.
      set
      {
        var ir = DataObject.Ir;
        if (ir == null)
        {
          return;
        }
        ir.OrganicSubstance = value;
      }
    }

    [DataMember(Name = "Das", EmitDefaultValue = false, Order = 35)]
    private double? Das
    {
      get
      {
        if (DataObject.Das == null)
        {
          return null;
        }
        else
        {
          return DataObject.Das.Result.Value;
        }
      }
      set { DataObject.Das = CreateSimpleExperiment<DasExperiment>(value); }
    }

    [DataMember(Name = "Ddp", EmitDefaultValue = false, Order = 36)]
    private double? Ddp
    {
      get
      {
        if (DataObject.Ddp == null)
        {
          return null;
        }
        else
        {
          return DataObject.Ddp.Result.Value;
        }
      }
      set { DataObject.Ddp = CreateSimpleExperiment<DdpExperiment>(value); }
    }

    [DataMember(Name = "Humus", EmitDefaultValue = false, Order = 37)]
    private double? Humus
    {
      get
      {
        if (DataObject.Humus == null)
        {
          return null;
        }
        else
        {
          return DataObject.Humus.Result.Value;
        }
      }
      set { DataObject.Humus = CreateSimpleExperiment<HumusExperiment>(value); }
    }

    [DataMember(Name = "J", EmitDefaultValue = false, Order = 38)]
    private double? J
    {
      get
      {
        if (DataObject.J == null)
        {
          return null;
        }
        else
        {
          return DataObject.J.Result.Value;
        }
      }
      set { DataObject.J = CreateSimpleExperiment<JExperiment>(value); }
    }

    /// <summary>
    /// Compound experiments go through their own adapters. The getter makes a new wrapper around
    /// the probe's existing object on each call, and the setter takes the deserialized object out
    /// of the wrapper and replaces the probe's one outright.
    /// </summary>
    [DataMember(Name = "Compression", EmitDefaultValue = false, Order = 39)]
    private SummaryReportCompressExpXmlAdapter Compression
    {
      get
      {
        if (DataObject.Compression == null)
        {
          return null;
        }
        else
        {
          return new SummaryReportCompressExpXmlAdapter { DataObject = DataObject.Compression };
        }
      }
      set { DataObject.Compression = value.DataObject; }
    }

    /// <summary>
    /// The six shift variants share one generic adapter. Its type argument fixes which shift
    /// experiment class each element maps to, so the variants cannot be swapped between tags.
    /// </summary>
    [DataMember(Name = "ShiftKp", EmitDefaultValue = false, Order = 40)]
    private ShiftExperimentXmlAdapter<Sybedor.Experiments.Mechanical.Shift.ShiftExperimentKp> ShiftKp
    {
      get
      {
        var shift = DataObject.ShiftKp;
        if (shift == null)
        {
          return null;
        }
        return new ShiftExperimentXmlAdapter<Sybedor.Experiments.Mechanical.Shift.ShiftExperimentKp>
        { DataObject = shift };
      }
      set { DataObject.ShiftKp = value.DataObject; }
    }

    [DataMember(Name = "ShiftKv", EmitDefaultValue = false, Order = 41)]
    private ShiftExperimentXmlAdapter<Sybedor.Experiments.Mechanical.Shift.ShiftExperimentKv> ShiftKv
    {
      get
      {
        var shift = DataObject.ShiftKv;
        if (shift == null)
        {
          return null;
        }
        return new ShiftExperimentXmlAdapter<Sybedor.Experiments.Mechanical.Shift.ShiftExperimentKv>
        { DataObject = shift };
      }
      set { DataObject.ShiftKv = value.DataObject; }
    }

    [DataMember(Name = "ShiftKzv", EmitDefaultValue = false, Order = 42)]
    private ShiftExperimentXmlAdapter<Sybedor.Experiments.Mechanical.Shift.ShiftExperimentKzv> ShiftKzv
    {
      get
      {
        var shift = DataObject.ShiftKzv;
        if (shift == null)
        {
          return null;
        }
        return new ShiftExperimentXmlAdapter<Sybedor.Experiments.Mechanical.Shift.ShiftExperimentKzv>
        { DataObject = shift };
      }
      set { DataObject.ShiftKzv = value.DataObject; }
    }

    [DataMember(Name = "ShiftNp", EmitDefaultValue = false, Order = 43)]
    private ShiftExperimentXmlAdapter<Sybedor.Experiments.Mechanical.Shift.ShiftExperimentNp> ShiftNp
    {
      get
      {
        var shift = DataObject.ShiftNp;
        if (shift == null)
        {
          return null;
        }
        return new ShiftExperimentXmlAdapter<Sybedor.Experiments.Mechanical.Shift.ShiftExperimentNp>
        { DataObject = shift };
      }
      set { DataObject.ShiftNp = value.DataObject; }
    }

    [DataMember(Name = "ShiftNv", EmitDefaultValue = false, Order = 44)]
    private ShiftExperimentXmlAdapter<Sybedor.Experiments.Mechanical.Shift.ShiftExperimentNv> ShiftNv
    {
      get
      {
        var shift = DataObject.ShiftNv;
        if (shift == null)
        {
          return null;
        }
        return new ShiftExperimentXmlAdapter<Sybedor.Experiments.Mechanical.Shift.ShiftExperimentNv>
        { DataObject = shift };
      }
      set { DataObject.ShiftNv = value.DataObject; }
    }

    [DataMember(Name = "ShiftNzv", EmitDefaultValue = false, Order = 45)]
    private ShiftExperimentXmlAdapter<Sybedor.Experiments.Mechanical.Shift.ShiftExperimentNzv> ShiftNzv
    {
      get
      {
        var shift = DataObject.ShiftNzv;
        if (shift == null)
        {
          return null;
        }
        return new ShiftExperimentXmlAdapter<Sybedor.Experiments.Mechanical.Shift.ShiftExperimentNzv>
        { DataObject = shift };
      }
      set { DataObject.ShiftNzv = value.DataObject; }
    }

    [DataMember(Name = "Shrink", EmitDefaultValue = false, Order = 46)]
    private ShrinkExperimentXmlAdapter Shrink
    {
      get
      {
        if (DataObject.Shrink == null)
        {
          return null;
        }
        return new ShrinkExperimentXmlAdapter
        { DataObject = DataObject.Shrink };
      }
      set { DataObject.Shrink = value.DataObject; }
    }

    [DataMember(Name = "ChemistrySoilExperiment", EmitDefaultValue = false, Order = 47)]
    private ChemistrySoilExperimentXmlAdapter ChemistrySoilExperiment
    {
      get
      {
        if (DataObject.Chemistry == null)
        {
          return null;
        }
        return new ChemistrySoilExperimentXmlAdapter
        { DataObject = DataObject.Chemistry };
      }
      set { DataObject.Chemistry = value.DataObject; }
    }

    [DataMember(Name = "GranulometryDistribution", EmitDefaultValue = false, Order = 48)]
    private SummaryReportGaExpXmlAdapter GranulometryDistribution
    {
      get
      {
        if (DataObject.Gran == null)
        {
          return null;
        }
        return new SummaryReportGaExpXmlAdapter
        { DataObject = DataObject.Gran };
      }
      set { DataObject.Gran = value.DataObject; }
    }

    [DataMember(Name = "Pmin", EmitDefaultValue = false, Order = 49)]
    private double? Pmin
    {
      get
      {
        if (DataObject.Pmin == null)
        {
          return null;
        }
        else
        {
          return DataObject.Pmin.Result.Value;
        }
      }
      set { DataObject.Pmin = CreateSimpleExperiment<PminExperiment>(value); }
    }

    [DataMember(Name = "Pmax", EmitDefaultValue = false, Order = 50)]
    private double? Pmax
    {
      get
      {
        if (DataObject.Pmax == null)
        {
          return null;
        }
        else
        {
          return DataObject.Pmax.Result.Value;
        }
      }
      set { DataObject.Pmax = CreateSimpleExperiment<PmaxExperiment>(value); }
    }

    [DataMember(Name = "Kfr", EmitDefaultValue = false, Order = 51)]
    private double? Kfr
    {
      get
      {
        if (DataObject.Kfr == null)
        {
          return null;
        }
        else
        {
          return DataObject.Kfr.Result.Value;
        }
      }
      set { DataObject.Kfr = CreateSimpleExperiment<KfrExperiment>(value); }
    }

    [DataMember(Name = "Kf", EmitDefaultValue = false, Order = 52)]
    private double? Kf
    {
      get
      {
        if (DataObject.Kf == null)
        {
          return null;
        }
        else
        {
          return DataObject.Kf.Result.Value;
        }
      }
      set { DataObject.Kf = CreateSimpleExperiment<KfExperiment>(value); }
    }

    [DataMember(Name = "Kfmin", EmitDefaultValue = false, Order = 53)]
    private double? Kfmin
    {
      get
      {
        if (DataObject.KfMin == null)
        {
          return null;
        }
        else
        {
          return DataObject.KfMin.Result.Value;
        }
      }
      set { DataObject.KfMin = CreateSimpleExperiment<KfminExperiment>(value); }
    }

    [DataMember(Name = "Kfmax", EmitDefaultValue = false, Order = 54)]
    private double? Kfmax
    {
      get
      {
        if (DataObject.KfMax == null)
        {
          return null;
        }
        else
        {
          return DataObject.KfMax.Result.Value;
        }
      }
      set { DataObject.KfMax = CreateSimpleExperiment<KfmaxExperiment>(value); }
    }

    [DataMember(Name = "Kwrt", EmitDefaultValue = false, Order = 55)]
    private double? Kwrt
    {
      get
      {
        if (DataObject.Kwrt == null)
        {
          return null;
        }
        else
        {
          return DataObject.Kwrt.Result.Value;
        }
      }
      set { DataObject.Kwrt = CreateSimpleExperiment<KwrtExperiment>(value); }
    }

    [DataMember(Name = "Ad", EmitDefaultValue = false, Order = 56)]
    private double? Ad
    {
      get
      {
        if (DataObject.Ad == null)
        {
          return null;
        }
        else
        {
          return DataObject.Ad.Result.Value;
        }
      }
      set { DataObject.Ad = CreateSimpleExperiment<AdExperiment>(value); }
    }

    [DataMember(Name = "Aw", EmitDefaultValue = false, Order = 57)]
    private double? Aw
    {
      get
      {
        if (DataObject.Aw == null)
        {
          return null;
        }
        else
        {
          return DataObject.Aw.Result.Value;
        }
      }
      set { DataObject.Aw = CreateSimpleExperiment<AwExperiment>(value); }
    }

    [DataMember(Name = "R", EmitDefaultValue = false, Order = 58)]
    private double? R
    {
      get
      {
        if (DataObject.R == null)
        {
          return null;
        }
        else
        {
          return DataObject.R.Result.Value;
        }
      }
      set { DataObject.R = CreateSimpleExperiment<RExperiment>(value); }
    }

    [DataMember(Name = "Rw", EmitDefaultValue = false, Order = 59)]
    private double? Rw
    {
      get
      {
        if (DataObject.Rw == null)
        {
          return null;
        }
        else
        {
          return DataObject.Rw.Result.Value;
        }
      }
      set { DataObject.Rw = CreateSimpleExperiment<RwExperiment>(value); }
    }

    [DataMember(Name = "Rc", EmitDefaultValue = false, Order = 60)]
    private double? Rc
    {
      get
      {
        if (DataObject.RcExperiment == null)
        {
          return null;
        }
        else
        {
          return DataObject.RcExperiment.Result.Value;
        }
      }
      set { DataObject.RcExperiment = CreateSimpleExperiment<RcExperiment>(value); }
    }

    [DataMember(Name = "Rcw", EmitDefaultValue = false, Order = 61)]
    private double? Rcw
    {
      get
      {
        if (DataObject.RcWExperiment == null)
        {
          return null;
        }
        else
        {
          return DataObject.RcWExperiment.Result.Value;
        }
      }
      set { DataObject.RcWExperiment = CreateSimpleExperiment<RcWExperiment>(value); }
    }

    [DataMember(Name = "CaCo3", EmitDefaultValue = false, Order = 62)]
    private double? CaCo3
    {
      get
      {
        if (DataObject.CaCo3 == null)
        {
          return null;
        }
        else
        {
          return DataObject.CaCo3.Result.Value;
        }
      }
      set { DataObject.CaCo3 = CreateSimpleExperiment<CalciumCarbonateExperiment>(value); }
    }

    /// <summary>
    /// Carries an enum reaction type rather than a number. The setter ignores a null value and
    /// otherwise builds the HCl experiment directly with new, not through ExperimentsCreator as the
    /// numeric members do, and it sets no ManualInput flag.
    /// </summary>
    [DataMember(Name = "HClReaction", EmitDefaultValue = false, Order = 63)]
    private HydrochloricAcidExperiment.AcidReaction? HClReaction
    {
      get
      {
        if (DataObject.HCl == null)
        {
          return null;
        }
        else
        {
          return DataObject.HCl.AcidReactionsType;
        }
      }
      set
      {
        if (!value.HasValue)
        {
          return;
        }
        DataObject.HCl = new HydrochloricAcidExperiment { AcidReactionsType = value.Value };
      }
    }

    [DataMember(Name = "Kwr", EmitDefaultValue = false, Order = 64)]
    private double? Kwr
    {
      get
      {
        if (DataObject.Kwr == null)
        {
          return null;
        }
        else
        {
          return DataObject.Kwr.Result.Value;
        }
      }
      set { DataObject.Kwr = CreateSimpleExperiment<CoefficientWeatheringExperiment>(value); }
    }

    [DataMember(Name = "Qsr", EmitDefaultValue = false, Order = 65)]
    private double? Qsr
    {
      get
      {
        if (DataObject.Qsr == null)
        {
          return null;
        }
        else
        {
          return DataObject.Qsr.Result.Value;
        }
      }
      set { DataObject.Qsr = CreateSimpleExperiment<DegreeDissolutionExperiment>(value); }
    }

    [DataMember(Name = "MaxDensityWet", EmitDefaultValue = false, Order = 66)]
    private MaxDensityWetExperimentXmlAdapter MaxDensityWet
    {
      get
      {
        if (DataObject.MaxDensityWet == null)
        {
          return null;
        }
        else
        {
          return new MaxDensityWetExperimentXmlAdapter
          {
            DataObject = DataObject.MaxDensityWet
          };
        }
      }
      set { DataObject.MaxDensityWet = value.DataObject; }
    }

    /// <summary>
    /// Not a data member. This lazily created FreeSwellExperiment is shared by the Eswo and Wsw
    /// setters. The first access creates it with ManualInput set and stores it on the probe, and
    /// the second setter then fills that same instance, so both values end up in one experiment.
    /// </summary>
    private Sybedor.Experiments.Swelling.FreeSwell.FreeSwellExperiment FreeSwell
    {
      get { return DataObject.FreeSwell ?? (DataObject.FreeSwell = new FreeSwellExperiment { ManualInput = true }); }
    }

    /// <summary>
    /// The getter reads the probe-level value, so writing never triggers the lazy creation above.
    /// Only the setter does, and a call creates the experiment even when the value is null.
    /// </summary>
    [DataMember(Name = "Eswo", EmitDefaultValue = false, Order = 67)]
    private double? Eswo
    {
      get { return DataObject.Eswo; }
      set { FreeSwell.Eswo.Value = value; }
    }

    [DataMember(Name = "Wsw", EmitDefaultValue = false, Order = 68)]
    private double? Wsw
    {
      get { return DataObject.Wsw; }
      set { FreeSwell.Wsw.Value = value; }
    }

    /// <summary>
    /// Unlike Eswo and Wsw, each call builds a new LoadSwellExperiment with ManualInput set and
    /// replaces the probe's one. An existing load-swell experiment is overwritten rather than
    /// filled.
    /// </summary>
    [DataMember(Name = "Psw", EmitDefaultValue = false, Order = 69)]
    private double? Psw
    {
      get { return DataObject.Psw; }
      set
      {
        var swelling = new LoadSwellExperiment { ManualInput = true };
        swelling.Psw.Value = value;
        DataObject.LoadSwell = swelling;
      }
    }

    /// <summary>
    /// Same replace-on-set approach for the ball stamp experiment. The getter reads Ceq from
    /// whatever ball stamp experiment the probe already has.
    /// </summary>
    [DataMember(Name = "Ceq", EmitDefaultValue = false, Order = 70)]
    private double? Ceq
    {
      get
      {
        if (DataObject.BallStamp == null)
          return null;
        else
          return DataObject.BallStamp.Ceq.Value;
      }
      set
      {
        var ballStamp = new BallStampsExperiment { ManualInput = true };
        ballStamp.Ceq.Value = value;
        DataObject.BallStamp = ballStamp;
      }
    }
    [DataMember(Name = "Thaw", EmitDefaultValue = false, Order = 71)]
    private ThawExperimentXmlAdapter Thaw
    {
      get
      {
        if (DataObject.Thaw == null)
          return null;
        else
          return new ThawExperimentXmlAdapter
          {
            DataObject = DataObject.Thaw
          };
      }
      set { DataObject.Thaw = value.DataObject; }
    }
    [DataMember(Name = "Efh", EmitDefaultValue = false, Order = 72)]
    private double? Efh
    {
      get
      {
        if (DataObject.Efh == null)
          return null;
        else
          return DataObject.Efh.Result.Value;
      }
      set { DataObject.Efh = CreateSimpleExperiment<EfhExperiment>(value); }
    }

    /// <summary>
    /// Same lazy pattern as FreeSwell, and only EFrozen uses it. After a read, the experiment
    /// therefore exists only if an EFrozen element was present.
    /// </summary>
    private CompressionFrozenExperiment CompressionFrozen
    {
      get { return DataObject.CompressionFrozen ?? (DataObject.CompressionFrozen = new CompressionFrozenExperiment { ManualInput = true }); }
    }

    /// <summary>
    /// The getter checks the probe field, not the lazy property, because going through
    /// CompressionFrozen would create and attach an empty experiment while writing.
    /// </summary>
    [DataMember(Name = "EFrozen", EmitDefaultValue = false, Order = 73)]
    private double? EFrozen
    {
      get
      {
        if (DataObject.CompressionFrozen == null)
          return null;
        else
          return DataObject.CompressionFrozen.Ef.Value;
      }
      set { CompressionFrozen.Ef.Value = value; }
    }

    /// <summary>
    /// The Sm, Sc and Ss freezing experiments are each created lazily and each fed by one member
    /// only: R_Metal, R_Cement and R_Soil write the Raf value of their own experiment. As with
    /// EFrozen, the getters check the probe field so that writing leaves the probe unchanged.
    /// </summary>
    private FreezingExperimentSm FreezingSm
    {
      get { return DataObject.FreezingSm ?? (DataObject.FreezingSm = new FreezingExperimentSm { ManualInput = true }); }
    }

    [DataMember(Name = "R_Metal", EmitDefaultValue = false, Order = 74)]
    private double? R_Metal
    {
      get
      {
        if (DataObject.FreezingSm == null)
          return null;
        else
          return DataObject.FreezingSm.Raf.Value;
      }
      set { FreezingSm.Raf.Value = value; }
    }

    private FreezingExperimentSc FreezingSc
    {
      get { return DataObject.FreezingSc ?? (DataObject.FreezingSc = new FreezingExperimentSc { ManualInput = true }); }
    }

    [DataMember(Name = "R_Cement", EmitDefaultValue = false, Order = 75)]
    private double? R_Cement
    {
      get
      {
        if (DataObject.FreezingSc == null)
          return null;
        else
          return DataObject.FreezingSc.Raf.Value;
      }
      set { FreezingSc.Raf.Value = value; }
    }

    private FreezingExperimentSs FreezingSs
    {
      get { return DataObject.FreezingSs ?? (DataObject.FreezingSs = new FreezingExperimentSs { ManualInput = true }); }
    }

    [DataMember(Name = "R_Soil", EmitDefaultValue = false, Order = 76)]
    private double? R_Soil
    {
      get
      {
        if (DataObject.FreezingSs == null)
          return null;
        else
          return DataObject.FreezingSs.Raf.Value;
      }
      set { FreezingSs.Raf.Value = value; }
    }

    /// <summary>
    /// The three triaxial variants each have a dedicated adapter type and use the same wrap and
    /// unwrap approach as Compression.
    /// </summary>
    [DataMember(Name = "TriaxialNn", EmitDefaultValue = false, Order = 77)]
    private TriaxCompressExperimentNnXmlAdapter TriaxialNn
    {
      get
      {
        if (DataObject.TriaxCompressExperimentNn == null)
          return null;
        else
          return new TriaxCompressExperimentNnXmlAdapter
          {
            DataObject = DataObject.TriaxCompressExperimentNn
          };
      }
      set { DataObject.TriaxCompressExperimentNn = value.DataObject; }
    }

    [DataMember(Name = "TriaxialKn", EmitDefaultValue = false, Order = 78)]
    private TriaxCompressExperimentKnXmlAdapter TriaxialKn
    {
      get
      {
        if (DataObject.TriaxCompressExperimentKn == null)
          return null;
        else
          return new TriaxCompressExperimentKnXmlAdapter
          {
            DataObject = DataObject.TriaxCompressExperimentKn
          };
      }
      set { DataObject.TriaxCompressExperimentKn = value.DataObject; }
    }

    [DataMember(Name = "TriaxialKd", EmitDefaultValue = false, Order = 79)]
    private TriaxCompressExperimentKdXmlAdapter TriaxialKd
    {
      get
      {
        if (DataObject.TriaxCompressExperimentKd == null)
          return null;
        else
          return new TriaxCompressExperimentKdXmlAdapter
          {
            DataObject = DataObject.TriaxCompressExperimentKd
          };
      }
      set { DataObject.TriaxCompressExperimentKd = value.DataObject; }
    }

    /// <summary>
    /// Builds a one-value experiment for the numeric setters. A missing value, or one that
    /// MathUtils.IsZero accepts at tolerance 1e-07, returns default(T) (null for a class type)
    /// instead, so the setter clears the probe's experiment. Example: Pr 2.65 yields a PrExperiment
    /// whose Result holds 2.65, while Pr 0 clears DataObject.Pr, and the next write omits the
    /// element.
    /// </summary>
    private static T CreateSimpleExperiment<T>(double? result) 
      where T : CommonModel.SyncObject, IGeoSyncObject, ISimpleExperimentResult, new()
    {
      if (!result.HasValue || MathUtils.IsZero(result.Value, 1e-07))
        return default(T);
      // The cast requires Result to be an ExperimentResult<double?> at run time; any other result
      // type throws InvalidCastException.
      var exp = ExperimentsCreator.CreateExperiment<T>(true);
      ((ExperimentResult<double?>)exp.Result).Value = result;
      return exp;
    }

    /// <summary>
    /// Same as CreateSimpleExperiment, except that only a missing value is dropped, so 0 becomes a
    /// real experiment. Example: TbFrozen 0 gives a TbExperiment with Result 0, which the getter
    /// reports as 0, and the element is written again on the next save.
    /// </summary>
    private static T CreateSimpleExperiment1<T>(double? result)
      where T : CommonModel.SyncObject, IGeoSyncObject, ISimpleExperimentResult, new()
    {
      if (!result.HasValue)
        return default(T);
      var exp = ExperimentsCreator.CreateExperiment<T>(true);
      ((ExperimentResult<double?>)exp.Result).Value = result;
      return exp;
    }
  }
}
