/*
 * Models one soil sample as a set of optional laboratory experiments plus engineering properties
 * derived from them on demand. Persisted scalar state lives in the nested SoilProbeData reached
 * through Data, while experiments sit in private fields and are handed to the base probe through
 * AddExperiment whenever a setter replaces one. Most derived getters recompute on every read: they
 * prefer a measured experiment result, fall back to a calculation, and return null when an input
 * is missing, so a gap spreads down chains such as W to Pd to E to Sr. Frozen-soil values go to
 * CalcFrozen's SpCalc or SnipCalc according to project settings, and strength values for the
 * DalNiis group go through the DalNiisCalculation singleton.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Common.Utils;
using Sybedor.Calculates;
using Sybedor.Calculates.Frozen;
using Sybedor.Calculates.SoilClassification;
using Sybedor.Calculates.SoilClassification.Properties.FrozenSoils;
using Sybedor.Experiments.Chemistry;
using Sybedor.Experiments.GranAnalysis.Ad;
using Sybedor.Experiments.GranAnalysis.Aw;
using Sybedor.Experiments.GranAnalysis.Ga;
using Sybedor.Experiments.GranAnalysis.Kf;
using Sybedor.Experiments.GranAnalysis.Kfmax;
using Sybedor.Experiments.GranAnalysis.Kfmin;
using Sybedor.Experiments.GranAnalysis.Kfr;
using Sybedor.Experiments.GranAnalysis.Kwrt;
using Sybedor.Experiments.GranAnalysis.Pmax;
using Sybedor.Experiments.GranAnalysis.Pmin;
using Sybedor.Experiments.GranAnalysis.Wadm;
using Sybedor.Experiments.MaxDensityWet;
using Sybedor.Experiments.Mechanical.BallStamps;
using Sybedor.Experiments.Mechanical.Compression;
using Sybedor.Experiments.Mechanical.CompressionFrozen;
using Sybedor.Experiments.Mechanical.Consolidation;
using Sybedor.Experiments.Mechanical.Efh;
using Sybedor.Experiments.Mechanical.Freezing;
using Sybedor.Experiments.Mechanical.Shift;
using Sybedor.Experiments.Mechanical.Shrink;
using Sybedor.Experiments.Mechanical.Thaw;
using Sybedor.Experiments.Mechanical.TriaxCompression;
using Sybedor.Experiments.Organical.Das;
using Sybedor.Experiments.Organical.Ddp;
using Sybedor.Experiments.Organical.Humus;
using Sybedor.Experiments.Organical.Ir;
using Sybedor.Experiments.Organical.J;
using Sybedor.Experiments.Physical.Cb;
using Sybedor.Experiments.Physical.Pp;
using Sybedor.Experiments.Physical.Pr;
using Sybedor.Experiments.Physical.Ps;
using Sybedor.Experiments.Physical.W;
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
using Sybedor.Experiments.PhysicalFrozen.Wm;
using Sybedor.Experiments.PhysicalFrozen.WLess2;
using Sybedor.Experiments.PhysicalFrozen.WMore2;
using Sybedor.Experiments.PhysicalFrozen.Wtot;
using Sybedor.Experiments.PhysicalFrozen.Ww;
using Sybedor.Experiments.RockySoil.CalciumCarbonate;
using Sybedor.Experiments.RockySoil.CalciumDolomite;
using Sybedor.Experiments.RockySoil.CoefficientWeathering;
using Sybedor.Experiments.RockySoil.DegreeDissolution;
using Sybedor.Experiments.RockySoil.HydrochloricAcid;
using Sybedor.Experiments.RockySoil.R;
using Sybedor.Experiments.RockySoil.Rc;
using Sybedor.Experiments.Swelling.FreeSwell;
using Sybedor.Experiments.Swelling.LoadSwell;
using Sybedor.Probes.ExperimentsHelper;
using Sybedor.RockySoilsCatalog;
using JetBrains.Annotations;

#pragma warning disable S2223 // Non-constant static fields should not be visible
namespace Sybedor.Probes
{
	/// <summary>
	/// Dispersive and rocky samples share this one class; which properties are meaningful depends
	/// on Type, Frozen and which experiments are present, and none of the getters throw just
	/// because an experiment is absent.
	/// </summary>
	public sealed class SoilProbe : BaseProbe<SoilProbe.SoilProbeData>
	{
		#region Member fileds

		/// <summary>
		/// Backing fields for the experiment properties below; in this class each is written only
		/// by its matching setter, which passes the outgoing and incoming instance to AddExperiment
		/// before storing the new one.
		/// </summary>
		private WmExperiment _wmFrozen;
		private WtotExperiment _wtotFrozen;
		private PmExperiment _pmFrozen;
		private PfrExperiment _prFrozen;
		private PfaExperiment _paFrozen;
		private WwExperiment _wwFrozen;
		private TbExperiment _tbFrozen;
		private WExperiment _w;
		private WMore2Experiment _wMore2;
		private WLess2Experiment _wLess2;
		private WlExperiment _wl;
		private WpExperiment _wp;
		private WhExperiment _wh;
		private PsExperiment _psExperiment;
		private PrExperiment _pr;
		private PpExperiment _pp;
		private IrExperiment _ir;
		private JExperiment _j;
		private DasExperiment _das;
		private DdpExperiment _ddp;
		private HumusExperiment _humus;
		private CompressionExperiment _compression;
		private ConsolidationExperiment _consolidation;
		private ThawExperiment _thaw;
		private ShiftExperimentKp _shiftKp;
		private ShiftExperimentKv _shiftKv;
		private ShiftExperimentKzv _shiftKzv;
		private ShiftExperimentNp _shiftNp;
		private ShiftExperimentNv _shiftNv;
		private ShiftExperimentNzv _shiftNzv;
		private TriaxCompressionExperimentNn _triaxCompressionNn;
		private TriaxCompressionExperimentKd _triaxCompressionKd;
		private TriaxCompressionExperimentKn _triaxCompressionKn;
		private MaxDensityWetExperiment _maxDensityWet;
		private FreeSwellExperiment _freeSwell;
		private LoadSwellExperiment _loadSwell;
		private ShrinkExperiment _shrink;
		private BallStampsExperiment _ballStamp;
		private EfhExperiment _efh;
		private ChemistrySoilExperiment _chemistry;
		private GaExperiment _gran;
		private PminExperiment _pmin;
		private PmaxExperiment _pmax;
		private KfrExperiment _kfr;
		private KfExperiment _kf;
		private KfminExperiment _kfMin;
		private KfmaxExperiment _kfMax;
		private OldKwrtExperiment _oldKwrt;
		private KwrtExperiment _kwrt;
		private AdExperiment _ad;
		private AwExperiment _aw;
		private RExperiment _r;
		private RwExperiment _rw;
		private RcExperiment _rcExperiment;
		private RcWExperiment _rcWExperiment;
		private CalciumCarbonateExperiment _caCo3;
		private CalciumDolomiteExperiment _caMgCo32;
		private HydrochloricAcidExperiment _hCl;
		private CoefficientWeatheringExperiment _kwr;
		private DegreeDissolutionExperiment _qsr;
		private CfExperiment _cf;
		private CthExperiment _cth;
		private LambdafExperiment _lambdaF;
		private LambdaThExperiment _lambdaTh;
		private LvExperiment _lv;
		private FreezingExperimentSm _freezingSm;
		private FreezingExperimentSc _freezingSc;
		private FreezingExperimentSs _freezingSs;
		private CompressionFrozenExperiment _compressionFrozen;
		private WadmExperiment _wAdm;
		private CbExperiment _cb;
		private CbBrokenExperiment _cbBroken;

		/// <summary>
		/// Passed as the last argument of CalcCmnFrozen.Ii in IiFrozen.
		/// </summary>
		public const double PiFrozen = 0.9;
		/// <summary>
		/// Passed as the last argument of CalcCmnFrozen.Sr in SrFrozen.
		/// </summary>
		public const double PWater = 1d;

		#endregion
		#region Member properties

		/// <summary>
		/// Returns null when there is no Chemistry experiment. The continental classification is
		/// tried first: NotSalted maps to NotSalted and Salted maps to MiddleSalted. Any other
		/// continental result falls through to the marine classification, whose four grades map one
		/// to one. A marine result outside those four gives null.
		/// </summary>
		public Saltiness? Salinity()
		{
			// Ip is read before the Chemistry check, so it is null when Wl or Wp is missing; the
			// classifiers receive it as is.
			var soilData = new SoilParams
			{
				Ip = Ip
			};

			if (Chemistry == null) return null;
			soilData.Dsal = Chemistry.DegreeSalinity;
			soilData.SalinizationType = Chemistry.Salinization.SalinizationTypeResult;
			soilData.FrozenSalinizationType = Chemistry.Salinization.FrozenSalinizationTypeResult;

			var soil = new FrozenContinentalSaltedSoilByDsal();
			soil.Calculate(soilData);

			switch (soil.Type)
			{
				case FrozenContinentalSaltedSoilByDsal.Properties.NotSalted:
					return Saltiness.NotSalted;
				case FrozenContinentalSaltedSoilByDsal.Properties.Salted:
					return Saltiness.MiddleSalted;
			}

			// Reached only when the continental classifier produced neither NotSalted nor Salted;
			// it reuses the same SoilParams.
			var marine = new FrozenMarineSaltedSoilByDsal();
			marine.Calculate(soilData);

			switch (marine.Type)
			{
				case FrozenMarineSaltedSoilByDsal.Properties.NotSalted: return Saltiness.NotSalted;
				case FrozenMarineSaltedSoilByDsal.Properties.SlightlySalted: return Saltiness.SlightlySalted;
				case FrozenMarineSaltedSoilByDsal.Properties.MiddleSalted: return Saltiness.MiddleSalted;
				case FrozenMarineSaltedSoilByDsal.Properties.HeavilySalted: return Saltiness.HeavilySalted;

				default:
					return null;
			}
		}

		/// <summary>
		/// Every SoilProbe shares the single SoilProbeExperimentsHelper instance.
		/// </summary>
		protected override ProbeExperimentsHelper ExperimentsHelper
		{
			get { return SoilProbeExperimentsHelper.Instance; }
		}

		#endregion
		#region Constructor

		/// <summary>
		/// Both helpers keep a reference back to this probe. UpdatePsTableValue reads
		/// ClassificationHolder, so it relies on the holder built here.
		/// </summary>
		public SoilProbe()
		{
			ClassificationHolder = new SoilClassificationHolder(this);
			CalcFrozen = new CalcFrozen(this);
		}

		#endregion
		#region Public Properties

		public CalcFrozen CalcFrozen { get; private set; }

		/// <summary>
		/// A fixed display name, the same for every soil probe.
		/// </summary>
		public override string TypeName
		{
			get { return "Проба грунта"; }
		}

		/// <summary>
		/// Интервал отбора пробы
		/// </summary>
		public Depth Depth
		{
			// Lazily creates an empty Depth and stores it in Data, so callers never see null and
			// the new object is saved with the probe.
			get { return Data.Depth ?? (Data.Depth = new Depth()); }
			set { Data.Depth = value; }
		}

		public SoilType Type
		{
			get { return Data.Type; }
			set { Data.Type = value; }
		}

		public Sybedor.Soils.Genesis.Types GenesisType
		{
			get { return Data.GenesisType; }
			set { Data.GenesisType = value; }
		}

		/// <summary>
		/// Признак того, что грунт является нарушенным и его использовать для классификации нельзя
		/// </summary>
		public bool Broken
		{
			get { return Data.Broken; }
			set { Data.Broken = value; }
		}

		public bool Frozen
		{
			get { return Data.Frozen; }
			set { Data.Frozen = value; }
		}

		public double? St
		{
			get { return Data.St; }
			set { Data.St = value; }
		}

		public double? L
		{
			get { return Data.L; }
			set { Data.L = value; }
		}

		/// <summary>
		/// Относительное содержание органического вещества. Доля единицыы
		/// </summary>
		public double? Ocr
		{
			get { return Data.Ocr; }
			set { Data.Ocr = value; }
		}

		/// <summary>
		/// Глубино-генетический коэффициент. Доля единицы
		/// </summary>
		public double? Fl
		{
			get { return Data.Fl; }
			set { Data.Fl = value; }
		}

		/// <summary>
		/// A manual value wins while IsManualT is set. Otherwise the temperature is interpolated
		/// from the hole at this sample's Depth, and it is null when the probe has no Model or no
		/// Hole.
		/// </summary>
		public double? T
		{
			get
			{
				if (Data.IsManualT) return Data.T;

				var model = Model;
				if (model == null) return null;

				var hole = Hole;
				if (hole == null) return null;

				return hole.InterpolateTemperature(Depth);
			}
			// Assigning a value, including null, switches the probe to manual mode. Clearing
			// IsManualT later restores interpolation, while the stored T stays in Data.
			set
			{
				Data.T = value;
				Data.IsManualT = true;
			}
		}

		public bool IsManualT
		{
			get { return Data.IsManualT; }
			set { Data.IsManualT = value; }
		}

		/// <summary>
		/// Криогенная текстура.
		/// Выбор пользователя используется в некоторых случаях для определения разности температур  Т-Тф
		/// </summary>
		public FrozenSoilByCryogenicTexture.Properties FrozenSoilCryogenicTexture
		{
			get { return Data.FrozenSoilCryogenicTexture; }
			set { Data.FrozenSoilCryogenicTexture = value; }
		}

		public string RockSoilType
		{
			get { return Data.RockType; }
			set { Data.RockType = value; }
		}

		public Kd Kd
		{
			// Lazily created and stored in Data like Depth; Rc and RcW pass it to Calc.Rc.
			get { return Data.Kd ?? (Data.Kd = new Kd()); }
		}

		/// <summary>
		/// Вычисляет индекс инженерно-геологического элемента для образца
		/// </summary>
		public Iges.Ige Ige
		{
			// Picks the first geological layer of the hole whose Depth is not less than the
			// sample's lower bound Depth.To, with a tolerance of 1e-07, so the answer depends on
			// the order of GeoLayers. The layer's Ige key is then looked up in the project's
			// IgeCol. It is null when there is no Model, no Hole or no matching layer.
			get
			{
				if (Model == null) return null;

				var hole = Hole;
				var layer = hole?.GeoLayers.FirstOrDefault(geoLayer => MathUtils.LessEqual(Depth.To, geoLayer.Depth, 1e-07));
				if (layer == null) return null;

				var ige = Model.ProjectData.IgeCol.Find(layer.Ige);

				return ige;
			}
		}

		public WmExperiment WmFrozen
		{
			get { return _wmFrozen; }
			// Pattern shared by every experiment setter: AddExperiment receives the old field
			// value and the new one first, because after the assignment the old reference is gone.
			set
			{
				AddExperiment(_wmFrozen, value);
				_wmFrozen = value;
			}
		}

		public WtotExperiment WtotFrozen
		{
			get { return _wtotFrozen; }
			set
			{
				AddExperiment(_wtotFrozen, value);
				_wtotFrozen = value;
			}
		}

		public PmExperiment PmFrozen
		{
			get { return _pmFrozen; }
			set
			{
				AddExperiment(_pmFrozen, value);
				_pmFrozen = value;
			}
		}

		public PfrExperiment PrFrozen
		{
			get { return _prFrozen; }
			set
			{
				AddExperiment(_prFrozen, value);
				_prFrozen = value;
			}
		}

		public PfaExperiment PaFrozen
		{
			get { return _paFrozen; }
			set
			{
				AddExperiment(_paFrozen, value);
				_paFrozen = value;
			}
		}

		/// <summary>
		/// Вычисляемая оттаявшая плотность Pf,  г/см. Вычисляется по формуле 3.9 или 5.9 СП.
		/// </summary>
		public double? PThawFrozen
		{
			// Divides PFrozen by (1 - 0.08 * ItotFrozen). For example, PFrozen 1.8 and ItotFrozen
			// 0.5 give 1.8 / 0.96 = 1.875. Lifted nullable arithmetic makes the result null if
			// either input is null, which includes every non-frozen probe.
			get { return PFrozen * (1 / (1 - 0.08 * ItotFrozen)); }
		}

		/// <summary>
		/// Вычисляемый оттаявший удельный вес Pdf, г/см. Вычисляется по формуле 3.10 или 5.10 СП.
		/// </summary>
		public double? PdThawFrozen
		{
			get
			{
				if (WtotFrozen == null) return null;
				// Divides by 1 plus the WtotFrozen result exactly as it is stored. A null
				// PThawFrozen yields null.
				return PThawFrozen / (1 + WtotFrozen.Result.Value);
			}
		}

		/// <summary>
		/// Вычисляемая  пористость Nf,  %. Вычисляется по формуле 5.11 или 5.12 СП.
		/// </summary>
		public double? NFrozen
		{
			// Example: PdThawFrozen 1.35 and Ps 2.7 give (1 - 0.5) * 100 = 50. Null if either is
			// null.
			get { return (1 - (PdThawFrozen / Ps)) * 100; }
		}

		/// <summary>
		/// Коэффициент пористости в оттаявшем состоянии ef, доли ед. Вычисляется по формуле 3.13 или 5.13 СП.
		/// </summary>
		public double? EThawFrozen
		{
			// Example: Ps 2.7 and PdThawFrozen 1.35 give (2.7 - 1.35) / 1.35 = 1.0.
			get { return (Ps - PdThawFrozen) / PdThawFrozen; }
		}

		/// <summary>
		/// Вычисляемая степень влажности в оттаявшем состоянии Srf, доли ед. Вычисляется по формуле 3.14 или 5.14 СП.
		/// </summary>
		public double? SrThawFrozen
		{
			get
			{
				if (WtotFrozen == null) return null;
				// Both WtotFrozen and NFrozen are scaled from percent to fractions, and the result
				// is scaled back to percent. Example: Wtot 20, NFrozen 50 and Ps 2.7 give 0.2 /
				// (0.5 / 1.35) = 0.54, returned as 54.
				return ((WtotFrozen.Result.Value / 100) / ((NFrozen / 100) / (Ps * (1 - NFrozen / 100)))) * 100;
			}
		}

		public double? W
		{
			// A direct W experiment result wins. Otherwise the value is built from the
			// granulometry: above 20 percent of the coarse fraction, the WMore2 and WLess2 results
			// are weighted by the fraction shares, and either term alone is returned if the other
			// is missing. At 20 percent or less, only WLess2 is used. Example: 30 percent coarse,
			// WMore2 5 and WLess2 20 give 0.3 * 5 + 0.7 * 20 = 15.5.
			get
			{
				var exp = WExp?.Result;
				if (exp != null) return exp.Value;

				if (Gran != null)
				{
					var percentageMore2 = Gran.PercentageMore2;
					var wLess = WLess2?.Result;

					if (percentageMore2 > 20)
					{
						var wMore = WMore2?.Result;

						var up = wMore == null ? (double?)null : (percentageMore2 / 100) * wMore.Value;
						var down = wLess == null ? (double?)null : ((100 - percentageMore2) / 100) * wLess.Value;

						if (up != null)
						{
							if (down != null) return up + down;
							return up;
						}
						return down;
					}

					if (wLess != null)
					{
						return wLess.Value;
					}
				}
				// Reached when there is no Gran, or when the coarse share is at most 20 and WLess2
				// has no result.
				return null;
			}
		}

		public WExperiment WExp
		{
			get { return _w; }
			set
			{
				AddExperiment(_w, value);
				_w = value;
			}
		}

		public WMore2Experiment WMore2
		{
			get { return _wMore2; }
			set
			{
				AddExperiment(_wMore2, value);
				_wMore2 = value;
			}
		}

		public WLess2Experiment WLess2
		{
			get { return _wLess2; }
			set
			{
				AddExperiment(_wLess2, value);
				_wLess2 = value;
			}
		}

		public WlExperiment Wl
		{
			get { return _wl; }
			set
			{
				AddExperiment(_wl, value);
				_wl = value;
			}
		}

		public WpExperiment Wp
		{
			get { return _wp; }
			set
			{
				AddExperiment(_wp, value);
				_wp = value;
			}
		}

		public WhExperiment Wh
		{
			get { return _wh; }
			set
			{
				AddExperiment(_wh, value);
				_wh = value;
			}
		}

		public PsExperiment PsExperiment
		{
			get { return _psExperiment; }
			set
			{
				AddExperiment(_psExperiment, value);
				_psExperiment = value;
			}
		}

		public PrExperiment Pr
		{
			get { return _pr; }
			set
			{
				AddExperiment(_pr, value);
				_pr = value;
			}
		}

		public PpExperiment Pp
		{
			get { return _pp; }
			set
			{
				AddExperiment(_pp, value);
				_pp = value;
			}
		}

		public IrExperiment Ir
		{
			get { return _ir; }
			set
			{
				AddExperiment(_ir, value);
				_ir = value;
			}
		}

		public JExperiment J
		{
			get { return _j; }
			set
			{
				AddExperiment(_j, value);
				_j = value;
			}
		}

		public DasExperiment Das
		{
			get { return _das; }
			set
			{
				AddExperiment(_das, value);
				_das = value;
			}
		}

		public DdpExperiment Ddp
		{
			get { return _ddp; }
			set
			{
				AddExperiment(_ddp, value);
				_ddp = value;
			}
		}

		public HumusExperiment Humus
		{
			get { return _humus; }
			set
			{
				AddExperiment(_humus, value);
				_humus = value;
			}
		}

		public CompressionExperiment Compression
		{
			get { return _compression; }
			set
			{
				AddExperiment(_compression, value);
				_compression = value;
			}
		}

		public ThawExperiment Thaw
		{
			get { return _thaw; }
			set
			{
				AddExperiment(_thaw, value);
				_thaw = value;
			}
		}

		public ShiftExperimentKp ShiftKp
		{
			get { return _shiftKp; }
			set
			{
				AddExperiment(_shiftKp, value);
				_shiftKp = value;
			}
		}

		public ShiftExperimentKv ShiftKv
		{
			get { return _shiftKv; }
			set
			{
				AddExperiment(_shiftKv, value);
				_shiftKv = value;
			}
		}

		public ShiftExperimentKzv ShiftKzv
		{
			get { return _shiftKzv; }
			set
			{
				AddExperiment(_shiftKzv, value);
				_shiftKzv = value;
			}
		}

		public ShiftExperimentNp ShiftNp
		{
			get { return _shiftNp; }
			set
			{
				AddExperiment(_shiftNp, value);
				_shiftNp = value;
			}
		}

		public ShiftExperimentNv ShiftNv
		{
			get { return _shiftNv; }
			set
			{
				AddExperiment(_shiftNv, value);
				_shiftNv = value;
			}
		}

		public ShiftExperimentNzv ShiftNzv
		{
			get { return _shiftNzv; }
			set
			{
				AddExperiment(_shiftNzv, value);
				_shiftNzv = value;
			}
		}

		public TriaxCompressionExperimentNn TriaxCompressExperimentNn
		{
			get { return _triaxCompressionNn; }
			set
			{
				AddExperiment(_triaxCompressionNn, value);
				_triaxCompressionNn = value;
			}
		}

		public TriaxCompressionExperimentKn TriaxCompressExperimentKn
		{
			get { return _triaxCompressionKn; }
			set
			{
				AddExperiment(_triaxCompressionKn, value);
				_triaxCompressionKn = value;
			}
		}

		public TriaxCompressionExperimentKd TriaxCompressExperimentKd
		{
			get { return _triaxCompressionKd; }
			set
			{
				AddExperiment(_triaxCompressionKd, value);
				_triaxCompressionKd = value;
			}
		}

		/// <summary>
		/// Получить несдренированное сопротивление сдвигу на срез. Если значение не обнаружено, то возвращается null
		/// </summary>
		public double? NotDrainShiftResistance
		{
			// Returns the first non-null value in the fixed order Nn, Kn, Kd. A present experiment
			// without a value does not stop the search.
			get
			{
				if (_triaxCompressionNn != null)
				{
					var notDrainShiftResistance = _triaxCompressionNn.NotDrainShiftResistance;
					if (notDrainShiftResistance.HasValue) return notDrainShiftResistance;
				}
				if (_triaxCompressionKn != null)
				{
					var notDrainShiftResistance = _triaxCompressionKn.NotDrainShiftResistance;
					if (notDrainShiftResistance.HasValue) return notDrainShiftResistance;
				}
				if (_triaxCompressionKd != null)
				{
					var notDrainShiftResistance = _triaxCompressionKd.NotDrainShiftResistance;
					if (notDrainShiftResistance.HasValue) return notDrainShiftResistance;
				}
				return null;
			}
		}

		public MaxDensityWetExperiment MaxDensityWet
		{
			get { return _maxDensityWet; }
			set
			{
				AddExperiment(_maxDensityWet, value);
				_maxDensityWet = value;
			}
		}

		public FreeSwellExperiment FreeSwell
		{
			get { return _freeSwell; }
			set
			{
				AddExperiment(_freeSwell, value);
				_freeSwell = value;
			}
		}

		public LoadSwellExperiment LoadSwell
		{
			get { return _loadSwell; }
			set
			{
				AddExperiment(_loadSwell, value);
				_loadSwell = value;
			}
		}

		public ShrinkExperiment Shrink
		{
			get { return _shrink; }
			set
			{
				AddExperiment(_shrink, value);
				_shrink = value;
			}
		}

		public BallStampsExperiment BallStamp
		{
			get { return _ballStamp; }
			set
			{
				AddExperiment(_ballStamp, value);
				_ballStamp = value;
			}
		}

		public EfhExperiment Efh
		{
			get { return _efh; }
			set
			{
				AddExperiment(_efh, value);
				_efh = value;
			}
		}

		public ConsolidationExperiment Consolidation
		{
			get { return _consolidation; }
			set
			{
				AddExperiment(_consolidation, value);
				_consolidation = value;
			}
		}

		public FreezingExperimentSm FreezingSm
		{
			get { return _freezingSm; }
			set
			{
				AddExperiment(_freezingSm, value);
				_freezingSm = value;
			}
		}

		public FreezingExperimentSc FreezingSc
		{
			get { return _freezingSc; }
			set
			{
				AddExperiment(_freezingSc, value);
				_freezingSc = value;
			}
		}

		public FreezingExperimentSs FreezingSs
		{
			get { return _freezingSs; }
			set
			{
				AddExperiment(_freezingSs, value);
				_freezingSs = value;
			}
		}

		public CompressionFrozenExperiment CompressionFrozen
		{
			get { return _compressionFrozen; }
			set
			{
				AddExperiment(_compressionFrozen, value);
				_compressionFrozen = value;
			}
		}

		public ChemistrySoilExperiment Chemistry
		{
			get { return _chemistry; }
			set
			{
				AddExperiment(_chemistry, value);
				_chemistry = value;
			}
		}

		/// <summary>
		/// степень засоленности - это значение поля Chemistry.DegreeSalinity 
		/// для совместимости с материалами Поля (ДопГВП Бурения скважины), которая работает с этим полем из пробы грунта
		/// </summary>
		public double? DegreeSalinity
		{
			get { return Chemistry?.DegreeSalinity; }
		}

		public GaExperiment Gran
		{
			get { return _gran; }
			set
			{
				AddExperiment(_gran, value);
				_gran = value;
			}
		}

		public PminExperiment Pmin
		{
			get { return _pmin; }
			set
			{
				AddExperiment(_pmin, value);
				_pmin = value;
			}
		}

		public PmaxExperiment Pmax
		{
			get { return _pmax; }
			set
			{
				AddExperiment(_pmax, value);
				_pmax = value;
			}
		}

		public KfrExperiment Kfr
		{
			get { return _kfr; }
			set
			{
				AddExperiment(_kfr, value);
				_kfr = value;
			}
		}

		public KfExperiment Kf
		{
			get { return _kf; }
			set
			{
				AddExperiment(_kf, value);
				_kf = value;
			}
		}

		public KfminExperiment KfMin
		{
			get { return _kfMin; }
			set
			{
				AddExperiment(_kfMin, value);
				_kfMin = value;
			}
		}

		public KfmaxExperiment KfMax
		{
			get { return _kfMax; }
			set
			{
				AddExperiment(_kfMax, value);
				_kfMax = value;
			}
		}

		public OldKwrtExperiment OldKwrt
		{
			get { return _oldKwrt; }
			set
			{
				AddExperiment(_oldKwrt, value);
				_oldKwrt = value;
			}
		}

		public KwrtExperiment Kwrt
		{
			get { return _kwrt; }
			set
			{
				AddExperiment(_kwrt, value);
				_kwrt = value;
			}
		}

		public AdExperiment Ad
		{
			get { return _ad; }
			set
			{
				AddExperiment(_ad, value);
				_ad = value;
			}
		}

		public AwExperiment Aw
		{
			get { return _aw; }
			set
			{
				AddExperiment(_aw, value);
				_aw = value;
			}
		}

		public WadmExperiment Wadm
		{
			get { return _wAdm; }
			set
			{
				AddExperiment(_wAdm, value);
				_wAdm = value;
			}
		}

		public RExperiment R
		{
			get { return _r; }
			set
			{
				AddExperiment(_r, value);
				_r = value;
			}
		}

		public RwExperiment Rw
		{
			get { return _rw; }
			set
			{
				AddExperiment(_rw, value);
				_rw = value;
			}
		}

		public RcExperiment RcExperiment
		{
			get { return _rcExperiment; }
			set
			{
				AddExperiment(_rcExperiment, value);
				_rcExperiment = value;
			}
		}

		public RcWExperiment RcWExperiment
		{
			get { return _rcWExperiment; }
			set
			{
				AddExperiment(_rcWExperiment, value);
				_rcWExperiment = value;
			}
		}

		public CalciumCarbonateExperiment CaCo3
		{
			get { return _caCo3; }
			set
			{
				AddExperiment(_caCo3, value);
				_caCo3 = value;
			}
		}

		public CalciumDolomiteExperiment CaMgCo32
		{
			get { return _caMgCo32; }
			set
			{
				AddExperiment(_caMgCo32, value);
				_caMgCo32 = value;
			}
		}

		public HydrochloricAcidExperiment HCl
		{
			get { return _hCl; }
			set
			{
				AddExperiment(_hCl, value);
				_hCl = value;
			}
		}

		public CoefficientWeatheringExperiment Kwr
		{
			get { return _kwr; }
			set
			{
				AddExperiment(_kwr, value);
				_kwr = value;
			}
		}

		public DegreeDissolutionExperiment Qsr
		{
			get { return _qsr; }
			set
			{
				AddExperiment(_qsr, value);
				_qsr = value;
			}
		}

		public CbExperiment Cb
		{
			get { return _cb; }
			set
			{
				AddExperiment(_cb, value);
				_cb = value;
			}
		}

		public CbBrokenExperiment CbBroken
		{
			get { return _cbBroken; }
			set
			{
				AddExperiment(_cbBroken, value);
				_cbBroken = value;
			}
		}
		#endregion
		#region Frozen Soils Expt Calc Property

		/// <summary>
		/// Плотность грунта в мёрзлом состоянии. Вычисляется по формуле 1 или 9 СП 22.13330.2011
		/// Прототип: ProbeProps.Soil.f_Density
		/// </summary>
		public double? PFrozen
		{
			get
			{
				// A probe not marked Frozen gets null even when PrFrozen or PaFrozen exist.
				// Calc.Density gets both results when both exist, or one with null in the other
				// slot; with neither present the result is null.
				if (!Frozen) return null;

				double? p = null;

				if (PrFrozen != null && PaFrozen != null) p = Calc.Density(PrFrozen.Result.Value, PaFrozen.Result.Value);
				else if (PrFrozen != null) p = Calc.Density(PrFrozen.Result.Value, null);
				else if (PaFrozen != null) p = Calc.Density(null, PaFrozen.Result.Value);
				return p;
			}
		}

		/// <summary>
		/// Л.4 ГОСТ 5180-2015 В этой таблице PFrozen = Rf
		/// </summary>
		public double? WiFrozen
		{
			get
			{
				// Needs both the WmFrozen and WtotFrozen experiments; the formula itself is in
				// CalcCmnFrozen.Wi.
				if (!Frozen) return null;

				if (WmFrozen == null || WtotFrozen == null) return null;

				// Вычисление по формуле Wi = (1 − ((Wtot/(100 + Wtot)) / (Wm/(100 + Wm)))), д.ед.
				var pr = CalcCmnFrozen.Wi(WtotFrozen.Result.Value, WmFrozen.Result.Value);
				return pr;
			}
		}

		/// <summary>
		/// Л.7 ГОСТ 5180-2015 В этой таблице WiFrozen = Rvus
		/// </summary>
		public double? WicFrozen
		{
			get
			{
				if (!Frozen) return null;
				if (WmFrozen == null) return null;

				// WwFrozen can be measured or calculated, so WicFrozen has a value even without a
				// WwExperiment.
				var pr = CalcCmnFrozen.Wic(WmFrozen.Result.Value, WwFrozen);
				return pr;
			}
		}

		/// <summary>
		/// Вычисляемый удельный вес твердых частиц в богатом льдом мёрзлом грунте, (Pds) g/см3. 
		/// Вычисляется по формулам 12 или 20 и 21.
		/// </summary>
		public double? PdFrozen
		{
			get
			{
				if (!Frozen) return null;

				// Needs PFrozen, and so the Frozen flag, plus a WtotFrozen experiment;
				// Calc.DryDensity does the conversion.
				return PFrozen == null
					? (double?)null
					: (WtotFrozen == null ? (double?)null : Calc.DryDensity(WtotFrozen.Result.Value, PFrozen));
			}
		}

		/// <summary>
		/// Вычисляемая суммарная объемная льдистость по объему, Ii. 
		/// Вычисляется по формуле 3 или 11 (д.е.) СП 22.13330.2011
		/// протоип: ProbeProps.Soil.Ii
		/// </summary>
		public double? ItotFrozen
		{
			get
			{
				if (!Frozen) return null;

				// CalcFrozenSoilBySnip is false when the probe has no Model, so a detached probe
				// always uses SpCalc.
				if (!CalcFrozenSoilBySnip)
					return CalcFrozen.SpCalc.Itot;
				else
					return CalcFrozen.SnipCalc.Itot;
			}
		}

		/// <summary>
		/// Влажность мёрзлого грунта
		/// </summary>
		public double? WwFrozen
		{
			get
			{
				// The measured value wins. There is no Frozen check here, unlike most frozen-soil
				// getters, so a calculated value is returned whatever the Frozen flag is.
				if (WwExperiment != null) return WwExperiment.Result.Value;
				if (!CalcFrozenSoilBySnip)
					return CalcFrozen.SpCalc.Ww;
				else
					return CalcFrozen.SnipCalc.Ww;
			}
		}

		public WwExperiment WwExperiment
		{
			get { return _wwFrozen; }
			set
			{
				AddExperiment(_wwFrozen, value);
				_wwFrozen = value;
			}
		}

		public TbExperiment TbExperiment
		{
			get { return _tbFrozen; }
			set
			{
				AddExperiment(_tbFrozen, value);
				_tbFrozen = value;
			}
		}

		public double? TbFrozen
		{
			get
			{
				if (TbExperiment != null) return TbExperiment.Result.Value;

				// SpCalc exposes this value as TbfValue and SnipCalc as Tbf; the switch is the
				// same as for ItotFrozen.
				if (!CalcFrozenSoilBySnip)
					return CalcFrozen.SpCalc.TbfValue;
				else
					return CalcFrozen.SnipCalc.Tbf;
			}
		}

		/// <summary>
		/// лл Р36 <=> l59 Р36 <=> Удельная теплоемкость грунта, Cs
		/// </summary>
		public double? CpsFrozen
		{
			get
			{
				// No experiment exists for this value; it always comes from the selected
				// calculator.
				if (!CalcFrozenSoilBySnip)
					return CalcFrozen.SpCalc.Cps;
				else
					return CalcFrozen.SnipCalc.Cps;
			}
		}

		/// <summary>
		/// Вычисляемая суммарная объемная льдистость
		/// </summary>
		public double? IiFrozen
		{
			get
			{
				if (!Frozen) return null;

				if (WtotFrozen == null || WmFrozen == null) return null;

				// Needs the Frozen flag and both WtotFrozen and WmFrozen. Ps and WwFrozen may
				// still be null and are passed through to CalcCmnFrozen.Ii unchanged.
				return CalcCmnFrozen.Ii(Ps, WtotFrozen.Result.Value, WwFrozen, WmFrozen.Result.Value, PiFrozen);
			}
		}

		/// <summary>
		/// Вычисляемая суммарная объемная льдистость заполнителя крупнообломочных Iic или песчаного Isc грунта, д. ед.
		/// </summary>
		public double? IicFrozen
		{
			get
			{
				if (!Frozen) return null;

				// ItotFrozen is read twice, once for the check and once for the call, so the
				// selected calculator is queried each time.
				if (ItotFrozen == null || IiFrozen == null) return null;

				return CalcCmnFrozen.Iic(ItotFrozen, IiFrozen);
			}
		}

		public double? EFrozen
		{
			get
			{
				if (!Frozen) return null;

				// Uses the frozen dry density PdFrozen rather than Pd, so it is null whenever
				// PFrozen or WtotFrozen is missing.
				return Calc.E(PdFrozen, Ps);
			}
		}

		public double? SrFrozen
		{
			get
			{
				if (!Frozen) return null;

				// All inputs except PWater are nullable derived values and are passed unchecked to
				// CalcCmnFrozen.Sr.
				return CalcCmnFrozen.Sr(WicFrozen, WwFrozen, Ps, EFrozen, PWater);
			}
		}

		/// <summary>
		/// л39 <=> тема32.p8 Р8 Удельная объемная теплоемкость смеси, C 
		/// </summary>
		public double? Cf
		{
			get
			{
				// Same measured-first, then SpCalc or SnipCalc, order as the other thermal values
				// below.
				if (CfExperiment != null) return CfExperiment.Result.Value;

				if (!CalcFrozenSoilBySnip)
					return CalcFrozen.SpCalc.Cf();
				else
					return CalcFrozen.SnipCalc.Cf();
			}
		}

		public CfExperiment CfExperiment
		{
			get { return _cf; }
			set
			{
				AddExperiment(_cf, value);
				_cf = value;
			}
		}

		/// <summary>
		/// л60 <=> тема53.p26 Р26 Коэффициент теплопроводности оттаявшего грунта, Λth
		/// </summary>
		public double? Cth
		{
			get
			{
				if (CthExperiment != null) return CthExperiment.Result.Value;

				if (!CalcFrozenSoilBySnip)
					return CalcFrozen.SpCalc.Cth();
				else
					return CalcFrozen.SnipCalc.Cth();
			}
		}

		public CthExperiment CthExperiment
		{
			get { return _cth; }
			set
			{
				AddExperiment(_cth, value);
				_cth = value;
			}
		}

		/// <summary>
		/// кв44 <=>  тема37.p10 Р10 	коэффициент теплопроводности мёрзлого грунта, Λf 
		/// </summary>
		public double? Lambdaf
		{
			get
			{
				if (LambdafExperiment != null) return LambdafExperiment.Result.Value;

				if (!CalcFrozenSoilBySnip)
					return CalcFrozen.SpCalc.Lambdaf();
				else
					return CalcFrozen.SnipCalc.Lambdaf();
			}
		}

		public LambdafExperiment LambdafExperiment
		{
			get { return _lambdaF; }
			set
			{
				AddExperiment(_lambdaF, value);
				_lambdaF = value;
			}
		}

		/// <summary>
		/// лп56 <=> тема49.p22 Р22 оэффициент теплопроводности оттаивающего грунта Λth
		/// </summary>
		public double? LambdaTh
		{
			get
			{
				if (LambdaThExperiment != null) return LambdaThExperiment.Result.Value;

				if (!CalcFrozenSoilBySnip)
					return CalcFrozen.SpCalc.LambdaTh();
				else
					return CalcFrozen.SnipCalc.LambdaTh();
			}
		}

		public LambdaThExperiment LambdaThExperiment
		{
			get { return _lambdaTh; }
			set
			{
				AddExperiment(_lambdaTh, value);
				_lambdaTh = value;
			}
		}

		public double? Lv
		{
			get
			{
				if (LvExperiment != null) return LvExperiment.Result.Value;

				// Unlike the other thermal values, this one always falls back to SpCalc, whatever
				// the CalcFrozenSoilBySnip setting.
				return CalcFrozen.SpCalc.Lv();
			}
		}

		public LvExperiment LvExperiment
		{
			get { return _lv; }
			set
			{
				AddExperiment(_lv, value);
				_lv = value;
			}
		}

		public bool CalcFrozenSoilBySnip
		{
			// Reads the project-wide setting through Model, so every probe of a project uses the
			// same calculator.
			get { return Model != null && Model.Project.Settings.CalcFrozenSoilBySnip; }
		}
		#endregion
		#region Calc Properties

		/// <summary>
		/// Число пластичности грунта Ip
		/// </summary>
		public double? Ip
		{
			get
			{
				// Both liquid and plastic limit experiments are required; with either missing, Ip
				// is null and every value that takes Ip receives null.
				if (Wl != null && Wp != null) return Calc.Ip(Wl.Result.Value, Wp.Result.Value);
				else return null;
			}
		}

		/// <summary>
		/// Показатель текучести грунта Il
		/// </summary>
		public double? Il
		{
			get
			{
				// The moisture source depends on Frozen: the WtotFrozen experiment for frozen
				// probes, the derived W otherwise. The null check matches the source chosen in the
				// next line.
				if ((Frozen ? WtotFrozen == null : W == null) || Wp == null) return null;

				return Calc.Il(Frozen ? WtotFrozen.Result.Value : W, Wp.Result.Value, Ip);
			}
		}

		public double? IlLess2
		{
			get
			{
				// Same as Il but uses only the WLess2 moisture; Ip may be null and is passed on as
				// is.
				var wr = WLess2?.Result;
				var pr = Wp?.Result;
				if (pr == null || wr == null) return null;

				var il = Calc.Il(wr.Value, pr.Value, Ip);
				return il;
			}
		}

		/// <summary>
		/// В протитипе обозначается как pp Pd 
		/// </summary>
		public double? P
		{
			get
			{
				// Same selection as PFrozen, on Pr and Pp, without any Frozen check.
				double? p = null;

				if (Pr != null && Pp != null) p = Calc.Density(Pr.Result.Value, Pp.Result.Value);
				else if (Pr != null) p = Calc.Density(Pr.Result.Value, null);
				else if (Pp != null) p = Calc.Density(null, Pp.Result.Value);
				return p;
			}
		}

		/// <summary>
		/// Удельный вес сухого грунта
		/// </summary>
		public double? Pd
		{
			get
			{
				if (W != null && P != null) return Calc.DryDensity(W, P);
				else return null;
			}
		}

		public double? Ps
		{
			get
			{
				// A measured PsExperiment wins. Otherwise the cached table value is used only
				// while UseTablePsValue is on; it reflects the classification and Ip as of the
				// last UpdatePsTableValue call and stays null until that method runs with a Model.
				if (PsExperiment != null) return PsExperiment.Result.Value;

				if (Data.UseTablePsValue)
					return _psTableValue;
				return null;
			}
		}

		/// <summary>
		/// Протопит SoilProbe.B21 Используем ли мы таблицу Ps для этого грунта
		/// </summary>
		public bool UseTablePsValue
		{
			get { return Data.UseTablePsValue; }
			// Turning the flag on refreshes the cache immediately. Turning it off leaves the cache
			// as it is, and Ps then ignores it.
			set
			{
				Data.UseTablePsValue = value;
				if (Data.UseTablePsValue) UpdatePsTableValue();
			}
		}

		public string Note
		{
			get { return Data.Note; }
			set { Data.Note = value; }
		}

		/// <summary>
		/// Cache for the table value, not persisted in SoilProbeData; written only by
		/// UpdatePsTableValue.
		/// </summary>
		private double? _psTableValue;

		/// <summary>
		/// Does nothing without a Model or while the table flag is off. Otherwise it looks up Ps in
		/// the project's PsTable by the current classification and Ip.
		/// </summary>
		public void UpdatePsTableValue()
		{
			if (Model == null) return;

			if (Data.UseTablePsValue)
				_psTableValue = Model.Project.Settings.PsTable.GetPs(ClassificationHolder.SoilClassification, Ip);
		}

		/// <summary>
		/// Коэффициент пористости (с учетом замерзшего состояния) N рассчитывается, как:
		/// </summary>
		public double? N
		{
			// Frozen probes use PdFrozen, others Pd; both share the Ps chosen above.
			get { return Calc.N(Frozen ? PdFrozen : Pd, Ps); }
		}

		/// <summary>
		/// Коэффициент пористости в естественном состоянии
		/// </summary>
		public double? E
		{
			// Always uses the thawed dry density Pd, even for frozen probes; the frozen
			// counterpart is EFrozen.
			get { return Calc.E(Pd, Ps); }
		}

		/// <summary>
		/// Влажность полного водонасыщения
		/// </summary>
		public double? Wsat
		{
			get { return Calc.Wsat(E, Ps); }
		}

		public double? Ilsat
		{
			get
			{
				if (Wp != null)
					return Calc.Ilsat(Wsat, Wp.Result.Value, Ip);
				return null;
			}
		}

		/// <summary>
		/// Плотность грунта при полном водонасыщении
		/// </summary>
		public double? Psat
		{
			get { return Calc.Psat(Pd, Wsat); }
		}

		/// <summary>
		/// Степень влажности грунта
		/// </summary>
		public double? Sr
		{
			// Explicitly null without W, and E is null whenever W, P or Ps is missing.
			get { return W == null ? (double?)null : Calc.Sr(W, Ps, E); }
		}

		/// <summary>
		/// Относительная деформация набухания
		/// </summary>
		public double? Eswo
		{
			get
			{
				// The dedicated FreeSwell experiment wins; without it the value comes from the
				// compression experiment, or null if that is missing too. Wsw and Psw follow the
				// same order with FreeSwell and LoadSwell.
				if (FreeSwell == null) return Compression?.FreeSwell;
				return FreeSwell.Eswo.Value;
			}
		}

		/// <summary>
		/// Относительная влажность набухания просадочных грунтов без нагрузки
		/// </summary>
		public double? Wsw
		{
			get
			{
				if (FreeSwell == null) return Compression?.Wsw;
				return FreeSwell.Wsw.Value;
			}
		}

		/// <summary>
		/// Начальное давление набухания Psw
		/// </summary>
		public double? Psw
		{
			get
			{
				if (LoadSwell == null) return Compression?.LoadSwell;
				return LoadSwell.Psw.Value;
			}
		}

		/// <summary>
		/// Показатель текучести грунта по данным испытания компрессионным методом. На нагрузке p1
		/// </summary>
		public double? Il1
		{
			get
			{
				// Both operands of the non-short-circuit | are evaluated; either missing gives
				// null. W1 is taken from the compression experiment.
				if (Compression == null | Wp == null) return null;

				return Calc.Il(Compression.W1, Wp.Result.Value, Ip);
			}
		}

		/// <summary>
		/// Показатель текучести грунта по данным испытания компрессионным методом. На нагрузке p2
		/// </summary>
		public double? Il2
		{
			get
			{
				if (Compression == null | Wp == null) return null;

				return Calc.Il(Compression.W2, Wp.Result.Value, Ip);
			}
		}

		/// <summary>
		/// Минимальная плотность сухого грунта в сложении природной плотности
		/// </summary>
		public double? PdMin
		{
			get
			{
				// Converts the minimum-density experiment to dry density using the derived W; null
				// without W.
				if (W == null || Pmin == null) return null;

				return Calc.DryDensity(W, Pmin.Result.Value);
			}
		}

		/// <summary>
		/// Максимальная плотность сухого грунта в сложении природной плотности
		/// </summary>
		public double? PdMax
		{
			get
			{
				if (W == null || Pmax == null) return null;

				return Calc.DryDensity(W, Pmax.Result.Value);
			}
		}

		/// <summary>
		///минимальное значение пористости
		/// </summary>
		public double? EMin
		{
			get
			{
				// Paired inversely: the maximum-density result gives the minimum void ratio, and
				// EMax below takes the minimum-density result. Ps may be null and is passed to
				// Calc.E.
				if (Pmax != null)
					return Calc.E(Pmax.Result.Value, Ps);
				return null;
			}
		}

		/// <summary>
		/// максимальное значение пористости
		/// </summary>
		public double? EMax
		{
			get
			{
				if (Pmin != null)
					return Calc.E(Pmin.Result.Value, Ps);
				return null;
			}
		}

		/// <summary>
		/// Показатель плотности сложения песчаных грунтов
		/// </summary>
		public double? Id
		{
			// Combines the natural void ratio with the two limits; any null among them is handled
			// inside Calc.Id.
			get { return Calc.Id(E, EMin, EMax); }
		}

		public double? P1
		{
			// P1 and P2 are the finer and coarser granulometric fractions split at 2; both are
			// null without Gran.
			get { return Gran?.DiameterLess2; }
		}

		public double? P2
		{
			get { return Gran?.DiameterMore2; }
		}

		/// <summary>
		/// DalNiis calculations prefer the liquidity index of the fine fraction and fall back to
		/// the whole-sample Il when WLess2 or Wp is missing.
		/// </summary>
		private double? IlDalniis => IlLess2 ?? Il;

		public double? Mt
		{
			get { return DalNiisCalculation.Instance.Mt(P1, P2, Ip, IlDalniis); }
		}

		public double? Kfi
		{
			get
			{
				// Kfi, Ke and Kl each need Mt plus one more input, and return null instead of
				// calling their lookup with a missing value.
				var mt = Mt;
				var kfr = Kfr?.Result.Value;
				if (mt == null || kfr == null) return null;

				return KfiCalculation.Instance.KfiGet(mt.Value, kfr.Value);
			}
		}

		public double? Ke
		{
			get
			{
				var mt = Mt;
				var kfr = Kfr?.Result.Value;
				if (mt == null || kfr == null) return null;

				return KeCalculation.Instance.KeGet(mt.Value, kfr.Value);
			}
		}

		public double? Kl
		{
			get
			{
				var mt = Mt;
				var il = IlDalniis;
				if (mt == null || il == null) return null;

				return KlCalculation.Instance.KlGet(mt.Value, il.Value);
			}
		}

		public double? Kp
		{
			get { return DalNiisCalculation.Instance.Kp(IlDalniis, P2, P); }
		}

		/// <summary>
		/// K1 and K2 also depend on the particle shape flags of Gran, so both are null without a
		/// granulometry experiment.
		/// </summary>
		public double? K1
		{
			get
			{
				if (Gran != null)
					return DalNiisCalculation.Instance.K1(Mt, Gran.IsSharpAngleNotRoundParticles);
				return null;
			}
		}

		public double? K2
		{
			get
			{
				if (Gran != null)
					return DalNiisCalculation.Instance.K2(Gran.IsSharpAngleNotRoundParticles, Gran.IsNotRoundParticles);
				return null;
			}
		}

		public double? FiN1
		{
			get { return DalNiisCalculation.Instance.FiN1(IlDalniis, P2, Ip, Mt); }
		}

		public double? FikDdniis
		{
			get
			{
				// Model is checked because IsCalcDalniisByFormula dereferences it without a check.
				// FiNNdniis, CkdDniis and CnnDniis use the same guard before reading it.
				if (Model == null || Gran == null) return null;

				return DalNiisCalculation.Instance.FiKdDniisGet(
					P2,
					Ip,
					IlDalniis,
					K1,
					Kfi,
					FiN1,
					Mt,
					Gran.IsSharpAngleNotRoundParticles,
					IsCalcDalniisByFormula
				);
			}
		}

		/// <summary>
		/// Project setting passed to the DalNiis methods to choose between their formula and
		/// non-formula paths.
		/// </summary>
		private bool IsCalcDalniisByFormula => Model.Project.Settings.CalcDalNiisByFormula;

		public double? FiN2
		{
			get { return DalNiisCalculation.Instance.FiN2(IlDalniis, P2, Ip, Mt); }
		}

		public double? FiNNdniis
		{
			get
			{
				if (Model == null || Gran == null) return null;

				return DalNiisCalculation.Instance.FinnDniisGet(
					P2,
					Ip,
					IlDalniis,
					K1,
					Kfi,
					Mt,
					FiN2,
					Gran.IsSharpAngleNotRoundParticles,
					IsCalcDalniisByFormula
				);
			}
		}

		public double? Cn1
		{
			get { return DalNiisCalculation.Instance.Cn1(P2, Ip, IlDalniis, Mt); }
		}


		public double? CkdDniis
		{
			get
			{
				if (Model == null || Gran == null) return null;
				return DalNiisCalculation.Instance.CkdDniisGet(
					P2,
					Ip,
					K2,
					Kp,
					Mt,
					Cn1,
					IlDalniis,
					IsCalcDalniisByFormula
				);
			}
		}

		public double? Cn2
		{
			get { return DalNiisCalculation.Instance.Cn2(P2, Ip, IlDalniis, Mt); }
		}

		public double? CnnDniis
		{
			get
			{
				if (Model == null || Gran == null) return null;
				return DalNiisCalculation.Instance.CnnDniisGet(
					P2,
					Ip,
					K2,
					Kp,
					Mt,
					Cn2,
					IlDalniis,
					IsCalcDalniisByFormula
				);
			}
		}

		public double? Edal
		{
			get { return DalNiisCalculation.Instance.Edal(IlDalniis, P2, Ke, Kp, Kl, Mt, Ip); }
		}

		/// <summary>
		/// Предел прочности образца при одноосном сжатии. 
		/// В Протитипе: ProbeProps.Soil.Rc
		/// </summary>
		public double? Rc
		{
			get
			{
				// A direct RcExperiment result wins; otherwise it is computed from R with the
				// lazily created Kd, and it is null when neither experiment exists. RcW repeats
				// this with RcWExperiment and Rw.
				if (RcExperiment != null) return RcExperiment.Result.Value;

				if (R != null) return Calc.Rc(R.Result.Value, Kd);
				return null;
			}
		}

		public double? RcW
		{
			get
			{
				if (RcWExperiment != null) return RcWExperiment.Result.Value;

				if (Rw != null) return Calc.Rc(Rw.Result.Value, Kd);
				return null;
			}
		}

		/// <summary>
		/// Коэффициент размягчения образца
		/// </summary>
		public double? Ksof
		{
			// Takes the water-saturated strength RcW and the dry strength Rc; null inputs are left
			// to Calc.Ksof.
			get { return Calc.Ksof(RcW, Rc); }
		}
		#endregion
		#region Classification
		public SoilClassificationHolder ClassificationHolder { get; private set; }

		public string Classification
		{
			// The string comes from the holder created in the constructor, so it is available even
			// with no experiments.
			get { return ClassificationHolder.ClassificationString; }
		}

		public bool IsPeated
		{
			get
			{
				// Only an Ir experiment recorded with the Peat organic substance can mark the soil
				// as peated.
				if (Ir == null || Ir.OrganicSubstance != IrOrganicSubstance.Peat) return false;

				var dsoil = ClassificationHolder.GetDispersiveSoilType();

				switch (dsoil)
				{
					// A None classification gives false and a Peat classification gives true
					// without looking at the Ir value.
					case Sybedor.Calculates.SoilClassification.Types.DispersiveSoil.Types.None: return false;
					case Sybedor.Calculates.SoilClassification.Types.DispersiveSoil.Types.Peat: return true;
					default:
						{
							if (Ir.Result == null) return false;

							var x = Ir.Result.Value;
							if (x == null) return false;

							// Thresholds on the Ir result, with a tolerance of 1e-07: at least 5
							// for sandy loam, loam and clay, and at least 3 for sand. For example,
							// loam at 4.9 gives false and sand at 3.0 gives true. Any other
							// dispersive type gives false.
							if (dsoil == Sybedor.Calculates.SoilClassification.Types.DispersiveSoil.Types.SandyLoam
								|| dsoil == Sybedor.Calculates.SoilClassification.Types.DispersiveSoil.Types.Loam
								|| dsoil == Sybedor.Calculates.SoilClassification.Types.DispersiveSoil.Types.Clay)
							{
								return MathUtils.GreaterEqual(x.Value, 5, 1e-07);
							}
							if (dsoil == Sybedor.Calculates.SoilClassification.Types.DispersiveSoil.Types.Sand)
							{
								return MathUtils.GreaterEqual(x.Value, 3, 1e-07);
							}

							return false;
						}
				}
			}
		}

		public string LimeDolomiteType
		{
			get
			{
				// Either value is null when its experiment is missing; both are passed to
				// Calc.LimeDolomiteType unchanged.
				var caco3 = CaCo3?.Result.Value;
				var cacMgco32 = CaMgCo32?.Result.Value;

				return Calc.LimeDolomiteType(caco3, cacMgco32);
			}
		}

		#endregion

		#region Nested: SoilProbeData

		/// <summary>
		/// Serializable state of a soil probe; the XML element names are fixed here, so renaming a
		/// C# property does not change the stored format.
		/// </summary>
		[XmlType("SoilProbeData")]
		public sealed class SoilProbeData : BaseProbeData
		{
			/// <summary>
			/// XmlSerializer runs this constructor before it applies elements, so a document
			/// without UseTablePsValue loads with the table flag on.
			/// </summary>
			public SoilProbeData()
			{
				UseTablePsValue = true;
			}

			[XmlElement(ElementName = "Depth")]
			public Depth Depth { get; set; }

			[XmlElement(ElementName = "Type")]
			public SoilType Type { get; set; }

			[XmlElement(ElementName = "GenesisType")]
			public Soils.Genesis.Types GenesisType { get; set; }

			[XmlElement(ElementName = "Broken")]
			public bool Broken { get; set; }

			[XmlElement(ElementName = "Frozen")]
			public bool Frozen { get; set; }

			[XmlElement("IsManualT")]
			public bool IsManualT { get; set; }

			[XmlElement(ElementName = "T")]
			public double? T { get; set; }

			[XmlElement(ElementName = "St")]
			public double? St { get; set; }

			[XmlElement(ElementName = "L")]
			public double? L { get; set; }

			[XmlElement(ElementName = "Ocr")]
			public double? Ocr { get; set; }

			[XmlElement(ElementName = "Fl")]
			public double? Fl { get; set; }

			[XmlElement(ElementName = "FrozenSoilCryogenicTexture")]
			public FrozenSoilByCryogenicTexture.Properties FrozenSoilCryogenicTexture { get; set; }

			[XmlElement(ElementName = "RockType")]
			public string RockType { get; set; }

			[XmlElement(ElementName = "Kd")]
			public Kd Kd { get; set; }

			[XmlElement(ElementName = "UseTablePsValue")]
			public bool UseTablePsValue { get; set; }

			[XmlElement(ElementName = "Note")]
			public string Note { get; set; }


			/// <summary>
			/// Uses XmlSerializer's ShouldSerialize convention to leave out the T element when no
			/// temperature is stored.
			/// </summary>
			[UsedImplicitly]
			public bool ShouldSerializeT()
			{
				return T != null;
			}
		}

		#endregion

		/// <summary>
		/// Result of Salinity; the continental Salted grade is mapped onto MiddleSalted.
		/// </summary>
		public enum Saltiness
		{
			NotSalted, SlightlySalted, MiddleSalted, HeavilySalted
		}

		/// <summary>
		/// Data contract name and an empty namespace pin the contract name of this enum in
		/// serialized data.
		/// </summary>
		[DataContract(Name = "SoilProbeType", Namespace = "")]
		public enum SoilType
		{
			[EnumMember]
			Dispersive,
			[EnumMember]
			Rocky
		}
	}
}
#pragma warning restore S2223 // Non-constant static fields should not be visible
