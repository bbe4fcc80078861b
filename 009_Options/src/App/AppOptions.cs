/*
 * Holds the application settings as a graph of data-contract objects. AppOptions combines simple
 * flags, report paths and font settings with lists of test loads and freezing times, soil and
 * water chemistry defaults, compression loads, classification groups and safety-ratio switches.
 * Most nested values sit in nullable fields that their getters build on first read. A fresh object
 * and one read from stored data that lacks a member therefore end up with the same defaults.
 * DoubleWrappers keeps plain doubles as wrapper objects and is refilled through its Add method,
 * while SafetyRatioOptions maps probe parameters to flags that UsePlusInCalc checks one parameter
 * at a time.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Options.App.CompressionExperiment;
using Common.Data;
using Options.App.ChemistryExperimentDefaults;
using Options.UI.ParamsGroups;

namespace Options.App
{
    /// <summary>
    /// Every DataMember here sets EmitDefaultValue to false, so false, zero and null values are
    /// left out when the object is written and come back as the type's default when read. The empty
    /// Namespace keeps element names free of any XML namespace.
    /// </summary>
    [DataContract(Name = "AppOptions", Namespace = "")]
    public sealed class AppOptions : BaseOptions
    {
        protected override uint LocalVersion => 1;

        /// <summary>
        /// False is both the initial value and the value that is not written, so only an enabled
        /// flag shows up in stored data.
        /// </summary>
        [DataMember(Name = "ShowSelectedObjectGuid", EmitDefaultValue = false)]
        private bool _showSelectedObjectGuid = false;

        public bool ShowSelectedObjectGuid
        {
            get { return _showSelectedObjectGuid; }
            set { _showSelectedObjectGuid = value; }
        }

        public bool CopyDependenciesToBuffer
        {
            get { return _copyDependenciesToBuffer; }
            set { _copyDependenciesToBuffer = value; }
        }
        /// <summary>
        /// Starts true on a new object, unlike ShowSelectedObjectGuid; because EmitDefaultValue is
        /// off, a cleared flag is omitted from stored data rather than written as false.
        /// </summary>
        [DataMember(Name = "CopyDependenciesToBuffer", EmitDefaultValue = false)]
        private bool _copyDependenciesToBuffer = true;

        /// <summary>
        /// Идентифицирует нагрузки используемые для определения дополнительных
        /// просадочных характеристик
        /// </summary>
        [DataMember(Name = "ShiftKpLoads", EmitDefaultValue = false)]
        private DoubleWrappers _shiftKpLoads;
        /// <summary>
        /// There is no setter: callers change the list's contents, never the instance. When the
        /// field is null, the first read builds a list from DefaultShiftLoads (.10, .20, .30). The
        /// DoubleWrappers constructor copies each value into a new wrapper, so editing this list
        /// leaves the static array and the Kv and Kzv lists unchanged.
        /// </summary>
        public DoubleWrappers ShiftKpLoads
        {
            get { return _shiftKpLoads ?? (_shiftKpLoads = new DoubleWrappers(DefaultShiftLoads)); }
        }

        [DataMember(Name = "ShiftKvLoads", EmitDefaultValue = false)]
        private DoubleWrappers _shiftKvLoads;
        /// <summary>
        /// Same lazy default as ShiftKpLoads, but held in its own list.
        /// </summary>
        public DoubleWrappers ShiftKvLoads
        {
            get { return _shiftKvLoads ?? (_shiftKvLoads = new DoubleWrappers(DefaultShiftLoads)); }
        }

        [DataMember(Name = "ShiftKzvLoads", EmitDefaultValue = false)]
        private DoubleWrappers _shiftKzvLoads;
        /// <summary>
        /// Also starts from DefaultShiftLoads, in a list of its own.
        /// </summary>
        public DoubleWrappers ShiftKzvLoads
        {
            get { return _shiftKzvLoads ?? (_shiftKzvLoads = new DoubleWrappers(DefaultShiftLoads)); }
        }

        [DataMember(Name = "ShiftNpLoads", EmitDefaultValue = false)]
        private DoubleWrappers _shiftNpLoads;

        /// <summary>
        /// Np, Nv and Nzv start from DefaultUnconsolidatedShiftLoads (.10, .15, .20), not the .10,
        /// .20, .30 used by the Kp, Kv and Kzv lists.
        /// </summary>
        public DoubleWrappers ShiftNpLoads
        {
            get { return _shiftNpLoads ?? (_shiftNpLoads = new DoubleWrappers(DefaultUnconsolidatedShiftLoads)); }
        }

        [DataMember(Name = "ShiftNvLoads", EmitDefaultValue = false)]
        private DoubleWrappers _shiftNvLoads;

        public DoubleWrappers ShiftNvLoads
        {
            get { return _shiftNvLoads ?? (_shiftNvLoads = new DoubleWrappers(DefaultUnconsolidatedShiftLoads)); }
        }

        [DataMember(Name = "ShiftNzvLoads", EmitDefaultValue = false)]
        private DoubleWrappers _shiftNzvLoads;

        public DoubleWrappers ShiftNzvLoads
        {
            get { return _shiftNzvLoads ?? (_shiftNzvLoads = new DoubleWrappers(DefaultUnconsolidatedShiftLoads)); }
        }


        /// <summary>
        /// Критерии замораживаника
        /// </summary>
        [DataMember(Name = "FreezingSmTime", EmitDefaultValue = false)]
        private DoubleWrappers _freezingSmTime;
        /// <summary>
        /// The property name is plural, but the stored element is FreezingSmTime; existing data is
        /// matched by that element name. Sm, Sc and Ss each get a separate copy of the ten
        /// DefaultFreezingTimes values.
        /// </summary>
        public DoubleWrappers FreezingSmTimes
        {
            get { return _freezingSmTime ?? (_freezingSmTime = new DoubleWrappers(DefaultFreezingTimes)); }
        }

        [DataMember(Name = "FreezingScTime", EmitDefaultValue = false)]
        private DoubleWrappers _freezingScTime;
        public DoubleWrappers FreezingScTimes
        {
            // Built from the same DefaultFreezingTimes array as FreezingSmTimes, but as a separate
            // list.
            get { return _freezingScTime ?? (_freezingScTime = new DoubleWrappers(DefaultFreezingTimes)); }
        }

        [DataMember(Name = "FreezingSsTime", EmitDefaultValue = false)]
        private DoubleWrappers _freezingSsTime;
        public DoubleWrappers FreezingSsTimes
        {
            get { return _freezingSsTime ?? (_freezingSsTime = new DoubleWrappers(DefaultFreezingTimes)); }
        }

        /// <summary>
        /// Идентифицирует нагрузки используемые для определения дополнительных
        /// свойств при оттаивания (сжимаемости после оттаивания)
        /// </summary>
        [DataMember(Name = "ThawLoads", EmitDefaultValue = false)]
        private DoubleWrappers _thawLoads;
        public DoubleWrappers ThawLoads
        {
            // Unlike the other load lists, the six default values from .15 to .40 are given inline
            // rather than taken from a static array.
            get { return _thawLoads ?? (_thawLoads = new DoubleWrappers(.15, .20, .25, .30, .35, .40)); }
        }

        /// <summary>
        /// Идентифицирует нагрузки используемые для определения эл. сжимаемости
        /// </summary>
        [DataMember(Name = "CompressionLoads", EmitDefaultValue = false)]
        private CompressionLoads _compressionLoads;
        public CompressionLoads CompressionLoads
        {
            // CompressionLoads.Create supplies six loads from 0 to .30; only .10 and .20 have
            // IsLoad set.
            get { return _compressionLoads ?? (_compressionLoads = CompressionLoads.Create()); }
        }

        /// <summary>
        /// These arrays are only read, as sources for new DoubleWrappers, which copy every element.
        /// Changes made through the lists never reach these shared defaults.
        /// </summary>
        private static readonly double[] DefaultShiftLoads = { .10, .20, .30 };
        private static readonly double[] DefaultCompressionFrozenLoads = { 0.05, 0.10, .15, .20, .25, .30, .35, .40 };
        private static readonly double[] DefaultUnconsolidatedShiftLoads = { .10, .15, .20 };
        private static readonly double[] DefaultFreezingTimes = { 0, 0.01, 0.08, 0.50, 1, 2, 4, 6, 8, 24 };

        [DataMember(Name = "CompressionFrozenLoads", EmitDefaultValue = false)]
        private DoubleWrappers _compressionFrozenLoads;

        /// <summary>
        /// Идентифицирует нагрузки используемые для определения показателей замерзшего грунта
        /// </summary>
        public DoubleWrappers CompressionFrozenLoads
        {
            get
            {
                // When the field is null, the first read copies the eight
                // DefaultCompressionFrozenLoads values, 0.05 to .40.
                return _compressionFrozenLoads 
                    ?? (_compressionFrozenLoads = new DoubleWrappers(DefaultCompressionFrozenLoads));
            }
        }

        [DataMember(Name = "ChemistrySoilExperimentDefaults", EmitDefaultValue = false)]
        private ChemistrySoilExperimentDefaults _chemistrySoilExperimentDefaults;
        public ChemistrySoilExperimentDefaults ChemistrySoilExperimentDefaults
        {
            get
            {
                // Creating ChemistrySoilExperimentDefaults does not build its sub-defaults; each
                // one is created on its own first read.
                return _chemistrySoilExperimentDefaults 
                    ?? (_chemistrySoilExperimentDefaults = new ChemistrySoilExperimentDefaults());
            }          
        }

        [DataMember(Name = "ChemistryWaterExperimentDefaults", EmitDefaultValue = false)]
        private ChemistryWaterExperimentDefaults _chemistryWaterExperimentDefaults;
        public ChemistryWaterExperimentDefaults ChemistryWaterExperimentDefaults
        {
            get
            {
                // The water defaults are also created empty here, and each member is built lazily
                // on first access.
                return _chemistryWaterExperimentDefaults
                    ?? (_chemistryWaterExperimentDefaults = new ChemistryWaterExperimentDefaults());
            }
        }

        [DataMember(Name = "SafetyRatioOptions", EmitDefaultValue = false)]
        private SafetyRatioOptions _safetyRatio;
        public SafetyRatioOptions SafetyRatio
        {
            get
            {
                // FillParamsList runs only when the object is created here, never for one read
                // from stored data. A stored dictionary therefore keeps exactly the keys it had.
                // Calling FillParamsList again on a filled dictionary would throw, because
                // Dictionary.Add rejects duplicate keys.
                if (_safetyRatio == null)
                {
                    _safetyRatio = new SafetyRatioOptions();
                    _safetyRatio.FillParamsList();
                }
                return _safetyRatio;
            }
        }

        [DataMember(Name = "IgnoreGranFractionsMore2", EmitDefaultValue = false)]
        private bool _ignoreGranFractionsMore2 = true;
        /// <summary>
        /// Starts true; because EmitDefaultValue is off, only a cleared flag is left out of stored
        /// data.
        /// </summary>
        public bool IgnoreGranFractionsMore2
        {
            get { return _ignoreGranFractionsMore2; }
            set { _ignoreGranFractionsMore2 = value; }
        }

        [DataMember(Name = "ReportFormat", EmitDefaultValue = false)]
        public ReportFormat ReportFormat { get; set; }

        /// <summary>
        /// Starts at 8 on a new object; a value of 0 would not be written.
        /// </summary>
        [DataMember(Name = "GeoAgeFontSize", EmitDefaultValue = false)]
        private int _geoAgeFontSize = 8;
        public int GeoAgeFontSize
        {
            get { return _geoAgeFontSize; }
            set { _geoAgeFontSize = value; }
        }

        /// <summary>
        /// Starts as Arial; a null family is not written.
        /// </summary>
        [DataMember(Name = "GeoAgeFontFamily", EmitDefaultValue = false)]
        private string _geoAgeFontFamily = "Arial";
        public string GeoAgeFontFamily
        {
            get { return _geoAgeFontFamily; }
            set { _geoAgeFontFamily = value; }
        }

        /// <summary>
        /// Если для протокола задан ReportProbesType==[Теоритические || Смешанные]
        /// То данные для JS-скрипта будут браться с выборки из пробоуровней
        /// </summary>
        [DataMember(Name = "AreSomeStatsCalculatedFromProbes", EmitDefaultValue = false)]
        public bool AreSomeStatsCalculatedFromProbes = true;

        /// <summary>
        /// Starts true like AreSomeStatsCalculatedFromProbes, so stored data carries the value only
        /// while it stays true.
        /// </summary>
        [DataMember(Name = "AreSomeFreezeStatsCalculatedFromProbes", EmitDefaultValue = false)]
        public bool AreSomeFreezeStatsCalculatedFromProbes = true;

        [DataMember(Name = "ReportMode", EmitDefaultValue = false)]
        public ReportMode ReportMode { get; set; }

        /// <summary>
        /// Null on a new object and not written while null, as is ReportsBuildFolderPath.
        /// </summary>
        [DataMember(Name = "ReportTemplateFolderPath", EmitDefaultValue = false)]
        public string ReportTemplateFolderPath { get; set; }

        [DataMember(Name = "ReportsBuildFolderPath", EmitDefaultValue = false)]
        public string ReportsBuildFolderPath { get; set; }

        /// <summary>
        /// False by default, so the setting appears in stored data only when enabled.
        /// </summary>
        [DataMember(Name = "TopMostWnd", EmitDefaultValue = false)]
        public bool TopMostWnd { get; set; }

        [DataMember(Name = "ClassificationParamGroups", EmitDefaultValue = false)]
        private ClassificationParamGroups _classificationParamsGroups;
        /// <summary>
        /// When the field is null, the first read builds the groups through
        /// ClassificationParamGroups.Create.
        /// </summary>
        public ClassificationParamGroups ClassificationParamGroups 
            => _classificationParamsGroups ?? (_classificationParamsGroups = ClassificationParamGroups.Create());

        /// <summary>
        /// A nullable public field starting at 844.11; setting it to null removes it from what is
        /// written.
        /// </summary>
        [DataMember(Name = "CoefficientOfConversionGauge", EmitDefaultValue = false)]
        public double? CoefficientOfConversionGauge = 844.11;

        /// <summary>
        /// Backing field for LargeSoilMixDiff, starting at 5; null is allowed and is not written.
        /// </summary>
        [DataMember(Name = "LargeSoilMixDiff", EmitDefaultValue = false)]
        private double? _largeSoilMixDiff = 5;

        /// <summary>
        /// Допустимая разница между процент крупных частиц при продувании
        /// пробы пригодной для лабораторных испытаний и тем однородным слоем, из которого взята проба (колонка).
        /// Проба НЕпригодна, если разница превышает указанную
        /// </summary>
        public double? LargeSoilMixDiff
        {
            get { return _largeSoilMixDiff; }
            set { _largeSoilMixDiff = value; }
        }
    }

    /// <summary>
    /// Holds soil chemistry defaults for each determination. Five members (Hco3Co3, Cl, So42,
    /// Ca2Mg2, DryResidue) are objects created on first read with 100.0 dry ground weight and 500.0
    /// extract volume. No3 and Fe have only a nullable probe volume.
    /// </summary>
    [DataContract(Name = "ChemistrySoilExperimentDefaults", Namespace = "")]
    public sealed class ChemistrySoilExperimentDefaults
    {
        [DataMember(Name = "Hco3Co3", EmitDefaultValue = false)]
        private Hco3Co3SoilDefault _hco3Co3;
        public Hco3Co3SoilDefault Hco3Co3
        {
            get
            {
                // The object initializer sets only DryGroundWeight and ExtractVolume, so
                // ProbeVolume and any subclass member stay null until a user sets them.
                return _hco3Co3 ?? (_hco3Co3 = new Hco3Co3SoilDefault
                {
                    DryGroundWeight = 100.0,
                    ExtractVolume = 500.0
                });
            }
        }


        [DataMember(Name = "Cl", EmitDefaultValue = false)]
        private ClSoilDefault _cl;
        public ClSoilDefault Cl
        {
            get
            {
                return _cl ?? (_cl = new ClSoilDefault
                {
                    DryGroundWeight = 100.0,
                    ExtractVolume = 500.0
                });
            }
        }


        [DataMember(Name = "So42", EmitDefaultValue = false)]
        private ChemistrySoilDefault _so42;
        public ChemistrySoilDefault So42
        {
            get
            {
                // So42 uses the base ChemistrySoilDefault, which has no concentration member, as
                // does DryResidue.
                return _so42 ?? (_so42 = new ChemistrySoilDefault
                {
                    DryGroundWeight = 100.0,
                    ExtractVolume = 500.0
                });
            }
        }

        /// <summary>
        /// Null until set and omitted from stored data while null; FeProbeVolume behaves the same
        /// way.
        /// </summary>
        [DataMember(Name = "No3ProbeVolume", EmitDefaultValue = false)]
        public double? No3ProbeVolume;


        [DataMember(Name = "FeProbeVolume", EmitDefaultValue = false)]
        public double? FeProbeVolume;


        [DataMember(Name = "Ca2Mg2", EmitDefaultValue = false)]
        private Ca2Mg2SoilDefault _ca2Mg2;
        public Ca2Mg2SoilDefault Ca2Mg2
        {
            get
            {
                return _ca2Mg2 ?? (_ca2Mg2 = new Ca2Mg2SoilDefault
                {
                    DryGroundWeight = 100.0,
                    ExtractVolume = 500.0
                });
            }
        }


        [DataMember(Name = "DryResidue", EmitDefaultValue = false)]
        private ChemistrySoilDefault _dryResidue;
        public ChemistrySoilDefault DryResidue
        {
            get
            {
                return _dryResidue ?? (_dryResidue = new ChemistrySoilDefault
                {
                    DryGroundWeight = 100.0,
                    ExtractVolume = 500.0
                });
            }
        }

    }

    /// <summary>
    /// Unlike the soil defaults, the water sub-defaults are created with every value null.
    /// Determinations that need only a probe volume are plain nullable fields.
    /// </summary>
    [DataContract(Name = "ChemistryWaterExperimentDefaults", Namespace = "")]
    public sealed class ChemistryWaterExperimentDefaults
    {
        [DataMember(Name = "Hco3Co3", EmitDefaultValue = false)]
        private Hco3Co3WaterDefault _hco3Co3;
        public Hco3Co3WaterDefault Hco3Co3
        {
            get { return _hco3Co3 ?? (_hco3Co3 = new Hco3Co3WaterDefault()); }
        }

        [DataMember(Name = "So42ProbeVol", EmitDefaultValue = false)]
        public double? So42ProbeVol;

        /// <summary>
        /// The stored element is named Hl while the property is Cl. Data already written under Hl
        /// is read back only while this name stays unchanged.
        /// </summary>
        [DataMember(Name = "Hl", EmitDefaultValue = false)]
        private ClWaterDefault _cl;
        public ClWaterDefault Cl
        {
            get { return _cl ?? (_cl = new ClWaterDefault()); }
        }

        [DataMember(Name = "No3ProbeVol", EmitDefaultValue = false)]
        public double? No3ProbeVol;

        [DataMember(Name = "No2ProbeVol", EmitDefaultValue = false)]
        public double? No2ProbeVol;

        [DataMember(Name = "FeProbeVol", EmitDefaultValue = false)]
        public double? FeProbeVol;

        [DataMember(Name = "Ca2Mg2", EmitDefaultValue = false)]
        private Ca2Mg2WaterDefault _ca2Mg2;
        public Ca2Mg2WaterDefault Ca2Mg2
        {
            get { return _ca2Mg2 ?? (_ca2Mg2 = new Ca2Mg2WaterDefault()); }
        }

        [DataMember(Name = "Nh4ProbeVol", EmitDefaultValue = false)]
        public double? Nh4ProbeVol;


        [DataMember(Name = "Co2Free", EmitDefaultValue = false)]
        private Co2FreeWaterDefault _co2Free;
        public Co2FreeWaterDefault Co2Free
        {
            get { return _co2Free ?? (_co2Free = new Co2FreeWaterDefault()); }
        }

        [DataMember(Name = "DryResidueProbeVol", EmitDefaultValue = false)]
        public double? DryResidueProbeVol;

        [DataMember(Name = "Alkalinity", EmitDefaultValue = false)]
        private AlkalinityWaterDefault _alkalinity;
        public AlkalinityWaterDefault Alkalinity
        {
            get { return _alkalinity ?? (_alkalinity = new AlkalinityWaterDefault()); }
        }

        [DataMember(Name = "Co2AggrProbeVol", EmitDefaultValue = false)]
        public double? Co2AggrProbeVol;

        [DataMember(Name = "Oxidability", EmitDefaultValue = false)]
        private OxidabilityWaterDefault _oxidability;
        public OxidabilityWaterDefault Oxidability
        {
            get { return _oxidability ?? (_oxidability = new OxidabilityWaterDefault()); }
        }
    }

    /// <summary>
    /// A mutable holder for one value; entries reached through DoubleWrappers.Items can be changed
    /// in place through it.
    /// </summary>
    public sealed class DoubleWrapper
    {
        public double Value;
    }

    /// <summary>
    /// As a collection data contract over IEnumerable&lt;double&gt;, it is written as a sequence of
    /// Item elements holding doubles and rebuilt by calling Add(double) once for each element.
    /// </summary>
    [CollectionDataContract(Name = "DoubleWrappers", ItemName = "Item", Namespace = "")]
    public sealed class DoubleWrappers : IEnumerable<double>
    {
        private readonly List<DoubleWrapper> _items;

        /// <summary>
        /// Starts with an empty list. A call with no arguments resolves to this constructor rather
        /// than to the params overload.
        /// </summary>
        public DoubleWrappers()
        {
            _items = new List<DoubleWrapper>();
        }

        public DoubleWrappers(params double[] values)
        {
            // Copies each value into a new wrapper, so the list never shares the caller's array. A
            // null array makes Select throw.
            _items = new List<DoubleWrapper>(values.Select(value => new DoubleWrapper { Value = value }));
        }

        /// <summary>
        /// Returns the live backing list, so adding, removing or editing wrappers here changes what
        /// enumeration yields.
        /// </summary>
        public List<DoubleWrapper> Items => _items;

        public IEnumerator<double> GetEnumerator()
        {
            // Projects wrappers to their values lazily. The list must not change during this
            // enumeration, because List's enumerator throws on modification.
            return _items.Select(item => item.Value).GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // Non-generic enumeration yields the DoubleWrapper objects themselves, not the doubles
            // that the generic enumerator returns.
            return _items.GetEnumerator();
        }

        [JetBrains.Annotations.UsedImplicitly]
        public void Add(double value)
        {
            _items.Add(new DoubleWrapper { Value = value });
        }
    }

    /// <summary>
    /// Holds a master switch, UseSafetyRatioOptions, and a flag for each soil probe parameter; both
    /// must be on for UsePlusInCalc to return true.
    /// </summary>
    [DataContract(Namespace = "")]
    public sealed class SafetyRatioOptions : ISafetyRatioCalcOptions
    {
        [DataMember(Name = "ParamsOptions", EmitDefaultValue = false)]
        private Dictionary<SoilProbeParams, bool> _paramsOptions;
        /// <summary>
        /// Creates an empty dictionary on first access. UsePlusInCalc reads the field directly, so
        /// checking a parameter never creates the dictionary.
        /// </summary>
        public Dictionary<SoilProbeParams, bool> ParamsOptions =>
            _paramsOptions ?? (_paramsOptions = new Dictionary<SoilProbeParams, bool>());

        [DataMember(Name = "UseSafetyRatioOptions", EmitDefaultValue = false)]
        public bool UseSafetyRatioOptions;

        /// <summary>
        /// Registers 43 parameters, all switched off. Because Add throws on a key that is already
        /// present, this only succeeds on a dictionary that holds none of them.
        /// </summary>
        public void FillParamsList()
        {
            ParamsOptions.Add(SoilProbeParams.HydrocarbonateCarbonateAlkalinityMgEqv, false);
            ParamsOptions.Add(SoilProbeParams.Hco3MgEqv, false);
            ParamsOptions.Add(SoilProbeParams.Co3MgEqv, false);
            ParamsOptions.Add(SoilProbeParams.Hco3, false);
            ParamsOptions.Add(SoilProbeParams.Co3, false);
            ParamsOptions.Add(SoilProbeParams.ChlorideMgEqv, false);
            ParamsOptions.Add(SoilProbeParams.So4MgEqv, false);
            ParamsOptions.Add(SoilProbeParams.MgEqvSum, false);
            ParamsOptions.Add(SoilProbeParams.Cl, false);
            ParamsOptions.Add(SoilProbeParams.SO4, false);
            ParamsOptions.Add(SoilProbeParams.NO2, false);
            ParamsOptions.Add(SoilProbeParams.NO3, false);
            ParamsOptions.Add(SoilProbeParams.FIONS, false);
            ParamsOptions.Add(SoilProbeParams.Mg, false);
            ParamsOptions.Add(SoilProbeParams.Ca, false);
            ParamsOptions.Add(SoilProbeParams.SumCation, false);
            ParamsOptions.Add(SoilProbeParams.SumAnion, false);
            ParamsOptions.Add(SoilProbeParams.Ph, false);
            ParamsOptions.Add(SoilProbeParams.Eh, false);
            ParamsOptions.Add(SoilProbeParams.CO2, false);
            ParamsOptions.Add(SoilProbeParams.Porosity, false);
            ParamsOptions.Add(SoilProbeParams.Porosity1, false);
            ParamsOptions.Add(SoilProbeParams.OrganicMatter, false);
            ParamsOptions.Add(SoilProbeParams.AlkalineExtractMaterial, false);
            ParamsOptions.Add(SoilProbeParams.TotalSalt, false);
            ParamsOptions.Add(SoilProbeParams.Mgcl2, false);
            ParamsOptions.Add(SoilProbeParams.CaCl2, false);
            ParamsOptions.Add(SoilProbeParams.Gypsum, false);
            ParamsOptions.Add(SoilProbeParams.Salts, false);
            ParamsOptions.Add(SoilProbeParams.SumSulfates, false);
            ParamsOptions.Add(SoilProbeParams.Magnesium, false);
            ParamsOptions.Add(SoilProbeParams.WorkingMagnesium, false);
            ParamsOptions.Add(SoilProbeParams.GypsumMagnesium, false);
            ParamsOptions.Add(SoilProbeParams.CalciumCarbonate, false);
            ParamsOptions.Add(SoilProbeParams.DefCalciumCarbonate, false);
            ParamsOptions.Add(SoilProbeParams.WCbyCalciumCarbonate, false);
            ParamsOptions.Add(SoilProbeParams.So4ByPartialAnalyse, false);
            ParamsOptions.Add(SoilProbeParams.NO3ByPartialAnalyse, false);
            ParamsOptions.Add(SoilProbeParams.ClByPartialAnalyse, false);
            ParamsOptions.Add(SoilProbeParams.ThawDepth, false);
            ParamsOptions.Add(SoilProbeParams.RelativeDeformOfThaw, false);
            ParamsOptions.Add(SoilProbeParams.NaCl, false);
            ParamsOptions.Add(SoilProbeParams.MgSO4, false);
        }

        /// <summary>
        /// Checks three conditions in order: the master switch, a non-null dictionary, then the
        /// parameter's own flag. For example, with UseSafetyRatioOptions true and Ph mapped to
        /// true, Ph returns true; Eh mapped to false, or any parameter missing from the dictionary,
        /// returns false.
        /// </summary>
        public bool UsePlusInCalc(SoilProbeParams paramId)
        {
            if (!UseSafetyRatioOptions)
                return false;

            if (_paramsOptions == null)
                return false;

            // Checking ContainsKey before the indexer avoids the KeyNotFoundException that the
            // indexer raises for a missing key.
            return _paramsOptions.ContainsKey(paramId) && _paramsOptions[paramId];
        }
    }
}
