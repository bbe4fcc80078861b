/*
 * Stores one compression test on a soil sample and derives its results from a table of load steps
 * with relative shrinkage. There is one shrinkage column per ring: ShrinkageProp for the first
 * curve and ShrinkageWProp for the optional second curve. All persisted values live in the nested
 * CompressionExperimentData reached through Data. The outer properties read and write through it,
 * creating sub-objects on first access, and recompute every derived value on each read. From the
 * table the code derives swelling, moduli for the load, reload and unload stages, the
 * structure-change pressure and the per-ring density, porosity and saturation figures. Soil type,
 * porosity coefficient, particle density, Il and moisture come from the SoilProbe passed to
 * SetProbeLink, and every value that needs them stays null until it is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Common.Utils;
using static Sybedor.LabDevices.Compress.CompressTare;
using static Sybedor.LabDevices.Ring.RingTare;
using Sybedor.Calculates;
using Sybedor.Experiments.Physical.W;
using Sybedor.Experiments.Physical.WBase;
using Sybedor.Probes;
using MathUtils = Common.Utils.MathUtils;
using DispersiveSoilTypes = Sybedor.Calculates.SoilClassification.Types.DispersiveSoil.Types;

namespace Sybedor.Experiments.Mechanical.Compression
{
    /// <summary>
    /// Nothing here is cached except the two moisture wrappers and the Mk flag holder, so any edit
    /// to the table or ring data shows up on the next read.
    /// </summary>
    public sealed class CompressionExperiment : BaseExperiment<CompressionExperiment.CompressionExperimentData>
    {

        /// <summary>
        /// Created on first use by MkModulesFlagHolder and shared by the four Mk-scaled results, so
        /// one manual flag (IsMkModulesManual) switches all of them together.
        /// </summary>
        private IManualInput _mkModulesFlagHolder;
        /// <summary>
        /// Wrappers bound to Data.WAfterTest1 and Data.WAfterTest2; SetProbeLink sets both to null
        /// so they are rebuilt on next access.
        /// </summary>
        private WExperiment _wAfterTest1;
        private WExperiment _wAfterTest2;


        /// <summary>
        /// Defaults for a new experiment: natural-humidity start, beta from the 2010 rule and Mk
        /// computed rather than typed in; each setter writes straight into Data.
        /// </summary>
        public CompressionExperiment()
        {
            StartingState = ProbeStartingStateNames.NaturalHumidity;
            KoefBetaCalcType = KoefBetaCalcTypes.ByGost2010;
            KoefMkCalcType = KoefMkCalcTypes.IsMk;
        }

        /// <summary>
        /// Reattaches each stored result to its flag holder after Data changes: the four Mk-scaled
        /// results get the shared Mk holder and the rest get this experiment. Results still null
        /// are skipped, and the lazy accessors below give them the same holders when they are first
        /// read.
        /// </summary>
        protected override void OnDataChanged()
        {
            if (Data.Ek != null)
                Data.Ek.FlagHolder = this;

            if (Data.EkMk != null)
                Data.EkMk.FlagHolder = MkModulesFlagHolder;

            if (Data.EkW != null)
                Data.EkW.FlagHolder = this;

            if (Data.EkMkW != null)
                Data.EkMkW.FlagHolder = MkModulesFlagHolder;

            if (Data.Epovt != null)
                Data.Epovt.FlagHolder = this;

            if (Data.EpovtMk != null)
                Data.EpovtMk.FlagHolder = MkModulesFlagHolder;

            if (Data.EpovtW != null)
                Data.EpovtW.FlagHolder = this;

            if (Data.EpovtMkW != null)
                Data.EpovtMkW.FlagHolder = MkModulesFlagHolder;

            if (Data.Eupr != null)
                Data.Eupr.FlagHolder = this;

            if (Data.EuprW != null)
                Data.EuprW.FlagHolder = this;

            if (Data.PSigPr != null)
                Data.PSigPr.FlagHolder = this;

            if (Data.SigPr != null)
                Data.SigPr.FlagHolder = this;
        }

        #region Experiments, Parallels...

        /// <summary>
        /// Each accessor creates its result on first read and stores it in Data so it is saved; the
        /// holder passed here must match the one OnDataChanged assigns, or the flag would behave
        /// differently after reload.
        /// </summary>
        public ExpResultWithFlag<double?> Ek => Data.Ek ?? (Data.Ek = ExpResultWithFlag<double?>.Create(this));
        public ExpResultWithFlag<double?> EkMk => Data.EkMk ?? (Data.EkMk = ExpResultWithFlag<double?>.Create(MkModulesFlagHolder));
        public ExpResultWithFlag<double?> EkW => Data.EkW ?? (Data.EkW = ExpResultWithFlag<double?>.Create(this));
        public ExpResultWithFlag<double?> EkMkW => Data.EkMkW ?? (Data.EkMkW = ExpResultWithFlag<double?>.Create(MkModulesFlagHolder));
        public ExpResultWithFlag<double?> Epovt => Data.Epovt ?? (Data.Epovt = ExpResultWithFlag<double?>.Create(this));
        public ExpResultWithFlag<double?> EpovtMk => Data.EpovtMk ?? (Data.EpovtMk = ExpResultWithFlag<double?>.Create(MkModulesFlagHolder));
        public ExpResultWithFlag<double?> EpovtW => Data.EpovtW ?? (Data.EpovtW = ExpResultWithFlag<double?>.Create(this));
        public ExpResultWithFlag<double?> EpovtMkW => Data.EpovtMkW ?? (Data.EpovtMkW = ExpResultWithFlag<double?>.Create(MkModulesFlagHolder));
        public ExpResultWithFlag<double?> Eupr => Data.Eupr ?? (Data.Eupr = ExpResultWithFlag<double?>.Create(this));
        public ExpResultWithFlag<double?> EuprW => Data.EuprW ?? (Data.EuprW = ExpResultWithFlag<double?>.Create(this));
        public ExpResultWithFlag<double?> PSigPr => Data.PSigPr ?? (Data.PSigPr = ExpResultWithFlag<double?>.Create(this));
        public ExpResultWithFlag<double?> SigPr => Data.SigPr ?? (Data.SigPr = ExpResultWithFlag<double?>.Create(this));

        #endregion


        #region Режим эксперимента

        public bool IsCalcSwell
        {
            get => Data.IsCalcSwell;
            set => Data.IsCalcSwell = value;
        }

        public double? Wsw
        {
            // Reads as null whenever swell calculation is off, while the setter stores the value
            // regardless.
            get => IsCalcSwell ? Data.Wsw : null;
            set => Data.Wsw = value;
        }

        public bool IsSecondCurveExist
        {
            get => Data.IsSecondCurveExist;
            set => Data.IsSecondCurveExist = value;
        }

        public bool IsNotSubsidence
        {
            get => Data.IsNotSubsidence;
            set => Data.IsNotSubsidence = value;
        }

        public bool UseEFromRing
        {
            get => Data.UseEFromRing;
            set => Data.UseEFromRing = value;
        }

        public bool IsMkModulesManual
        {
            get => Data.IsMkModulesManual;
            set => Data.IsMkModulesManual = value;
        }

        //Начальное состояние грунта - Dry Water Soil.
        public ProbeStartingStateNames? StartingState
        {
            get => Data.StartingState;
            set => Data.StartingState = value;
        }

        public CompressionExperimentTable CompressionExperimentTable
        {
            // Creates and stores an empty table on first read and relinks it to this experiment on
            // every read, so callers never see null here.
            get => (Data.CompressionExperimentTable ?? (Data.CompressionExperimentTable = new CompressionExperimentTable())).LinkTo(this);
            set => Data.CompressionExperimentTable = value;
        }

        /// <summary>
        /// Swell is taken from the first table row only when its shrinkage is below zero (tolerance
        /// 1e-7). Example: a first-row ShrinkageProp of -0.03 gives |-0.03| / 0.6 = 0.05.
        /// </summary>
        public double? FreeSwell
        {
            get
            {
                if(!IsCalcSwell)
                    return null;

                // Uses the stored table directly instead of the property, so reading FreeSwell
                // never adds an empty table to Data.
                var table = Data.CompressionExperimentTable?.LinkTo(this);
                if (table == null)
                    return null;

                if (table.CompressionExperimentTableItems is not { } tableItems || !tableItems.Any())
                    return null;

                // With a single curve, a zero or positive first deformation leaves the result
                // null.
                if (!IsSecondCurveExist)
                {
                    var firstDeformation = tableItems.First().ShrinkageProp;

                    if (firstDeformation.HasValue
                        && MathUtils.LessZero(firstDeformation.Value, 0.0000001))
                    {
                        return CalcSwell(firstDeformation);
                    }
                }
                else
                {
                    var firstDeformation = tableItems.First().ShrinkageProp;
                    var firstSecondDeformation = tableItems.First().ShrinkageWProp;

                    // IsSecondCurveSwell picks the curve. Example: first -0.01 and second -0.02
                    // give true, so the result is 0.02 / 0.6 ≈ 0.0333; when neither value is
                    // negative it is null and so is FreeSwell.
                    var isSecondCurveSwell = IsSecondCurveSwell(firstDeformation, firstSecondDeformation);
                    if (isSecondCurveSwell.HasValue)
                    {
                        return isSecondCurveSwell.Value ?
                            CalcSwell(firstSecondDeformation)
                            : CalcSwell(firstDeformation);
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Builds points with shrinkage as X and load as Y and asks LinearInterpolation for the
        /// load at zero shrinkage. Example: points (-0.01, 50) and (0.01, 150) interpolate linearly
        /// to 100.
        /// </summary>
        public double? LoadSwell
        {
            get
            {
                if(!IsCalcSwell)
                    return null;

                var shrinkageByLoads = GetShrinkageByLoads();
                return LinearInterpolation.Calculate(shrinkageByLoads, 0, true);
            }
        }

        /// <summary>
        /// Lazy iterator, so nothing runs until LinearInterpolation enumerates it. Rows whose
        /// shrinkage on the chosen curve is null are skipped. With a second curve but no negative
        /// first deformation it yields no points at all.
        /// </summary>
        private IEnumerable<IPoint2D> GetShrinkageByLoads()
        {
            var data = Data.CompressionExperimentTable?.LinkTo(this);
            if (data == null)
                yield break;

            if (data.CompressionExperimentTableItems is not { } items)
                yield break;

            if (!items.Any())
                yield break;

            // The curve is chosen once from the first row and that choice applies to every row.
            var firstItem = items.First();
            var isSecondCurveSwell = IsSecondCurveSwell(firstItem.ShrinkageProp, firstItem.ShrinkageWProp);
            foreach (var item in items)
            {
                if (IsSecondCurveExist)
                {
                    if (isSecondCurveSwell.HasValue)
                    {
                        switch (isSecondCurveSwell.Value)
                        {
                            case true:
                            {
                                if (item.ShrinkageWProp.HasValue)
                                    yield return new Point2D {X = item.ShrinkageWProp.Value, Y = item.Load};
                                break;
                            }
                            default:
                            {
                                if (item.ShrinkageProp.HasValue)
                                    yield return new Point2D {X = item.ShrinkageProp.Value, Y = item.Load};
                                break;
                            }
                        }
                    }
                }
                else
                {
                    if (item.ShrinkageProp.HasValue)
                        yield return new Point2D {X = item.ShrinkageProp.Value, Y = item.Load};
                }
            }
        }


        /// <summary>
        /// Divides the magnitude of the deformation by 0.6, so the sign is dropped; null stays
        /// null.
        /// </summary>
        private static double? CalcSwell(double? deformation) => deformation.HasValue ? Math.Abs(deformation.Value) / 0.6 : (double?)null;

        /// <summary>
        /// Three-way result. If both first deformations are negative, it is true only when the
        /// second is larger in magnitude beyond 1e-7, so ties go to the first curve. If only the
        /// first is negative it is false, if only the second it is true, and otherwise it is null.
        /// </summary>
        private static bool? IsSecondCurveSwell(double? deformation1, double? deformation2)
        {
            if (deformation1.HasValue 
                && deformation2.HasValue
                && MathUtils.LessZero(deformation1.Value, 0.0000001)
                && MathUtils.LessZero(deformation2.Value, 0.0000001))
            {
                return !MathUtils.GreaterEqual(Math.Abs(deformation1.Value), Math.Abs(deformation2.Value), 0.0000001);
            }

            if (deformation1 is { } check1 
                && MathUtils.LessZero(check1, 0.0000001))
            {
                return false;
            }

            if (deformation2 is { } check2
                && MathUtils.LessZero(check2, 0.0000001))
            {
                return true;
            }

            return null;
        }
        #endregion


        #region Модули деформации

        /// <summary>
        /// With two curves the load-stage rows are read from the first-curve column. With one
        /// curve, EkModule and EkWModule are exclusive: IsEkDry decides which of them gets the
        /// value and the other reads null.
        /// </summary>
        public double? EkModule
        {
            get
            {
                if (IsSecondCurveExist)
                    return GetModuleForSpecificCurve(CompressionExperimentTable, KoefBeta, CurveType.First);

                if (!IsEkDry)
                    return null;

                return GetModule(CompressionExperimentTable, KoefBeta, ModuleType.Load);
            }
        }

        /// <summary>
        /// Scales the Value of the stored Ek result, not EkModule, so a value entered on Ek carries
        /// through to this product.
        /// </summary>
        public double? EkMkModule => GetModuleMk(Ek.Value, Mk);

        public double? EkWModule
        {
            get
            {
                if (IsSecondCurveExist)
                    return GetModuleForSpecificCurve(CompressionExperimentTable, KoefBeta, CurveType.Second);

                if (IsEkDry)
                    return null;

                return GetModule(CompressionExperimentTable, KoefBeta, ModuleType.Load);
            }
        }

        /// <summary>
        /// In two-curve mode the second-curve coefficient MkW is used instead of Mk.
        /// </summary>
        public double? EkMkWModule => !IsSecondCurveExist
            ? GetModuleMk(EkW.Value, Mk)
            : GetModuleMk(EkW.Value, MkW);


        /// <summary>
        /// Reload moduli exist only in single-curve mode and, like the load pair, are split between
        /// dry and wet by IsEpovtDry.
        /// </summary>
        public double? EpovtModule
        {
            get
            {
                if(!IsEpovtDry || IsSecondCurveExist)
                    return null;

                return GetModule(CompressionExperimentTable, KoefBeta, ModuleType.Reload);
            }
        }

        public double? EpovtMkModule => GetModuleMk(Epovt.Value, Mk);

        public double? EpovtWModule
        {
            get
            {
                if (IsEpovtDry || IsSecondCurveExist)
                    return null;

                return GetModule(CompressionExperimentTable, KoefBeta, ModuleType.Reload);
            }
        }

        public double? EpovtMkWModule => GetModuleMk(EpovtW.Value, Mk);

        /// <summary>
        /// Unload moduli follow the same rule as the reload pair, using the rows flagged IsUnload
        /// and the IsEuprDry split.
        /// </summary>
        public double? EuprModule
        {
            get
            {
                if (!IsEuprDry || IsSecondCurveExist)
                    return null;

                return GetModule(CompressionExperimentTable, KoefBeta, ModuleType.Unload);
            }
        }

        public double? EuprWModule
        {
            get
            {
                if (IsEuprDry || IsSecondCurveExist)
                    return null;

                return GetModule(CompressionExperimentTable, KoefBeta, ModuleType.Unload);
            }
        }

        /// <summary>
        /// The first and last loads of the load stage, or null under manual input or when the table
        /// does not have exactly two load rows.
        /// </summary>
        public Tuple<double?, double?> ModuleRange
        {
            get
            {
                if (!ManualInput)
                    return GetModuleRange(CompressionExperimentTable);

                return null;
            }
        }

        /// <summary>
        /// Each stage counts as dry or wet according to GetState; the module properties above use
        /// these flags to route the same computed value to either the dry or the W result.
        /// </summary>
        public bool IsEkDry => GetState(CompressionExperimentTable, StartingState, ModuleType.Load);
        public bool IsEpovtDry => GetState(CompressionExperimentTable, StartingState, ModuleType.Reload);
        public bool IsEuprDry => GetState(CompressionExperimentTable, StartingState, ModuleType.Unload);

        #endregion


        #region Влажность, плотность

        /// <summary>
        /// Only an unrecognised calc type returns the stored Data.KoefBeta. The computed branches
        /// also assign KoefPuasson on every read, and that assignment rewrites Data.KoefPuasson and
        /// Data.KoefBeta, so reading this property changes stored data.
        /// </summary>
        public double? KoefBeta
        {
            get => KoefBetaCalcType switch
            {
                KoefBetaCalcTypes.ByGost96 => GetKoefBetaByGost96(DispersiveSoilType, Il),
                KoefBetaCalcTypes.ByGost2010 => GetKoefBetaByGost2010(DispersiveSoilType),
                KoefBetaCalcTypes.ByEoed => GetKoefBetaByEoed(DispersiveSoilType),
                _ => Data.KoefBeta
            };

            // Poisson is derived by reading the KoefBeta property, not value. Under an automatic
            // calc type the computed beta therefore decides the result, and the getter's side
            // effect overwrites the Data.KoefBeta just stored.
            set
            {
                Data.KoefBeta = value;
                Data.KoefPuasson = ReverseKoefPuasson(KoefBeta);
            }
        }

        /// <summary>
        /// Keeps the pair consistent in this direction too: storing a Poisson ratio recomputes
        /// Data.KoefBeta through DirectKoefBeta. This setter touches only Data, so the beta helpers
        /// can assign it without recursing.
        /// </summary>
        public double? KoefPuasson
        {
            get => Data.KoefPuasson;
            set
            {
                Data.KoefPuasson = value;
                Data.KoefBeta = DirectKoefBeta(KoefPuasson);
            }
        }

        public KoefBetaCalcTypes? KoefBetaCalcType
        {
            get => Data.KoefBetaCalcType; 
            set => Data.KoefBetaCalcType = value;
        }

        public KoefMkCalcTypes? KoefMkCalcType
        {
            get => Data.KoefMkCalcType;
            set => Data.KoefMkCalcType = value;
        }

        /// <summary>
        /// In manual mode the stored value is returned; otherwise Calc.Mk is used with soil type,
        /// probe porosity coefficient and Il, and the result is null without a soil type.
        /// </summary>
        public double? Mk
        {
            get => KoefMkCalcType == KoefMkCalcTypes.Manual ?
                Data.Mk
                : DispersiveSoilType.HasValue ?
                    Calc.Mk(DispersiveSoilType.Value, E, Il, KoefMkCalcType == KoefMkCalcTypes.IsMk) 
                    : null;

            set => Data.Mk = value;
        }

        /// <summary>
        /// Outside manual mode this is the same expression as Mk, so Mk and MkW can differ only
        /// when both are typed in.
        /// </summary>
        public double? MkW
        {
            get => KoefMkCalcType == KoefMkCalcTypes.Manual ? 
                Data.MkW 
                : DispersiveSoilType.HasValue ? 
                    Calc.Mk(DispersiveSoilType.Value, E, Il, KoefMkCalcType == KoefMkCalcTypes.IsMk) 
                    : null;

            set => Data.MkW = value;
        }

        #endregion


        #region Давление преобразования структуры грунта

        /// <summary>
        /// Chooses the one-curve or two-curve rule; both read the same table, and SigPrProp in
        /// single-curve mode also depends on PSigPrProp.
        /// </summary>
        public double? PSigPrProp => !IsSecondCurveExist ? GetPSigPrOneCur() : GetPSigPrTwoCur();

        public double? SigPrProp => !IsSecondCurveExist ? GetSigPrOneCur() : GetSigPrTwoCur();


        public bool IsKoefSigPrEnabled
        {
            get => Data.IsKoefSigPrEnabled;
            set => Data.IsKoefSigPrEnabled = value;
        }

        /// <summary>
        /// Available only with two curves. At the first repeated-load index i, deltaDry is dry
        /// shrinkage at i+1 minus at i, and deltaWet is wet shrinkage at i minus dry at i. It
        /// requires deltaDry ≥ 0 and deltaWet &gt; 0. Example: dD 0.01 and dW 0.02 give 0.03 / 0.04
        /// = 0.75.
        /// </summary>
        public double? KoefSigPr
        {
            get
            {
                if (IsSecondCurveExist)
                {
                    var items = CompressionExperimentTable.CompressionExperimentTableItems;

                    var wateredIndex = IsWateredIndex(items);
                    if (wateredIndex != null)
                    {
                        // IsWateredIndex never returns the last index, so i+1 always exists here.
                        var sshr2 = items.ElementAt(wateredIndex.Value + 1)?.ShrinkageProp;
                        var sshr1 = items.ElementAt(wateredIndex.Value)?.ShrinkageProp;
                        var deltaDry = sshr2 - sshr1;

                        var sshrw1 = items.ElementAt(wateredIndex.Value)?.ShrinkageWProp;
                        var sshr = items.ElementAt(wateredIndex.Value)?.ShrinkageProp;
                        var deltaWet = sshrw1 - sshr;

                        return deltaDry is { } dD
                               && deltaWet is { } dW
                               && MathUtils.GreaterEqual(dD, 0, 0.0000001)
                               && MathUtils.GreaterZero(dW, 0.0000001)
                            ? (dD + dW) / (2 * dW)
                            : null;
                    }
                }
                return null;
            }
        }


        public double? SelectedPSigPr
        {
            get => Data.SelectedPSigPr;
            set => Data.SelectedPSigPr = value;
        }


        /// <summary>
        /// Derived from each row's RelativeSigPr through GetStartingPSigPr and independent of the
        /// selected value.
        /// </summary>
        public double? StartingPSigPr => GetStartingPSigPr(CompressionExperimentTable);
        #endregion


        #region Данные первого кольца

        /// <summary>
        /// Each device or ring accessor creates and stores an empty object on first read, so
        /// callers can read Weight, Height or Volume without null checks.
        /// </summary>
        public CompressData CompressDevice
        {
            get => Data.CompressDevice ?? (Data.CompressDevice = new CompressData());
            set => Data.CompressDevice = value;
        }

        public RingData RingTare1
        {
            get => Data.RingTare1 ?? (Data.RingTare1 = new RingData());
            set => Data.RingTare1 = value;
        }

        public RingData RingTare2
        {
            get => Data.RingTare2 ?? (Data.RingTare2 = new RingData());
            set => Data.RingTare2 = value;
        }

        public bool IsExpCountEnabled
        {
            get => Data.IsExpCountEnabled;
            set => Data.IsExpCountEnabled = value;
        }

        /// <summary>
        /// Moisture from the linked probe, used for the before-test figures of both rings; null
        /// until SetProbeLink.
        /// </summary>
        public double? W => Probe?.W;

        public double? Ring1WeigthBefore
        {
            get => Data.Ring1WeigthBefore;
            set => Data.Ring1WeigthBefore = value;
        }

        public double? Ring1WeigthAfter
        {
            get => Data.Ring1WeigthAfter;
            set => Data.Ring1WeigthAfter = value;
        }

        /// <summary>
        /// In automatic mode the height is the initial height reduced by the last row's relative
        /// shrinkage, H·(1 − s). Example: H 25 and s 0.04 give 24. It is null when the table is
        /// empty or the last shrinkage is missing; in manual mode the stored value is returned.
        /// </summary>
        public double? Ring1HeightAfter
        {
            get => !Ring1HeightAfterIsManual
                ? CompressionExperimentTable.CompressionExperimentTableItems is { } items
                  && items.LastOrDefault() is { } last
                  && last.ShrinkageProp.HasValue
                    ? RingTare1.Height - last.ShrinkageProp.Value * RingTare1.Height
                    : null
                : Data.Ring1HeightAfter;

            set => Data.Ring1HeightAfter = value;
        }

        public bool Ring1HeightAfterIsManual
        {
            get => Data.Ring1HeightAfterIsManual;
            set => Data.Ring1HeightAfterIsManual = value;
        }

        /// <summary>
        /// Built on first access and bound to Data.WAfterTest1, creating that data if missing so
        /// parallels entered through the wrapper are saved with the experiment.
        /// </summary>
        public WExperiment WAfterTest1
        {
            get
            {
                if (_wAfterTest1 == null)
                {
                    _wAfterTest1 = new WExperiment();

                    if (Data.WAfterTest1 == null)
                        Data.WAfterTest1 = new SimpleExperimentWithParallelData<WParallel>();

                    _wAfterTest1.SetData(Data.WAfterTest1);
                }
                return _wAfterTest1;
            }
        }

        /// <summary>
        /// Moisture worked out by Calc.WAfterTest from tare weight, ring weights before and after,
        /// and the probe moisture; W1 uses it unless the parallel moisture experiment is enabled.
        /// </summary>
        private double? Humidity1 => Calc.WAfterTest(RingTare1.Weight, Ring1WeigthBefore, Ring1WeigthAfter, W);
        public double? W1 => IsExpCountEnabled ? WAfterTest1.Result?.Value : Humidity1;
        /// <summary>
        /// Density after the test, computed by PCalc from ring 1's weight and height after loading;
        /// it needs a last row, though only the presence of its shrinkage is checked.
        /// </summary>
        public double? P1 => CompressionExperimentTable.CompressionExperimentTableItems is { } items
                             && items.LastOrDefault() is { } last
            ? PCalc(RingTare1, Ring1WeigthAfter, Ring1HeightAfter, last.ShrinkageProp)
            : (double?)null;

        /// <summary>
        /// Bulk density before the test, (weight before − tare weight) / tare volume, and null for
        /// a volume of zero within 1e-7. Example: 180 − 60 over 60 gives 2.0.
        /// </summary>
        public double? P1Before
        {
            get
            {
                double? p = null;
                if (RingTare1 is { } && MathUtils.IsNotZero(RingTare1.Volume, 0.0000001))
                    p = (Ring1WeigthBefore - RingTare1.Weight) / RingTare1.Volume;

                return p;
            }
        }
        /// <summary>
        /// After-test figures use W1 and E1, while before-test figures use the probe moisture W and
        /// E1Before, so the two sets can differ even with unchanged data.
        /// </summary>
        public double? Sr1 => Calc.Sr(W1, Ps, E1);
        public double? Sr1Before => Calc.Sr(W, Ps, E1Before);
        public double? Pd1 => Calc.DryDensity(W1, P1);
        /// <summary>
        /// Dry density from bulk density, with W taken as a fraction. Example: 2.0 / (1 + 0.25) =
        /// 1.6.
        /// </summary>
        public double? Pd1Before => P1Before / (1 + W);

        public double? N1 => Calc.N(Pd1, Ps);
        public double? N1Before => Calc.N(Pd1Before, Ps);
        public double? E1Before => Calc.E(Pd1Before, Ps);
        public double? E1 => Calc.E(Pd1, Ps);
        #endregion


        #region Данные второго кольца

        public double? Ring2WeigthBefore
        {
            get => Data.Ring2WeigthBefore;
            set => Data.Ring2WeigthBefore = value;
        }

        public double? Ring2WeigthAfter
        {
            get => Data.Ring2WeigthAfter;
            set => Data.Ring2WeigthAfter = value;
        }

        /// <summary>
        /// Uses the last row that has second-curve shrinkage, so trailing rows without a wet value
        /// do not blank the height.
        /// </summary>
        public double? Ring2HeightAfter
        {
            get => !Ring2HeightAfterIsManual
                ? CompressionExperimentTable.CompressionExperimentTableItems is { } items
                  && items.LastOrDefault(item => item.ShrinkageWProp != null) is { } last
                  && last.ShrinkageWProp.HasValue
                    ? RingTare2.Height - last.ShrinkageWProp.Value * RingTare2.Height
                    : null
                : Data.Ring2HeightAfter;

            set => Data.Ring2HeightAfter = value;
        }

        public bool Ring2HeightAfterIsManual
        {
            get => Data.Ring2HeightAfterIsManual;
            set => Data.Ring2HeightAfterIsManual = value;
        }

        /// <summary>
        /// Same lazy binding as WAfterTest1, but for Data.WAfterTest2.
        /// </summary>
        public WExperiment WAfterTest2
        {
            get
            {
                if (_wAfterTest2 == null)
                {
                    _wAfterTest2 = new WExperiment();

                    if (Data.WAfterTest2 == null)
                        Data.WAfterTest2 = new SimpleExperimentWithParallelData<WParallel>();

                    _wAfterTest2.SetData(Data.WAfterTest2);
                }
                return _wAfterTest2;
            }
        }

        private double? Humidity2 => Calc.WAfterTest(RingTare2.Weight, Ring2WeigthBefore, Ring2WeigthAfter, W);

        /// <summary>
        /// Second-ring moisture is null without a second curve; otherwise it comes from the
        /// parallel experiment or from the ring weights, chosen by IsExpCountEnabled as for ring 1.
        /// </summary>
        public double? W2 => IsSecondCurveExist ? IsExpCountEnabled ? WAfterTest2.Result?.Value : Humidity2 : (double?)null;
        /// <summary>
        /// Like P1 but for ring 2, and only when a second curve exists.
        /// </summary>
        public double? P2 => IsSecondCurveExist && CompressionExperimentTable.CompressionExperimentTableItems is { } items
                             && items.LastOrDefault(item => item.ShrinkageWProp != null) is { } last
            ? PCalc(RingTare2, Ring2WeigthAfter, Ring2HeightAfter, last.ShrinkageWProp)
            : (double?)null;

        /// <summary>
        /// Ring 2's before-test density, using the same formula and zero-volume guard as P1Before.
        /// </summary>
        public double? P2Before
        {
            get
            {
                double? p = null;
                if (RingTare2 is { } && MathUtils.IsNotZero(RingTare2.Volume, 0.0000001))
                    p = (Ring2WeigthBefore - RingTare2.Weight) / RingTare2.Volume;

                return p;
            }
        }

        public double? Sr2 => Calc.Sr(W2, Ps, E2);
        public double? Sr2Before => Calc.Sr(W, Ps, E2Before);
        public double? Pd2 => Calc.DryDensity(W2, P2);
        public double? Pd2Before => P2Before / (1 + W);

        public double? N2 => Calc.N(Pd2, Ps);
        public double? N2Before => Calc.N(Pd2Before, Ps);
        #endregion
        

        #region Общая

        public double? E0 => E0ByProbeOrRing(false);

        public double? E0W => E0ByProbeOrRing(true);

        /// <summary>
        /// With UseEFromRing the pre-test value of the chosen ring is used; otherwise both E0 and
        /// E0W return the probe's E.
        /// </summary>
        public double? E0ByProbeOrRing(bool isSecondRing)
        {
            if (UseEFromRing)
                return isSecondRing ? E2Before : E1Before;

            return Probe?.E;
        }

        public double? E2Before => Calc.E(Pd2Before, Ps);
        public double? E2 => Calc.E(Pd2, Ps);
        #endregion


        public override string TypeName => "Компрессионное испытание";
        /// <summary>
        /// All these probe-derived inputs are null until SetProbeLink supplies a probe.
        /// </summary>
        private DispersiveSoilTypes? DispersiveSoilType => Probe?.ClassificationHolder.GetDispersiveSoilType();
        private double? E => Probe?.E;
        private double? Ps => Probe?.Ps;
        private double? Il => Probe?.Il;
        /// <summary>
        /// Wraps the IsMkModulesManual getter and setter in a holder, so the Mk flag is stored in
        /// Data like the other fields.
        /// </summary>
        private IManualInput MkModulesFlagHolder => _mkModulesFlagHolder 
                                                    ?? (_mkModulesFlagHolder = new IsManualFlagHolder(() => IsMkModulesManual, isManual => IsMkModulesManual = isManual));


        #region Static functions

        /// <summary>
        /// Mass is ring weight after minus tare weight, and volume is the circle area of the tare
        /// diameter times the height after; a negative mass or volume gives null. A null height
        /// makes the volume null and the result null through lifted arithmetic.
        /// </summary>
        private static double? PCalc(RingShortData ringTare, double? ringWeightAfter, double? ringHeightAfter, double? lastShrinkage)
        {
            if(!ringWeightAfter.HasValue 
               || !lastShrinkage.HasValue)
            {
                return null;
            }

            var mTemp = ringWeightAfter - ringTare.Weight;
            if (mTemp < 0)
                return null;

            var vTemp = MathUtils.AreaOfCircle(ringTare.Diameter) * ringHeightAfter;
            if (vTemp < 0)
                return null;

            return mTemp / vTemp;
        }


        //коэф. Пуассона из коэф. Бета
        private static double? ReverseKoefPuasson(double? koefBeta)
        {
            return koefBeta is { } kOef &&
                   (MathUtils.RangeLeftClosedRightClosed(kOef, 0, 1, 0.0000001) ||
                    MathUtils.GreaterEqual(kOef, 9, 0.0000001))
                ? ((-(1 - kOef) + Math.Sqrt((1 - kOef) * (1 - kOef) - 8 * (kOef - 1))) / 4)
                : (double?) null;
        }

        //коэф. Бета из коэф. Пуассона
        private static double? DirectKoefBeta(double? koefPuasson)
        {
            // beta = 1 − 2μ²/(1 − μ), and null for μ equal to 1 within 1e-7; f is computed first
            // but discarded in that case. Example: μ 0.3 gives 1 − 0.18/0.7 ≈ 0.743.
            var f = (2 * koefPuasson * koefPuasson) / (1 - koefPuasson);
            return koefPuasson.HasValue && !MathUtils.Equals(koefPuasson.Value, 1, 0.0000001)
                ? (1 - f)
                : (double?) null;
        }

        /// <summary>
        /// Picks μ by soil type; for clay the range of Il decides: below 0 gives 0.25, 0 to 0.25
        /// gives 0.34, above gives 0.415, and a null Il gives null. The μ is stored through the
        /// KoefPuasson setter before beta is returned. Example: loam μ 0.36 gives 1 − 0.2592/0.64 =
        /// 0.595.
        /// </summary>
        private double? GetKoefBetaByGost96(DispersiveSoilTypes? groundType, double? il)
        {
            if (!groundType.HasValue)
            {
                KoefPuasson = null;
                return null;
            }

            double? muTemp = null;
            switch (groundType)
            {
                case DispersiveSoilTypes.Sand:
                case DispersiveSoilTypes.SandyLoam:
                    muTemp = 0.325;
                    break;

                case DispersiveSoilTypes.Loam:
                    muTemp = 0.36;
                    break;

                case DispersiveSoilTypes.Clay:
                {
                    if (il != null)
                    {
                        muTemp = MathUtils.LessZero(il.Value, 0.0000001) ? 0.25
                            : MathUtils.RangeLeftClosedRightClosed(il.Value, 0, 0.25, 0.0000001) ? 0.34
                            : il > 0.25 ? (double?) 0.415
                            : null;
                    }

                    break;
                }
            }

            if (!muTemp.HasValue)
            {
                KoefPuasson = null;
                return null;
            }

            KoefPuasson = muTemp;
            return DirectKoefBeta(muTemp);
        }

        /// <summary>
        /// Returns beta 1 for the four listed soil types and null for others. Reversing 1 gives μ
        /// 0, whose setter stores beta 1 again, so the pair stays consistent.
        /// </summary>
        private double? GetKoefBetaByEoed(DispersiveSoilTypes? groundType)
        {
            if (groundType == null)
            {
                KoefPuasson = null;
                return null;
            }

            double? result = 1;
            switch (groundType)
            {
                case DispersiveSoilTypes.SandyLoam:
                case DispersiveSoilTypes.Loam:
                case DispersiveSoilTypes.Clay:
                case DispersiveSoilTypes.Sand:
                    break;
                default:

                    KoefPuasson = null;
                    return null;
            }

            KoefPuasson = ReverseKoefPuasson(result);
            return result;
        }

        /// <summary>
        /// The local named koefPuasson holds the value returned as beta (0.4 to 0.8 by soil type);
        /// its reverse is what gets stored as the Poisson ratio.
        /// </summary>
        private double? GetKoefBetaByGost2010(DispersiveSoilTypes? groundType)
        {
            if (groundType == null)
            {
                KoefPuasson = null;
                return null;
            }

            double? koefPuasson;
            switch (groundType)
            {
                case DispersiveSoilTypes.Clay:
                    koefPuasson = 0.4;
                    break;

                case DispersiveSoilTypes.Loam:
                    koefPuasson = 0.5;
                    break;

                case DispersiveSoilTypes.SandyLoam:
                    koefPuasson = 0.7;
                    break;

                case DispersiveSoilTypes.Sand:
                    koefPuasson = 0.8;
                    break;

                default:
                    KoefPuasson = null;
                    return null;
            }

            KoefPuasson = ReverseKoefPuasson(koefPuasson);
            return koefPuasson;
        }

        /// <summary>
        /// Walks rows that have RelativeSigPr in table order. The first row equal to 0.01 within
        /// 1e-7 returns its load directly. Otherwise the first adjacent pair that brackets 0.01 and
        /// has differing values returns an interpolated load. Rows with a null value are dropped
        /// first, so neighbours can be non-adjacent in the table. Example: (100, 0.006) and (200,
        /// 0.014) interpolate linearly to 150.
        /// </summary>
        private static double? GetStartingPSigPr(CompressionExperimentTable table)
        {
            if (table is { CompressionExperimentTableItems: { } }
                && table.CompressionExperimentTableItems.Any())
            {
                var data = table.CompressionExperimentTableItems
                    .Where(rows => rows.RelativeSigPr != null)
                    .ToArray();

                for (var i = 0; i < data.Count(); i++)
                {
                    var row = data.ElementAt(i);
                    if (row.RelativeSigPr is { } sgsL1)
                    {
                        if (MathUtils.Equals(sgsL1, 0.01, 0.0000001))
                        {
                            return row.Load;
                        }

                        if (i < data.Count() - 1 && data.ElementAt(i + 1) is { } nextRow
                                                 && nextRow.RelativeSigPr is { } sgsL2)
                        {
                            var min = Math.Min(sgsL1, sgsL2);
                            var max = Math.Max(sgsL1, sgsL2);
                            if (!MathUtils.Equals(min, max, 0.0000001)
                                && MathUtils.RangeLeftClosedRightClosed(0.01, min, max, 0.0000001))
                            {
                                return LinearInterpolation.Calculate(0.01, sgsL1, row.Load, sgsL2, nextRow.Load);
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Rows flagged for the requested stage, in table order; null when the table or its rows
        /// are missing.
        /// </summary>
        private static CompressionExperimentTableItem[] GetCheckedItems(CompressionExperimentTable data, ModuleType moduleType)
        {
            if (data is not { CompressionExperimentTableItems: { } })
                return null;

            Func<CompressionExperimentTableItem, bool> filter = moduleType switch
            {
                ModuleType.Load => item => item.IsLoad,
                ModuleType.Reload => item => item.IsReload,
                ModuleType.Unload => item => item.IsUnload,
                _ => null
            };

            return filter == null
                ? null
                : data.CompressionExperimentTableItems
                    .Where(filter)
                    .ToArray();
        }

        /// <summary>
        /// A module needs exactly two flagged rows, and the first and last are the interval ends;
        /// any other count gives null.
        /// </summary>
        private static double? GetModule(CompressionExperimentTable data, double? beta, ModuleType moduleType)
        {
            var items = GetCheckedItems(data, moduleType);
            if (items is not { } || items.Count() != 2)
                return null;

            var load1 = items.First();
            var load2 = items.Last();
            return CalcModule(load1.Load, load2.Load, load1.ShrinkageProp, load2.ShrinkageProp, beta);
        }

        /// <summary>
        /// Always uses load-stage rows; the curve only chooses between the dry and wet shrinkage
        /// columns.
        /// </summary>
        private static double? GetModuleForSpecificCurve(CompressionExperimentTable data, double? beta, CurveType curve)
        {
            var items = GetCheckedItems(data, ModuleType.Load);
            if (items is not { } || items.Count() != 2)
                return null;

            var load1 = items.First();
            var load2 = items.Last();
            return curve switch
            {
                CurveType.First => CalcModule(load1.Load, load2.Load, load1.ShrinkageProp, load2.ShrinkageProp, beta),
                CurveType.Second => CalcModule(load1.Load, load2.Load, load1.ShrinkageWProp, load2.ShrinkageWProp, beta),
                _ => null
            };
        }

        private static double? GetModuleMk(double? module, double? mk) => module.HasValue && mk.HasValue ? module.Value * mk.Value : null;

        /// <summary>
        /// Load change over shrinkage change, scaled by beta; equal shrinkages return null instead
        /// of dividing by zero. Example: loads 100 to 200, shrinkage 0.01 to 0.03 and beta 0.8 give
        /// 100 / 0.02 × 0.8 = 4000.
        /// </summary>
        private static double? CalcModule(double load1, double load2, double? shrinkage1, double? shrinkage2, double? beta)
        {
            if (shrinkage1 == null || shrinkage2 == null || MathUtils.Equals(shrinkage1, shrinkage2, 0.0000001) || beta == null)
                return null;

            var deltaPSigma = load2 - load1;
            var deltaE = shrinkage2 - shrinkage1;

            var modul = deltaPSigma / deltaE;
            return modul * beta;
        }

        /// <summary>
        /// True means the stage counts as dry. A water start is always false. Otherwise a missing
        /// table, a count other than two, no repeated load, or a stage ending at or before the
        /// repeated-load index gives true. Only a stage ending after that index is false.
        /// </summary>
        private static bool GetState(CompressionExperimentTable data, ProbeStartingStateNames? startingState, ModuleType moduleType)
        {
            if (data is not { CompressionExperimentTableItems: { } })
                return startingState != ProbeStartingStateNames.Water;

            var items = GetCheckedItems(data, moduleType);
            if (items is not {} || items.Count() != 2)
                return startingState != ProbeStartingStateNames.Water;

            var item = items.Last();
            if (startingState != ProbeStartingStateNames.Water)
            {
                var index = IsWateredIndex(data.CompressionExperimentTableItems);
                if (index == null || data.CompressionExperimentTableItems.IndexOf(item) <= index) return true;

                return false;
            }

            return startingState != ProbeStartingStateNames.Water;
        }

        /// <summary>
        /// Returns the first index whose load equals the next row's within 1e-7; callers treat rows
        /// after it as wet. Example: loads 50, 100, 100, 200 give 1. Fewer than two rows or a null
        /// collection give null.
        /// </summary>
        private static int? IsWateredIndex(IReadOnlyCollection<CompressionExperimentTableItem> data)
        {
            if (data is {})
            {
                for (var i = 0; i < data.Count - 1; i++)
                {
                    if (MathUtils.Equals(data.ElementAt(i).Load, data.ElementAt(i + 1).Load, 0.0000001))
                        return i;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the same pair GetModule uses for the load stage, read directly from IsLoad rows.
        /// </summary>
        private static Tuple<double?, double?> GetModuleRange(CompressionExperimentTable data)
        {
            if (data is { CompressionExperimentTableItems: { } })
            {
                var items = data.CompressionExperimentTableItems.Where(item => item.IsLoad).ToArray();
                if (items.Count() == 2)
                {
                    return new Tuple<double?, double?>(items.First().Load, items.Last().Load);
                }
            }

            return null;
        }

        /// <summary>
        /// For a non-water start with at least two rows, the pressure is the load at the first
        /// repeated-load row.
        /// </summary>
        private double? GetPSigPrOneCur()
        {
            if (StartingState != ProbeStartingStateNames.Water)
            {
                var data = CompressionExperimentTable;
                if (data is { CompressionExperimentTableItems: { } } && data.CompressionExperimentTableItems.Count >= 2)
                {
                    var index = IsWateredIndex(data.CompressionExperimentTableItems);
                    if (index != null)
                    {
                        return data.CompressionExperimentTableItems.ElementAt((int) index!).Load;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the shrinkage change across the repeated-load pair (row i+1 minus row i, both
        /// from the dry column); null for a water start or when no repeat exists.
        /// </summary>
        private double? GetSigPrOneCur()
        {
            if (StartingState == ProbeStartingStateNames.Water)
                return null;

            var data = CompressionExperimentTable;
            if (data == null)
                return null;

            var index = IsWateredIndex(data.CompressionExperimentTableItems);
            if (index != null && PSigPrProp is { } pSigPr)
            {
                var itemsIndex = data.CompressionExperimentTableItems.ElementAt((int) index);
                var itemsIndexPlus1 = data.CompressionExperimentTableItems.ElementAt((int) (index + 1));
                return CalcSigPr(itemsIndex.ShrinkageProp, itemsIndexPlus1.ShrinkageProp);
            }

            return null;
        }

        /// <summary>
        /// A selected load takes priority; otherwise the last row's load is used.
        /// </summary>
        private double? GetPSigPrTwoCur()
        {
            var data = CompressionExperimentTable;
            if (data != null)
            {
                if (SelectedPSigPr.HasValue)
                    return SelectedPSigPr;

                if (data.CompressionExperimentTableItems is { } && data.CompressionExperimentTableItems.Any())
                {
                    return data.CompressionExperimentTableItems.Last().Load;
                }
            }

            return null;
        }

        /// <summary>
        /// Finds the first row whose load matches PSigPrProp within 1e-7 and returns wet minus dry
        /// shrinkage there, scaled by KoefSigPr when enabled; IsNotSubsidence suppresses it.
        /// </summary>
        private double? GetSigPrTwoCur()
        {
            if (IsNotSubsidence)
                return null;

            var data = CompressionExperimentTable;
            var selectedLoad = PSigPrProp;
            if (data != null && data.CompressionExperimentTableItems.Any() && selectedLoad.HasValue
                && data.CompressionExperimentTableItems
                    .Where(items => MathUtils.Equals(items.Load, selectedLoad.Value, 0.0000001)).FirstOrDefault() is { } selectedItems)
            {
                return IsKoefSigPrEnabled
                    ? CalcSigPrWithKoef(selectedItems.ShrinkageProp, selectedItems.ShrinkageWProp, KoefSigPr)
                    : CalcSigPr(selectedItems.ShrinkageProp, selectedItems.ShrinkageWProp);
            }

            return null;
        }

        /// <summary>
        /// Example: dry 0.02 and wet 0.05 give 0.03.
        /// </summary>
        private static double? CalcSigPr(double? shrinkageDry, double? shrinkageWet)
        {
            if (shrinkageDry == null || shrinkageWet == null)
                return null;

            return shrinkageWet - shrinkageDry;
        }
        /// <summary>
        /// A null coefficient falls back to the unscaled difference. Example: 0.03 × 0.75 = 0.0225.
        /// </summary>
        private static double? CalcSigPrWithKoef(double? shrinkageDry, double? shrinkageWet, double? koef)
        {
            if (shrinkageDry == null || shrinkageWet == null)
                return null;

            return koef.HasValue ? (shrinkageWet - shrinkageDry) * koef : (shrinkageWet - shrinkageDry);
        }
        #endregion
        
        public SoilProbe Probe { get; private set; }
        /// <summary>
        /// Replacing the probe clears both moisture wrappers so they are rebuilt against Data on
        /// next access.
        /// </summary>
        public void SetProbeLink(SoilProbe parentProbe)
        {
            Probe = parentProbe;
            _wAfterTest1 = null;
            _wAfterTest2 = null;
        }


        /// <summary>
        /// CurveType picks the shrinkage column and ModuleType picks the row flag used by
        /// GetCheckedItems.
        /// </summary>
        private enum CurveType { First, Second }
        private enum ModuleType { Load, Reload, Unload }


        /// <summary>
        /// The persisted state, written with XmlSerializer. Element names, not property names,
        /// decide the XML, and several differ from their properties (StartingState,
        /// IsKoefSigPrEnabled, IsRingCountEnabled), so renaming a property is harmless but changing
        /// an ElementName changes what is read and written.
        /// </summary>
        public sealed class CompressionExperimentData : BaseExperimentData
        {
            #region Experiments

            [XmlElement(ElementName = "Ek")]
            public ExpResultWithFlag<double?> Ek { get; set; }

            [XmlElement(ElementName = "EkMk")]
            public ExpResultWithFlag<double?> EkMk { get; set; }

            [XmlElement(ElementName = "EkW")]
            public ExpResultWithFlag<double?> EkW { get; set; }

            [XmlElement(ElementName = "EkMkW")]
            public ExpResultWithFlag<double?> EkMkW { get; set; }

            [XmlElement(ElementName = "Epovt")]
            public ExpResultWithFlag<double?> Epovt { get; set; }

            [XmlElement(ElementName = "EpovtMk")]
            public ExpResultWithFlag<double?> EpovtMk { get; set; }

            [XmlElement(ElementName = "EpovtW")]
            public ExpResultWithFlag<double?> EpovtW { get; set; }

            [XmlElement(ElementName = "EpovtMkW")]
            public ExpResultWithFlag<double?> EpovtMkW { get; set; }

            [XmlElement(ElementName = "Eupr")]
            public ExpResultWithFlag<double?> Eupr { get; set; }

            [XmlElement(ElementName = "EuprW")]
            public ExpResultWithFlag<double?> EuprW { get; set; }

            [XmlElement(ElementName = "PSigPr")]
            public ExpResultWithFlag<double?> PSigPr { get; set; }

            [XmlElement(ElementName = "SigPr")]
            public ExpResultWithFlag<double?> SigPr { get; set; }
            #endregion


            #region Режим эксперимента

            [XmlElement(ElementName = "IsCalcSwell")]
            public bool IsCalcSwell { get; set; }

            [XmlElement(ElementName = "Wsw")]
            public double? Wsw { get; set; }

            [XmlElement(ElementName = "IsSecondCurveExist")]
            public bool IsSecondCurveExist { get; set; }

            [XmlElement(ElementName = "IsNotSubsidence")]
            public bool IsNotSubsidence { get; set; }

            [XmlElement(ElementName = "UseEFromRing")]
            public bool UseEFromRing { get; set; }

            [XmlElement(ElementName = "IsMkModulesManual")]
            public bool IsMkModulesManual { get; set; }

            [XmlElement(ElementName = "ProbeStartingStateNames")]
            public ProbeStartingStateNames? StartingState { get; set; }

            [XmlElement(ElementName = "CompressionExperimentTable")] 
            public CompressionExperimentTable CompressionExperimentTable { get; set; }
            #endregion


            #region Модули деформации

            [XmlElement(ElementName = "KoefBeta")]
            public double? KoefBeta { get; set; }

            [XmlElement(ElementName = "KoefPuasson")]
            public double? KoefPuasson { get; set; }

            [XmlElement(ElementName = "KoefBetaCalcType")]
            public KoefBetaCalcTypes? KoefBetaCalcType { get; set; }

            [XmlElement(ElementName = "KoefMkCalcType")]
            public KoefMkCalcTypes? KoefMkCalcType { get; set; }

            [XmlElement(ElementName = "Mk")]
            public double? Mk { get; set; }

            [XmlElement(ElementName = "MkW")]
            public double? MkW { get; set; }
            #endregion
            
            
            #region Давление структуры грунта

            [XmlElement(ElementName = "KprIsEnabled")]
            public bool IsKoefSigPrEnabled { get; set; }

            [XmlElement(ElementName = "SelectedPSigPr")]
            public double? SelectedPSigPr { get; set; }

            #endregion


            #region Данные первого и второго кольца


            /// <summary>
            /// Device and ring tares are written in their own XML namespaces; the namespace is part
            /// of the element match on read.
            /// </summary>
            [XmlElement(ElementName = "CompressDevice", Namespace = "CompressDev")]
            public CompressData CompressDevice { get; set; }

            [XmlElement(ElementName = "RingTare1", Namespace = "Ring1")]
            public RingData RingTare1 { get; set; }

            [XmlElement(ElementName = "RingTare2", Namespace = "Ring2")]
            public RingData RingTare2 { get; set; }

            [XmlElement(ElementName = "IsRingCountEnabled")]
            public bool IsRingCountEnabled { get; set; }

            [XmlElement(ElementName = "IsExpCountEnabled")]
            public bool IsExpCountEnabled { get; set; }


            [XmlElement(ElementName = "Ring1WeigthBefore")]
            public double? Ring1WeigthBefore { get; set; }

            [XmlElement(ElementName = "Ring1WeigthAfter")]
            public double? Ring1WeigthAfter { get; set; }

            [XmlElement(ElementName = "Ring1HeightAfter")]
            public double? Ring1HeightAfter { get; set; }

            [XmlElement(ElementName = "Ring1HeightAfterIsManual")]
            public bool Ring1HeightAfterIsManual { get; set; }

            /// <summary>
            /// The moisture parallels for each ring are stored here and shared with the WExperiment
            /// wrappers the outer class builds over them.
            /// </summary>
            [XmlElement(ElementName = "WAfterTest1")]
            public SimpleExperimentWithParallelData<WParallel> WAfterTest1 { get; set; }


            [XmlElement(ElementName = "Ring2WeigthBefore")]
            public double? Ring2WeigthBefore { get; set; }

            [XmlElement(ElementName = "Ring2WeigthAfter")]
            public double? Ring2WeigthAfter { get; set; }

            [XmlElement(ElementName = "Ring2HeightAfter")]
            public double? Ring2HeightAfter { get; set; }

            [XmlElement(ElementName = "Ring2HeightAfterIsManual")]
            public bool Ring2HeightAfterIsManual { get; set; }

            [XmlElement(ElementName = "WAfterTest2")]
            public SimpleExperimentWithParallelData<WParallel> WAfterTest2 { get; set; }
            #endregion
        }
    }
}
