/*
 * Holds one Ige's data and the values derived from it. Most properties forward straight to a
 * serializable IgeData object or to its Soil. Helper objects are created on demand and kept in
 * fields, and each gets a back-reference to this Ige where its constructor takes one. The GOST
 * classification is built from normative means gathered by CollectNormParams, and the SP
 * classification from the Ige itself. Both are recalculated lazily: QueryRecalcClassification or
 * QueryRecalcSpClassification marks them stale, and the next read of Classification or
 * SpClassification recomputes and stores the result on Soil. Mk, R0, pile base pressure R and
 * conditional R0 each return either a computed value or a stored manual value, and a non-null
 * stored value means manual mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using System.Xml.Serialization;
using JetBrains.Annotations;
using Common;
using Common.Data;
using Common.Utils;
using CommonModel;
using Sybedor.Calculates;
using Sybedor.Calculates.SoilClassification;
using Sybedor.DynZnd;
using Sybedor.Exceptions;
using Sybedor.ExcludableExpResults;
using Sybedor.Experiments.Chemistry.Calcs.Soil.Aggressiveness;
using Sybedor.Experiments.Chemistry.Calcs.Soil.Aggressiveness.ByGost;
using Sybedor.Experiments.Chemistry.Calcs.Soil.Aggressiveness.BySp;
using Sybedor.Experiments.GranAnalysis.Ga;
using Sybedor.Holes;
using Sybedor.Impeller;
using Sybedor.Soils;
using Sybedor.Stamp;
using Sybedor.StatZnd.Calculations.Modules;
using Sybedor.Common;
using Sybedor.Probes;
using Sybedor.Experiments.Chemistry;
using Sybedor.Properties;

namespace Sybedor.Iges
{
    /// <summary>
    /// ИГЭ.
    /// </summary>
    public sealed class Ige : GeoSyncObject<Ige.IgeData>, ISoilAggrCalcHolder, INamedObject
    {
        /// <summary>
        /// Cached normatives, created on the first read of Normatives. It is kept in a field rather
        /// than in Data, so it is not one of IgeData's serialized elements.
        /// </summary>
        IgeNorm _normatives;
        StampStatistics _stampStatistics;

        /// <summary>
        /// Staleness flags for the two lazy classifications. They start true, the matching getter
        /// clears them, and QueryRecalcClassification or QueryRecalcSpClassification sets them
        /// again.
        /// </summary>
        bool _needRecalcClassification;
        bool _needRecalcSpClassification;

        /// <summary>
        /// Created on the first read of DynZndSandCalcs. Like _normatives and _stampStatistics, it
        /// lives outside Data.
        /// </summary>
        DynZndSandsCalcs _dynZndSandCalcs;

        Soil Soil
        {
            // Creates and stores an empty Soil in Data when none is present. Classification
            // results, genetic index and geo age therefore always have a target, and the new Soil
            // becomes part of Data.
            get { return Data.Soil ?? (Data.Soil = new Soil()); }
        }

        double? GetDsalNormativeValue()
        {
            // Reads the mean of the S normative. CollectNormParams and CalculatedCalcPressureR
            // both call this, so both take this value from the same source.
            return Normatives[SoilProbeParams.S][NormParam.Mean];
        }

        SpSoilClassificationObj CalculateSpClassification()
        {
            // Unlike the GOST classification, which receives only a SoilParams snapshot, the SP
            // classification is built from the whole Ige object.
            return SpSoilClassificationObj.Create(this);
        }

        public SoilParams CollectNormParams()
        {
            // Copies the mean of each relevant normative parameter into a new SoilParams. Target
            // fields are not paired with parameter keys by name (St takes WIt, Ocr takes IL, Kwr
            // takes Psb), so any change to the pairing has to be made in this initializer.
            // Categorical fields come from Normatives properties rather than the indexer, and Efh
            // comes from FrostyHeaving. Fractions between 2 and 0.005 go into a nested
            // GranIgnoreFractionsMore2 object.
            var normParams = new SoilParams
                                 {
                                     St = Normatives[SoilProbeParams.WIt][NormParam.Mean],
                                     L = Normatives[SoilProbeParams.Wp][NormParam.Mean],
                                     Ocr = Normatives[SoilProbeParams.IL][NormParam.Mean],
                                     Fl = Normatives[SoilProbeParams.Mi][NormParam.Mean],
                                     Ek = Normatives[SoilProbeParams.eK][NormParam.Mean],
                                     Emk = Normatives[SoilProbeParams.EMk][NormParam.Mean],
                                     TriaxCu = Normatives[SoilProbeParams.TriaxCompressCuNormative][NormParam.Mean],
                                     Cu = Normatives[SoilProbeParams.Cu][NormParam.Mean],
                                     Das = Normatives[SoilProbeParams.ModD][NormParam.Mean],
                                     Ddp = Normatives[SoilProbeParams.Dpr][NormParam.Mean],
                                     DiameterMore200 =
                                         Normatives[SoilProbeParams.Gw200N][NormParam.Mean],
                                     DiameterMore10 =
                                         Normatives[SoilProbeParams.Gw200N2][NormParam.Mean],
                                     DiameterFrom10To200 =
                                         Normatives[SoilProbeParams.Gw10N][NormParam.Mean],
                                     DiameterMore2 = Normatives[SoilProbeParams.Gw200N3][NormParam.Mean],
                                     DiameterMore05 =
                                         Normatives[SoilProbeParams.Gw200N4][NormParam.Mean],
                                     DiameterMore025 =
                                         Normatives[SoilProbeParams.Gw200N5][NormParam.Mean],
                                     DiameterMore01 =
                                         Normatives[SoilProbeParams.Gw200N6][NormParam.Mean],
                                     DiameterFrom005To2 =
                                         Normatives[SoilProbeParams.Gw250N][NormParam.Mean],
                                     DiameterFrom2To10 =
                                         Normatives[SoilProbeParams.Gw21020N][NormParam.Mean],
                                     DiameterLess2 = Normatives[SoilProbeParams.Gw22N][NormParam.Mean],
                                     DiameterLess001 =
                                         Normatives[SoilProbeParams.Gw0101N2][NormParam.Mean],
                                     GranIgnoreFractionsMore2 = new GranIgnoreFractionsMore2
                                                                    {
                                                                        DiameterFrom1To2 =
                                                                            Normatives[
                                                                                SoilProbeParams.
                                                                                    Gw210N]
                                                                            [NormParam.Mean],
                                                                        DiameterFrom05To1 =
                                                                            Normatives[
                                                                                SoilProbeParams.
                                                                                    Gw0510N][
                                                                                NormParam.Mean],
                                                                        DiameterFrom025To05 =
                                                                            Normatives[
                                                                                SoilProbeParams.
                                                                                    Gw0251N][
                                                                                NormParam.Mean],
                                                                        DiameterFrom01To025 =
                                                                            Normatives[
                                                                                SoilProbeParams.
                                                                                    Gw0101N][
                                                                                NormParam.Mean],
                                                                        DiameterFrom005To01 =
                                                                            Normatives[
                                                                                SoilProbeParams.
                                                                                    Gw0050N][
                                                                                NormParam.Mean],
                                                                        DiameterLess005 =
                                                                            Normatives[
                                                                                SoilProbeParams.
                                                                                    Gw0510N2][
                                                                                NormParam.Mean],
                                                                    },
                                     Dgyp =
                                         Normatives[SoilProbeParams.G]
                                         [NormParam.Mean],
                                     Dsal = GetDsalNormativeValue(),
                                     E = Normatives[SoilProbeParams.E][NormParam.Mean],
                                     Efh = FrostyHeaving.Efh,
                                     Esw = Normatives[SoilProbeParams.Esf][NormParam.Mean],
                                     Frozen = Normatives.Frozen,
                                     FrozenSalinizationType = Normatives.FrozenSalinizationType,
                                     FrozenSoilCryogenicTexture = Normatives.FrozenSoilCryogenicTexture,
                                     T = Normatives[SoilProbeParams.t][NormParam.Mean],
                                     Ii = Normatives[SoilProbeParams.ii_soil_frozen][NormParam.Mean],
                                     Itot = Normatives[SoilProbeParams.itot_soil_frozen][NormParam.Mean],
                                     Wtot = Normatives[SoilProbeParams.WtotParam][NormParam.Mean],
                                     PdFrozen = Normatives[SoilProbeParams.pd_soil_frozen][NormParam.Mean],
                                     SrFrozen = Normatives[SoilProbeParams.sr_soil_frozen][NormParam.Mean],
                                     Id =
                                         Normatives[SoilProbeParams.
                                         IdParam][NormParam.Mean],
                                     Il = Normatives[SoilProbeParams.il][NormParam.Mean],
                                     IlLess2 =
                                         Normatives[
                                             SoilProbeParams.
                                                 il_less2][
                                             NormParam.Mean],
                                     Ip = Normatives[SoilProbeParams.ip][NormParam.Mean],
                                     Ir = Normatives[SoilProbeParams.I][NormParam.Mean],
                                     IrOrganicSubstance = Normatives.IrOrganicSubstance,
                                     Kf =
                                         Normatives[SoilProbeParams.KfParam][NormParam.Mean],
                                     Kfr =
                                         Normatives[SoilProbeParams.KfRParam][NormParam.Mean],
                                     Ksof = Normatives[SoilProbeParams.RsbParam][NormParam.Mean],
                                     Kwr =
                                         Normatives[SoilProbeParams.
                                         Psb][NormParam.Mean],
                                     Kwrt =
                                         Normatives[SoilProbeParams.
                                         KwRtParam][NormParam.Mean],
                                     LargeSoilParticlesType = Normatives.LargeSoilParticlesType,
                                     N = Normatives[SoilProbeParams.n][NormParam.Mean],
                                     Pd = Normatives[SoilProbeParams.pd][NormParam.Mean],
                                     Qsr =
                                         Normatives[
                                             SoilProbeParams.Z]
                                         [NormParam.Mean],
                                     Rcw = Normatives[SoilProbeParams.RcwParam][NormParam.Mean],
                                     RockyType = Normatives.RockyType,
                                     GenesisType = Normatives.GenesisType,
                                     SalinizationType = Normatives.SalinizationType,
                                     ShellQuantity =
                                         Normatives[SoilProbeParams.ShellCount][NormParam.Mean],
                                     Esl = Normatives[SoilProbeParams.SigmaPr][NormParam.Mean],
                                     SoilType = Normatives.SoilType,
                                     Sr = Normatives[SoilProbeParams.sr][NormParam.Mean]
                                 };
            // A new SoilParams is built on every call. The values are not cached, so each call
            // reflects the current normatives.
            return normParams;
        }

        SoilClassificationObj CalculateClassification()
        {
            // Builds the GOST classification purely from the normative snapshot. Only the
            // Classification getter calls this, and only when the flag is set and manual mode is
            // off.
            var normParams = CollectNormParams();
            return SoilClassificationObj.Create(normParams);
        }

        public Ige()
        {
            // The delegate reads the Normatives property each time it is invoked instead of
            // capturing an IgeNorm instance now. One input object serves both aggressiveness
            // calculators.
            var aggrInputParams = new SoilAggrInputParamsFromNorms(() => Normatives);

            AggrByGost = new SoilAggrByGostCalcs(aggrInputParams);
            AggrBySp = new SoilAggrBySpCalcs(aggrInputParams);

            // New instances start with the tau-based c and phi calculation switched on. This
            // writes to Data, so Data is already available inside the constructor.
            CalcCFiTanFiByTau = true;

            // Both flags start true, so the first read of either classification runs the
            // calculation, unless that classification is in manual mode.
            _needRecalcClassification = true;
            _needRecalcSpClassification = true;

            // These four helpers are given this Ige at construction. Their setters are private, so
            // they stay the same instances for the object's lifetime.
            ModuleStatistics = new ModuleStatistics(this);
            ImpellerNormatives = new ImpellerNormatives(this);
            FrostyHeaving = new FrostyHeaving(this);
            SeasonalFreezingThawing = new SeasonalFreezingThawing(this);
        }

        #region Распределем ИГЭ

        /// <summary>
        /// The type label returned to callers through the base class override.
        /// </summary>
        public override string TypeName { get { return "ИГЭ"; } }

        /// <summary>
        /// Имя.
        /// </summary>
        public string Name
        {
            get { return Data.Name; }
            set { Data.Name = value; }
        }

        public bool ManualClassification
        {
            get { return Data.ManualClassification; }
            set { Data.ManualClassification = value; }
        }

        public bool ManualSpClassification
        {
            get { return Data.ManualSpClassification; }
            set { Data.ManualSpClassification = value; }
        }

        public string ClassificationString
        {
            get
            {
                // Concatenates the type description, with null or whitespace treated as empty, and
                // the classification text. The classification part is added only when a
                // classification exists and the soil type is neither Ice nor Water. Reading
                // Classification here can itself trigger a recalculation. Example: description "A"
                // with type Ice gives "A". Description null with a classification text "B" and
                // another type gives "B".
                return ((string.IsNullOrWhiteSpace(IgeSoilTypeDescription)) ? string.Empty : IgeSoilTypeDescription) +
                       ((Classification != null && (IgeSoilType != IgeSoilType.Ice && IgeSoilType != IgeSoilType.Water))
                            ? Classification.ClassificationString
                            : string.Empty);
            }
        }

        public void QueryRecalcClassification()
        {
            // Only marks the GOST classification stale; nothing is computed until Classification
            // is next read. Mk and the R values read the stored classification directly, so they
            // see the new one only after that read.
            _needRecalcClassification = true;
        }

        public void QueryRecalcSpClassification()
        {
            // Only marks the SP classification stale; the work happens on the next read of
            // SpClassification.
            _needRecalcSpClassification = true;
        }

        /// <summary>
        /// Классификация грунта по ГОСТ (высчитается при обращении к нему).
        /// </summary>
        public SoilClassificationObj Classification
        {
            get
            {
                // Recalculates at most once per QueryRecalcClassification call. In manual mode the
                // flag is cleared without computing, and the stored value is returned unchanged.
                if (_needRecalcClassification)
                {
                    // The flag is cleared before the calculation runs. If CalculateClassification
                    // throws, the flag stays false, and later reads return whatever classification
                    // is stored until the next recalculation request.
                    _needRecalcClassification = false;
                    if (!ManualClassification)
                    {
                        Soil.SoilClassification = CalculateClassification();
                    }
                }
                return Soil.SoilClassification;
            }
            set
            {
                // Writing is allowed only in manual mode. Otherwise the computed value owns the
                // slot and SybedorException is thrown. The value is stored on Soil, where the
                // getter and the computed design values read it.
                if (!ManualClassification)
                {
                    throw new SybedorException(Resources.AttemptToEstablishEstimatedValueOfManualEntry);
                }
                Soil.SoilClassification = value;
            }
        }

        /// <summary>
        /// Классификация грунта по СП (высчитается при обращении к нему).
        /// </summary>
        public SpSoilClassificationObj SpClassification
        {
            get
            {
                // Same lazy scheme as Classification. The flag is cleared first, nothing is
                // computed in manual mode, and the value stored on Soil is returned either way.
                if (_needRecalcSpClassification)
                {
                    _needRecalcSpClassification = false;
                    if (!ManualSpClassification)
                    {
                        Soil.SpSoilClassification = CalculateSpClassification();
                    }
                }
                return Soil.SpSoilClassification;
            }
            set
            {
                // Writing the SP classification is only allowed in manual mode; otherwise an
                // SybedorException is raised.
                if (!ManualSpClassification)
                {
                    throw new SybedorException(Resources.AttemptToEstablishEstimatedValueOfManualEntry);
                }
                Soil.SpSoilClassification = value;
            }
        }

        /// <summary>
        /// Генетический индекс.
        /// </summary>
        public GeneticIndex GeneticIndex
        {
            get { return Soil.GeneticIndex; }
            set { Soil.GeneticIndex = value; }
        }

        public GeoAge GeoAge
        {
            get { return Soil.GeoAge; }
            set { Soil.GeoAge = value; }
        }

        /// <summary>
        /// Номер грунта.
        /// </summary>
        public string NumberGesn
        {
            get { return Data.NumberGesn; }
            // A null assignment is stored as an empty string, so the setter never stores null into
            // NumberGesn.
            set { Data.NumberGesn = value == null ? string.Empty : value; }
        }

        /// <summary>
        /// Свойства грунта по ГОСТ.
        /// </summary>
        public IgeNorm Normatives
        {
            // Created on first access with a back-reference to this Ige and reused afterwards, so
            // this getter never returns null.
            get { return _normatives ?? (_normatives = new IgeNorm(this)); }
        }

        public StampStatistics StampStatistics
        {
            get
            {
                // Created empty on first access and cached for later reads.
                return _stampStatistics ??
                       (_stampStatistics = new StampStatistics());
            }
        }

        /// <summary>
        /// Все зонды, попавшие в данный ИГЭ.
        /// </summary>
        public List<SoilProbe> ProbesInside
        {
            get
            {
                // Gathers, hole by hole, the layers assigned to this Ige's Guid and then the
                // probes inside each of those layers. The result is flattened into a new list on
                // every call. Without a Model the result is an empty list. Example: hole A has two
                // such layers with 3 and 1 probes, hole B has none, giving 4 probes.
                return Model != null
                           ? Model.ProjectData.HoleCol.SelectMany(
                               hole => hole.GeoLayers.LayersByIge(Guid).SelectMany(hole.ProbesInsideLayer)).ToList()
                           : new List<SoilProbe>();
            }
        }

        /// <summary>
        /// Доп. информация о грунте.
        /// </summary>
        public string Description
        {
            get { return Data.Description; }
            set { Data.Description = value; }
        }

        public string SubsoilingCategory
        {
            get { return Data.SubsoilingCategory; }
            set { Data.SubsoilingCategory = value; }
        }

        public string StartShifr
        {
            get { return Data.StartShifr; }
            set { Data.StartShifr = value; }
        }

        /// <summary>
        /// Ручной ввод коэф. нагрузки Mk.
        /// </summary>
        public bool IsMkManual
        {
            // Manual mode is on when either the dry or the wet stored value is non-null. There is
            // no separate flag.
            get { return (Data.DryManualMk != null || Data.WetManualMk != null); }
            set
            {
                // Turning the mode on or off twice in a row does nothing. This keeps a repeated
                // true from overwriting manual values already entered.
                if (value == IsMkManual)
                    return;

                if (value)
                {
                    // Both stored values are seeded with the current calculated value, or 0 when
                    // none can be calculated. Example: calculated 1.2 gives dry = wet = 1.2, so
                    // the shown value does not jump when manual mode starts.
                    double val = CalculatedMk ?? 0;
                    Data.DryManualMk = val;
                    Data.WetManualMk = val;
                }
                else
                {
                    // Clearing both stored values switches Mk and MkW back to CalculatedMk.
                    Data.DryManualMk = null;
                    Data.WetManualMk = null;
                }
            }
        }

        public double? Mk
        {
            // In manual mode this returns the dry stored value. Otherwise it returns the
            // calculated value, which is shared with MkW.
            get { return IsMkManual ? Data.DryManualMk : CalculatedMk; }
            set
            {
                // The write is skipped when MathUtils.Equals, given a tolerance of 1e-07, reports
                // the values equal. A non-null write turns IsMkManual on as a side effect, because
                // manual mode is derived from the stored values.
                if (MathUtils.Equals(Data.DryManualMk, value, 1e-07))
                    return;

                Data.DryManualMk = value;
            }
        }

        /// <summary>
        /// Расчитанный коэфициент нагрузки.
        /// </summary>
        private double? CalculatedMk
        {
            get
            {
                // Uses the classification already stored on Soil, without going through the
                // Classification getter. No recalculation is triggered, and a missing stored
                // classification yields null.
                if (Normatives == null || Soil.SoilClassification == null)
                    return null;

                // The dispersive type of the stored classification, together with the E and il
                // normative means, drives the Mk calculation.
                return Calc.Mk(Soil.SoilClassification.GetDispersiveType(),
                               Normatives[SoilProbeParams.E][NormParam.Mean],
                               Normatives[SoilProbeParams.il][NormParam.Mean], true);
            }
        }

        public double? MkW
        {
            // Wet counterpart of Mk. It reads and writes WetManualMk, while its non-manual value
            // is the same CalculatedMk that Mk returns.
            get { return IsMkManual ? Data.WetManualMk : CalculatedMk; }
            set
            {
                // Same tolerance check as Mk. A non-null write here also switches IsMkManual on.
                if (MathUtils.Equals(Data.WetManualMk, value, 1e-07))
                    return;

                Data.WetManualMk = value;
            }
        }

        /// <summary>
        /// Ручной ввод расчетного сопротивления грунта R0.
        /// </summary>
        public bool IsCalcR0Manual
        {
            // A non-null ManualCalcR0 alone defines manual mode for R0.
            get { return Data.ManualCalcR0 != null; }
            set
            {
                if (value == IsCalcR0Manual)
                    return;

                if (value)
                {
                    // Seeds the manual value with the calculated one, or 0 when nothing can be
                    // calculated, before manual mode takes effect.
                    Data.ManualCalcR0 = CalculatedCalcR0 ?? 0;
                }
                else
                {
                    Data.ManualCalcR0 = null;
                }
            }
        }

        public double? CalcR0
        {
            // Switches between the stored manual value and the calculated one on every read.
            get { return IsCalcR0Manual ? Data.ManualCalcR0 : CalculatedCalcR0; }
            set
            {
                // Assigning a non-null value turns manual mode on, and assigning null returns R0
                // to its calculated value. Values within the 1e-07 tolerance of the stored one are
                // ignored.
                if (MathUtils.Equals(Data.ManualCalcR0, value, 1e-07))
                    return;

                Data.ManualCalcR0 = value;
            }
        }

        /// <summary>
        /// Расчитанное расчетное сопротивление грунта R0.
        /// </summary>
        private double? CalculatedCalcR0
        {
            get
            {
                // As with Mk, this reads the stored classification directly and returns null while
                // none is stored.
                if (Normatives == null || Soil.SoilClassification == null)
                    return null;

                return Calc.CalcR0(Soil.SoilClassification, GeneticIndex,
                                   Normatives[SoilProbeParams.il][NormParam.Mean],
                                   Normatives[SoilProbeParams.E][NormParam.Mean],
                                   Normatives[SoilProbeParams.sr][NormParam.Mean],
                                   Normatives[SoilProbeParams.pd][NormParam.Mean],
                                   Normatives[SoilProbeParams.I][NormParam.Mean]);
            }
        }

        /// <summary>
        /// Ручной ввод расчетного сопротивления грунта на основанию сваи R.
        /// </summary>
        public bool IsCalcPressureRManual
        {
            // A non-null ManualCalcPressureR defines manual mode for the pile base resistance.
            get { return Data.ManualCalcPressureR != null; }
            set
            {
                if (value == IsCalcPressureRManual)
                    return;

                if (value)
                {
                    // Seeds the manual value with the calculated one, or 0, so the value does not
                    // change at the moment of the switch.
                    Data.ManualCalcPressureR = CalculatedCalcPressureR ?? 0;
                }
                else
                {
                    Data.ManualCalcPressureR = null;
                }
            }
        }

        public double? CalcPressureR
        {
            // Resolves on each read, like CalcR0.
            get { return IsCalcPressureRManual ? Data.ManualCalcPressureR : CalculatedCalcPressureR; }
            set
            {
                // A non-null write enables manual mode and a null write disables it. Near-equal
                // values are skipped.
                if (MathUtils.Equals(Data.ManualCalcPressureR, value, 1e-07))
                    return;

                Data.ManualCalcPressureR = value;
            }
        }

        /// <summary>
        /// Расчитанное расчетное сопротивления грунта на основанию сваи R.
        /// </summary>
        private double? CalculatedCalcPressureR
        {
            get
            {
                // Returns null while no classification is stored on Soil. The getter does not
                // trigger classification itself.
                if (Normatives == null || Soil.SoilClassification == null)
                    return null;
                // Uses the shared S-mean helper, the same one CollectNormParams uses.
                double? dsalNormativeValue = GetDsalNormativeValue();
                // Unlike the other calculated values, this one also depends on the chosen
                // foundation type and pile depth. Changing either changes the result on the next
                // read, unless manual mode is on.
                return Calc.CalcPressureR(Soil.SoilClassification, FoundationType,
                                          Normatives[SoilProbeParams.ii_soil_frozen][NormParam.Mean],
                                          Normatives[SoilProbeParams.t][NormParam.Mean],
                                          dsalNormativeValue,
                                          Normatives[SoilProbeParams.I]
                                              [NormParam.Mean],
                                          PileDepth);
            }
        }

        /// <summary>
        /// Тип фундамента.
        /// </summary>
        public FoundationType FoundationType
        {
            get { return Data.FoundationType; }
            set { Data.FoundationType = value; }
        }

        /// <summary>
        /// Глубина погружения для свай.
        /// </summary>
        public double? PileDepth
        {
            get { return Data.PileDepth; }
            set { Data.PileDepth = value; }
        }

        /// <summary>
        /// Ручной ввод условного сопротивления грунта R0.
        /// </summary>
        public bool IsConditionalR0Manual
        {
            // A non-null ManualConditionalR0 defines manual mode for conditional R0.
            get { return Data.ManualConditionalR0 != null; }
            set
            {
                if (value == IsConditionalR0Manual)
                    return;

                if (value)
                {
                    // Seeds the manual value with the calculated one, or 0 when it is null.
                    Data.ManualConditionalR0 = CalculatedConditionalR0 ?? 0;
                }
                else
                {
                    Data.ManualConditionalR0 = null;
                }
            }
        }

        public double? ConditionalR0
        {
            // Resolves between the manual and calculated values on each read.
            get { return IsConditionalR0Manual ? Data.ManualConditionalR0 : CalculatedConditionalR0; }
            set
            {
                // Follows the same tolerance rule as the other design values. A non-null write
                // switches on manual mode.
                if (MathUtils.Equals(Data.ManualConditionalR0, value, 1e-07))
                    return;

                Data.ManualConditionalR0 = value;
            }
        }

        /// <summary>
        /// Расчитанное условное сопротивление грунта R0.
        /// </summary>
        private double? CalculatedConditionalR0
        {
            get
            {
                // Returns null when no classification is stored, without triggering recalculation.
                if (Normatives == null || Soil.SoilClassification == null)
                    return null;

                // Computed from the stored classification and the il, E and ip normative means.
                return Calc.ContiditionalR0(Soil.SoilClassification,
                                            Normatives[SoilProbeParams.il][NormParam.Mean],
                                            Normatives[SoilProbeParams.E][NormParam.Mean],
                                            Normatives[SoilProbeParams.ip][NormParam.Mean]);
            }
        }

        /// <summary>
        /// Рассчитывать показатель Eмк по нормативным значениям.
        /// </summary>
        public bool IsEmkCalculatedByNormatives
        {
            get { return Data.IsEmkCalculatedByNormatives; }
            set { Data.IsEmkCalculatedByNormatives = value; }
        }

        /// <summary>
        /// Рассчитывать показатели ДальНИИС по нормативным значениям.
        /// </summary>
        public bool IsDalniisCalcByNormatives
        {
            get { return Data.IsDalniisCalcByNormatives; }
            set { Data.IsDalniisCalcByNormatives = value; }
        }

        /// <summary>
        /// Рассчитывать c и φ по значениям τ.
        /// </summary>
        public bool CalcCFiTanFiByTau
        {
            get { return Data.CalcCFiTanFiByTau; }
            set { Data.CalcCFiTanFiByTau = value; }
        }

        public bool TriaxCalcCFiBySigma
        {
            get { return Data.TriaxCalcCFiBySigma; }
            set { Data.TriaxCalcCFiBySigma = value; }
        }

        /// <summary>
        /// Цвет материала для отображения.
        /// </summary>
        public Color Color
        {
            get
            {
                return Data.Color;
            }
            set
            {
                Data.Color = value;
            }
        }

        /// <summary>
        /// Зоны попавшие в данный ИГЭ маркированные как не учитываемые в расчетах
        /// </summary>
        public ExcludedProbeParamsCollection ExcludedProbeParamsColl
        {
            // Created in Data on first access. From then on the empty collection belongs to Data
            // and takes part in IgeData serialization.
            get { return Data.ExcludedExpResultsColl ?? (Data.ExcludedExpResultsColl = new ExcludedProbeParamsCollection()); }
        }

        /// <summary>
        /// Интервалы попавшие в данный ИГЭ маркированные как не учитываемые в расчетах
        /// </summary>
        public ExcludedModuleRecordsCollection ExcludedModuleIntervalsColl
        {
            // Same on-demand creation in Data as the probe-parameter exclusions, stored under its
            // own XML element.
            get { return Data.ExcludedModuleIntervalsColl ?? (Data.ExcludedModuleIntervalsColl = new ExcludedModuleRecordsCollection()); }
        }


        /// <summary>
        /// Свойства песков по данным динамического зондирования.
        /// </summary>
        public DynZndSandsCalcs DynZndSandCalcs
        {
            get
            {
                // Created on first access and kept in a field, so it is not part of Data.
                return _dynZndSandCalcs ?? (_dynZndSandCalcs = new DynZndSandsCalcs());
            }
        }

        #endregion

        /// <summary>
        /// Оценка агрессивности грунта.
        /// </summary>
        public SoilAggrBySpCalcs AggrBySp { get; private set; }

        /// <summary>
        /// Оценка агрессивности грунта.
        /// </summary>
        public SoilAggrByGostCalcs AggrByGost { get; private set; }

        /// <summary>
        /// Значения показателей прочности и деформируемости (по данным CPT и DMT)
        /// </summary>
        public ModuleStatistics ModuleStatistics { get; private set; }

        /// <summary>
        /// Значения коэффициента крыльчатки
        /// </summary>
        public ImpellerNormatives ImpellerNormatives { get; private set; }

        /// <summary>
        /// Морозное пучение.
        /// </summary>
        public FrostyHeaving FrostyHeaving { get; private set; }

        /// <summary>
        /// Сезонное промерзание и оттаивание. 
        /// </summary>
        public SeasonalFreezingThawing SeasonalFreezingThawing { get; private set; }

        public FrostyHeaving.CalculationTypes FrostyHeavingCalcType
        {
            // Pass-through to Data. Other code decides how FrostyHeaving uses this setting.
            get { return Data.FrostyHeavingCalcType; }
            set { Data.FrostyHeavingCalcType = value; }
        }

        public SeasonalFreezingThawing.CalcTypes SeasonalFreezingThawingCalcType
        {
            get { return Data.SeasonalFreezingThawingCalcType; }
            set { Data.SeasonalFreezingThawingCalcType = value;}
        }

        /// <summary>
        /// Мерзлый грунт.
        /// </summary>
        public double? TbFrozen
        {
            // This and the frozen, thawed and freezing soil values below are stored in Data
            // exactly as set. The properties do no validation or calculation.
            get { return Data.TbFrozen; }
            set { Data.TbFrozen = value; }
        }

        public double? LambdaF
        {
            get { return Data.LambdaF; }
            set { Data.LambdaF = value; }
        }

        public double? LambdaTh
        {
            get { return Data.LambdaTh; }
            set { Data.LambdaTh = value; }
        }

        public double? Cf
        {
            get { return Data.Cf; }
            set { Data.Cf = value; }
        }

        public double? Cth
        {
            get { return Data.Cth; }
            set { Data.Cth = value; }
        }

        public double? Lnu
        {
            get { return Data.Lnu; }
            set { Data.Lnu = value; }
        }

        public double? Tfm
        {
            get { return Data.Tfm; }
            set { Data.Tfm = value; }
        }

        public double? Timefm
        {
            get { return Data.Timefm; }
            set { Data.Timefm = value; }
        }

        public double? Tthm
        {
            get { return Data.Tthm; }
            set { Data.Tthm = value; }
        }

        public double? Timethm
        {
            get { return Data.Timethm; }
            set { Data.Timethm = value; }
        }

        public double? Dthn
        {
            get { return Data.Dthn; }
            set { Data.Dthn = value; }
        }

        /// <summary>
        /// Талый грунт.
        /// </summary>
        public double? Ds
        {
            get { return Data.Ds; }
            set { Data.Ds = value; }
        }

        public double? Ros
        {
            get { return Data.Ros; }
            set { Data.Ros = value; }
        }

        public double? Time1
        {
            get { return Data.Time1; }
            set { Data.Time1 = value; }
        }

        public double? Time2
        {
            get { return Data.Time2; }
            set { Data.Time2 = value; }
        }

        public double? TimeY
        {
            get { return Data.TimeY; }
            set { Data.TimeY = value; }
        }

        public double? Md
        {
            get { return Data.Md; }
            set { Data.Md = value; }
        }

        public double? Q2
        {
            get { return Data.Q2; }
            set { Data.Q2 = value; }
        }

        public double? Dfn
        {
            get { return Data.Dfn; }
            set { Data.Dfn = value; }
        }

        /// <summary>
        /// Мёрзнущий грунт.
        /// </summary>
        public double? D0
        {
            get { return Data.D0; }
            set { Data.D0 = value; }
        }

        public double? Tthc
        {
            get { return Data.Tthc; }
            set { Data.Tthc = value; }
        }

        public double? Timethc
        {
            get { return Data.Timethc; }
            set { Data.Timethc = value; }
        }

        public double? LambdaS
        {
            get { return Data.LambdaS; }
            set { Data.LambdaS = value; }
        }

        public double? Rs
        {
            get { return Data.Rs; }
            set { Data.Rs = value; }
        }

        public double? T0
        {
            get { return Data.T0; }
            set { Data.T0 = value; }
        }

        public double? MidT
        {
            get { return Data.MidT; }
            set { Data.MidT = value; }
        }

        public double? Km
        {
            get { return Data.Km; }
            set { Data.Km = value; }
        }

        public double? Q
        {
            get { return Data.Q; }
            set { Data.Q = value; }
        }

        public double? Q1
        {
            get { return Data.Q1; }
            set { Data.Q1 = value; }
        }

        public double? Df
        {
            get { return Data.Df; }
            set { Data.Df = value; }
        }

        public double? Dth
        {
            get { return Data.Dth; }
            set { Data.Dth = value; }
        }

        /// <summary>
        /// Параметры графических представлений.
        /// </summary>
        public double? KrapSize
        {
            // The graphics settings below forward straight to Data. Null strings and sizes are
            // left out of the XML by IgeData's ShouldSerialize methods.
            get { return Data.KrapSize; }
            set { Data.KrapSize = value; }
        }

        public string Layer
        {
            get { return Data.Layer; }
            set { Data.Layer = value; }
        }

        public string DwgStyle
        {
            get { return Data.DwgStyle; }
            set { Data.DwgStyle = value; }
        }

        public HatchOpt HatchData
        {
            get { return Data.HatchData; }
            set { Data.HatchData = value; }
        }

        public HatchOpt KrapData
        {
            get { return Data.KrapData; }
            set { Data.KrapData = value; }
        }

        public int LegendId
        {
            get { return Data.LegendId; }
            set { Data.LegendId = value; }
        }

        #region Доп. данные о мерзлых и просадочных грунтов

        public IgeSoilType IgeSoilType
        {
            // Besides being stored, this value decides whether ClassificationString includes the
            // classification text. Ice and Water suppress it.
            get { return Data.IgeSoilType; }
            set { Data.IgeSoilType = value; }
        }

        public string IgeSoilTypeDescription
        {
            get { return Data.IgeSoilTypeDescription; }
            set { Data.IgeSoilTypeDescription = value; }
        }

        #endregion

        #region Внутренние методы и классы.

        /// <summary>
        /// Persisted by XmlSerializer under the type name IgeData. The element names in the
        /// attributes are the stored keys, so renaming a property is harmless, but changing an
        /// element name would stop existing data from being read into that property.
        /// </summary>
        [XmlType("IgeData")]
        public sealed class IgeData
        {
            /// <summary>
            /// Both hatch settings start as objects, so ShouldSerializeHatchData and
            /// ShouldSerializeKrapData can call HasValue without a null check on a freshly
            /// constructed instance.
            /// </summary>
            public IgeData()
            {
                KrapData = new HatchOpt();
                HatchData = new HatchOpt();
            }

            #region Row Data

            #region General

            [XmlElement("Name")]
            public string Name { get; set; }

            [XmlElement("Soil")]
            public Soil Soil { get; set; }

            [XmlElement("Description")]
            public string Description { get; set; }

            [XmlElement("SubsoilingCategory")]
            public string SubsoilingCategory { get; set; }

            [XmlElement("StartShifr")]
            public string StartShifr { get; set; }

            #endregion

            #region ManualInput
            [XmlElement("Color")]
            public Color Color { get; set; }

            /// <summary>
            /// Dry and wet manual Mk values. A non-null value in either puts Ige.IsMkManual on, and
            /// null values are left out of the XML.
            /// </summary>
            [XmlElement("DryManualMk")]
            public double? DryManualMk { get; set; }

            [XmlElement("WetManualMk")]            
            public double? WetManualMk { get; set; }

            [XmlElement("IsEmkCalculatedByNormatives")]
            public bool IsEmkCalculatedByNormatives { get; set; }

            /// <summary>
            /// The element name is spelled differently from the property; the stored name has to
            /// stay as it is for existing data to load.
            /// </summary>
            [XmlElement("IsDalniisCalcedByNormatives")]
            public bool IsDalniisCalcByNormatives { get; set; }

            /// <summary>
            /// The element name omits "TanFi", unlike the property, and has to stay unchanged.
            /// </summary>
            [XmlElement("CalcCFiByTau")]
            public bool CalcCFiTanFiByTau { get; set; }

            [XmlElement("TriaxCalcCFiBySigma")]
            public bool TriaxCalcCFiBySigma { get; set; }

            [XmlElement("FrostyHeavingCalcType")]
            public FrostyHeaving.CalculationTypes FrostyHeavingCalcType { get; set; }

            /// <summary>
            /// Наборы зон, исключенных из расчетов 
            /// </summary>
             [XmlElement("ExcludedExpResultsColl")]
            public ExcludedProbeParamsCollection ExcludedExpResultsColl { get; set; }

             /// <summary>
             /// The element name differs from both the property name and the Ige accessor name;
             /// only the element name matters when reading stored data.
             /// </summary>
             [XmlElement("ExcludedZndModulesIntervalsColl")]
             public ExcludedModuleRecordsCollection ExcludedModuleIntervalsColl { get; set; }

            /// <summary>
            /// XmlSerializer looks up ShouldSerialize methods by naming convention through
            /// reflection, which is why they carry UsedImplicitly. This one leaves the element out
            /// when no wet manual value is set.
            /// </summary>
            [JetBrains.Annotations.UsedImplicitly]            
            public bool ShouldSerializeWetManualMk()
            {
                return WetManualMk != null;
            }

            [JetBrains.Annotations.UsedImplicitly]
            public bool ShouldSerializeDryManualMk()
            {
                return DryManualMk != null;
            }

            [JetBrains.Annotations.UsedImplicitly]
            public bool ShouldSerializeColor()
            {
                // The colour is written only when at least one channel is non-zero. A colour with
                // A, R, G and B all 0, the default Color value, is left out of the XML.
                return Color.A != 0 || Color.R != 0 || Color.G != 0 || Color.B != 0;
            }

            #endregion

            #region Flags
            [System.Xml.Serialization.XmlElement("ManualClassification")]
            public bool ManualClassification { get; set; }

            [System.Xml.Serialization.XmlElement("ManualSpClassification")]
            public bool ManualSpClassification { get; set; }
            #endregion

            #region Graphics
            [System.Xml.Serialization.XmlElement("HatchData")]
            public HatchOpt HatchData
            {
                get;
                set;
            }

            [JetBrains.Annotations.UsedImplicitly]
            public bool ShouldSerializeHatchData()
            {
                // The hatch element is written only when HatchOpt reports a value, so an unset
                // hatch adds nothing to the XML.
                return HatchData.HasValue;
            }

            [System.Xml.Serialization.XmlElement("KrapData")]
            public HatchOpt KrapData
            {
                get;
                set;
            }

            [JetBrains.Annotations.UsedImplicitly]
            public bool ShouldSerializeKrapData()
            {
                // Same rule for the dot-pattern settings: left out of the XML unless HasValue is
                // true.
                return KrapData.HasValue;
            }

            [System.Xml.Serialization.XmlElement("KrapSize")]
            public double? KrapSize
            {
                get;
                set;
            }

            [JetBrains.Annotations.UsedImplicitly]
            public bool ShouldSerializeKrapSize()
            {
                // A null size is left out of the XML rather than written.
                return KrapSize != null;
            }

            [System.Xml.Serialization.XmlElement("Layer")]
            public string Layer
            {
                get;
                set;
            }

            [JetBrains.Annotations.UsedImplicitly]
            public bool ShouldSerializeLayer()
            {
                // The layer name is written only when it is not null. An empty string is still
                // written.
                return Layer != null;
            }

            [System.Xml.Serialization.XmlElement("DwgStyle")]
            public string DwgStyle
            {
                get;
                set;
            }

            [JetBrains.Annotations.UsedImplicitly]
            public bool ShouldSerializeDwgStyle()
            {
                return DwgStyle != null;
            }

            /// <summary>
            /// There is no ShouldSerialize method here, so LegendId is always written, including
            /// the default 0.
            /// </summary>
            [System.Xml.Serialization.XmlElement("LegendId")]
            public int LegendId
            {
                get;
                set;
            }
            #endregion

            #region Доп. данные о мерзлых и просадочных грунтов

            #region Земная поверхность

            /// <summary>
            /// Read by Ige.ClassificationString to decide whether the classification text is shown.
            /// </summary>
            [XmlElement("IgeSoilType")]
            public IgeSoilType IgeSoilType { get; set; }

            [XmlElement("IgeSoilTypeDescription")]
            public string IgeSoilTypeDescription { get; set; }
            #endregion

            #region Полевое описание грунта

            /// <summary>
            /// Ige's setter converts null to an empty string before it reaches this property.
            /// Setting IgeData directly skips that conversion.
            /// </summary>
            [XmlElement("NumberGesn")]
            public string NumberGesn { get; set; }
            #endregion

            #region Мерзлый грунт

            #region 7.6.6. Температура мерзлого грунта

            [XmlElement("TbFrozen")]
            public double? TbFrozen { get; set; }
            #endregion

            #region 7.6.7. Теплофизические характеристики мерзлых грунтов в случаях, когда объёмная льдистость превышает влажность на полное влагонасыщение мерзлых грунтов.
            [XmlElement("LambdaF")]
            public double? LambdaF { get; set; }

            [XmlElement("LambdaTh")]
            public double? LambdaTh { get; set; }

            [XmlElement("Cf")]
            public double? Cf { get; set; }

            [XmlElement("Cth")]
            public double? Cth { get; set; }

            [XmlElement("Lnu")]
            public double? Lnu { get; set; }

            [XmlElement("Tfm")]
            public double? Tfm { get; set; }

            [XmlElement("Timefm")]
            public double? Timefm { get; set; }

            [XmlElement("Tthm")]
            public double? Tthm { get; set; }

            [XmlElement("Timethm")]
            public double? Timethm { get; set; }

            [XmlElement("Dthn")]
            public double? Dthn { get; set; }

            #endregion

            #region 7.6.8. Теплофизические характеристики талых грунтов оснований 
            [XmlElement("Ds")]
            public double? Ds { get; set; }
            #endregion

            #region 7.6.10. Теплофизические характеристики грунтов с объёмной льдистостью, равной или превышающей влажность на полное влагонасыщение мерзлых грунтов, а также мощных ледяных тел (линз, прослоек и т.п.)

            #region Строительные свойств грунтов
            [XmlElement("Ros")]
            public double? Ros { get; set; }
            #endregion

            #region Теплофизические характеристики грунтов

            #region Три расчета 
            [XmlElement("Time1")]
            public double? Time1 { get; set; }

            [XmlElement("Time2")]
            public double? Time2 { get; set; }

            [XmlElement("TimeY")]
            public double? TimeY { get; set; }
            #endregion

            #region Параметры позициионных интегралов теплового баланса
            [XmlElement("Md")]
            public double? Md { get; set; }

            [XmlElement("Q2")]
            public double? Q2 { get; set; }

            [XmlElement("Dfn")]
            public double? Dfn { get; set; }
            #endregion

            #endregion
            #endregion

            #endregion

            #region 7.6.15. Мерзнущий грунт 
            [XmlElement("D0")]
            public double? D0 { get; set; }

            [XmlElement("Tthc")]
            public double? Tthc { get; set; }

            [XmlElement("Timethc")]
            public double? Timethc { get; set; }

            [XmlElement("LambdaS")]
            public double? LambdaS { get; set; }

            [XmlElement("Rs")]
            public double? Rs { get; set; }

            [XmlElement("T0")]
            public double? T0 { get; set; }

            [XmlElement("MidT")]
            public double? MidT { get; set; }

            [XmlElement("Km")]
            public double? Km { get; set; }

            [XmlElement("Q")]
            public double? Q { get; set; }

            [XmlElement("Q1")]
            public double? Q1 { get; set; }

            [XmlElement("Df")]
            public double? Df { get; set; }

            [XmlElement("Dth")]
            public double? Dth { get; set; }
            #endregion

            #region 7.7 Сезонное промерзание и оттаивание грунтов

            #region Табличные характеристики грунтов
            /// <summary>
            /// Stored choice of calculation type for seasonal freezing and thawing, exposed
            /// unchanged through Ige.SeasonalFreezingThawingCalcType.
            /// </summary>
            [XmlElement("SeasonalFreezingThawingCalcType")]
            public SeasonalFreezingThawing.CalcTypes SeasonalFreezingThawingCalcType { get; set; }
            #endregion

            #region Расчетные сопротивления грунтов
            /// <summary>
            /// For each of these three resistances, null means "use the calculated value" and any
            /// number means manual mode in the matching Ige property.
            /// </summary>
            [XmlElement("ManualCalcR0")]
            public double? ManualCalcR0 { get; set; }

            [XmlElement("ManualCalcPressureR")]
            public double? ManualCalcPressureR { get; set; }

            [XmlElement("ManualConditionalR0")]
            public double? ManualConditionalR0 { get; set; }
            #endregion
            #endregion

            #region 7.8 Расчетные сопротивления
            /// <summary>
            /// FoundationType and PileDepth are inputs to Ige's calculated pile base resistance. A
            /// change to either affects CalcPressureR only while that value is not manual.
            /// </summary>
            [XmlElement("FoundationType")]
            public FoundationType FoundationType { get; set; }

            [XmlElement("PileDepth")]
            public double? PileDepth { get; set; }
            #endregion
            #endregion

            #endregion
        }

        #endregion
    }
}
