/*
 * Builds one shared table that links each type of soil-probe experiment to the SoilProbe property
 * that holds it. The private constructor fills the inherited ExperimentsAdapters array with
 * ProbeExperimentAdapter entries. Each entry has a getter lambda that reads one property of a
 * SoilProbe and a setter lambda that writes that same property. The Instance property builds the
 * helper on its first read and returns that same object on every later read, so the table is built
 * once and then reused. The array keeps the order in which the entries are written, grouped by
 * experiment area.
 */
using Sybedor.Experiments.Chemistry;
using Sybedor.Experiments.Mechanical.Compression;
using Sybedor.Experiments.Mechanical.Consolidation;
using Sybedor.Experiments.Mechanical.Shift;
using Sybedor.Experiments.Mechanical.Thaw;
using Sybedor.Experiments.MaxDensityWet;
using Sybedor.Experiments.Mechanical.BallStamps;
using Sybedor.Experiments.Organical.Das;
using Sybedor.Experiments.Organical.Ddp;
using Sybedor.Experiments.Organical.Humus;
using Sybedor.Experiments.Organical.Ir;
using Sybedor.Experiments.Organical.J;
using Sybedor.Experiments.Physical.Pp;
using Sybedor.Experiments.Physical.Pr;
using Sybedor.Experiments.Physical.Wl;
using Sybedor.Experiments.Physical.Wp;
using Sybedor.Experiments.Physical.W;
using Sybedor.Experiments.Physical.Ps;
using Sybedor.Experiments.Physical.Wh;
using Sybedor.Experiments.Swelling.FreeSwell;
using Sybedor.Experiments.Swelling.LoadSwell;
using Sybedor.Experiments.Mechanical.Efh;
using Sybedor.Experiments.PhysicalFrozen.Cf;
using Sybedor.Experiments.PhysicalFrozen.Cth;
using Sybedor.Experiments.PhysicalFrozen.LambdaTh;
using Sybedor.Experiments.PhysicalFrozen.Lambdaf;
using Sybedor.Experiments.PhysicalFrozen.Lv;
using Sybedor.Experiments.PhysicalFrozen.Pfa;
using Sybedor.Experiments.PhysicalFrozen.Pfr;
using Sybedor.Experiments.PhysicalFrozen.Pm;
using Sybedor.Experiments.PhysicalFrozen.Tb;
using Sybedor.Experiments.PhysicalFrozen.Ww;
using Sybedor.Experiments.PhysicalFrozen.WLess2;
using Sybedor.Experiments.PhysicalFrozen.Wm;
using Sybedor.Experiments.PhysicalFrozen.Wtot;
using Sybedor.Experiments.PhysicalFrozen.WMore2;
using Sybedor.Experiments.Mechanical.Shrink;
using Sybedor.Experiments.Mechanical.Freezing;
using Sybedor.Experiments.Mechanical.TriaxCompression;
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
using Sybedor.Experiments.RockySoil.CalciumCarbonate;
using Sybedor.Experiments.RockySoil.CalciumDolomite;
using Sybedor.Experiments.RockySoil.CoefficientWeathering;
using Sybedor.Experiments.RockySoil.DegreeDissolution;
using Sybedor.Experiments.RockySoil.HydrochloricAcid;
using Sybedor.Experiments.RockySoil.R;
using Sybedor.Experiments.RockySoil.Rc;
using Sybedor.Probes;

namespace Sybedor.Probes.ExperimentsHelper
{
    /// <summary>
    /// The class is sealed and its only constructor is private, so Instance is the only way to get
    /// an object of this type. The ExperimentsAdapters member it fills is inherited from
    /// ProbeExperimentsHelper; the only soil-specific part is the list of adapters. To support a
    /// further experiment type on SoilProbe here, add one more entry to the constructor's array. No
    /// new member is needed in this class.
    /// </summary>
    public sealed class SoilProbeExperimentsHelper : ProbeExperimentsHelper
    {
        #region singleton

        /// <summary>
        /// Backing field for Instance. It stays null until Instance is first read. After that it
        /// holds the single helper whose adapter array the constructor built. Nothing in this class
        /// sets it back to null or replaces it, so the same adapter array stays in place for as
        /// long as the type is loaded.
        /// </summary>
        private static SoilProbeExperimentsHelper _instance;

        /// <summary>
        /// Lazy accessor for the shared helper. Every caller gets the same reference, so all of
        /// them see one ExperimentsAdapters array. A change made to that array through one caller
        /// is visible to every other caller.
        /// </summary>
        public static SoilProbeExperimentsHelper Instance
        {
            // The null-coalescing assignment runs the constructor only while _instance is null. On
            // the first read, _instance is null, so a new helper is built, stored in the field and
            // returned. On a second read, the left side is already non-null and is returned as it
            // is, so the adapter array is not built again.
            get { return _instance ?? (_instance = new SoilProbeExperimentsHelper()); }
        }

        /// <summary>
        /// Only Instance calls this constructor. Its one job is to assign ExperimentsAdapters. It
        /// sets no other state, so the helper is fully ready when the constructor returns.
        /// </summary>
        private SoilProbeExperimentsHelper()
        {
            // Each entry pairs an experiment type with a getter and a setter for one SoilProbe
            // property. The generic type argument fixes the type the setter accepts. For example,
            // the WExperiment entry reads probe.WExp and writes exp back to probe.WExp. Property
            // names do not always follow the type name: PfrExperiment maps to PrFrozen,
            // PfaExperiment to PaFrozen, CalciumDolomiteExperiment to CaMgCo32, and
            // DegreeDissolutionExperiment to Qsr. The lambdas, not the names, define each link.
            // When adding an entry, keep both lambdas on the same property, or a value written
            // through the adapter would not be the one read back through it.
            // CompressionFrozenExperiment, CbExperiment and CbBrokenExperiment are written with
            // their full namespaces because those namespaces are not among the using directives.
            ExperimentsAdapters = new IProbeExperimentAdapter[]
            {
                new ProbeExperimentAdapter<WExperiment, SoilProbe>(probe => probe.WExp, (probe, exp) => probe.WExp = exp),
                new ProbeExperimentAdapter<WlExperiment, SoilProbe>(probe => probe.Wl, (probe, exp) => probe.Wl = exp),
                new ProbeExperimentAdapter<WpExperiment, SoilProbe>(probe => probe.Wp, (probe, exp) => probe.Wp = exp),
                new ProbeExperimentAdapter<WhExperiment, SoilProbe>(probe => probe.Wh, (probe, exp) => probe.Wh = exp),
                new ProbeExperimentAdapter<PrExperiment, SoilProbe>(probe => probe.Pr, (probe, exp) => probe.Pr = exp),
                new ProbeExperimentAdapter<PpExperiment, SoilProbe>(probe => probe.Pp, (probe, exp) => probe.Pp = exp),
                new ProbeExperimentAdapter<PsExperiment, SoilProbe>(probe => probe.PsExperiment, (probe, exp) => probe.PsExperiment = exp),
                new ProbeExperimentAdapter<WmExperiment, SoilProbe>(probe => probe.WmFrozen, (probe, exp) => probe.WmFrozen = exp),
                new ProbeExperimentAdapter<WtotExperiment, SoilProbe>(probe => probe.WtotFrozen, (probe, exp) => probe.WtotFrozen = exp),
                new ProbeExperimentAdapter<PmExperiment, SoilProbe>(probe => probe.PmFrozen, (probe, exp) => probe.PmFrozen = exp),
                new ProbeExperimentAdapter<PfrExperiment, SoilProbe>(probe => probe.PrFrozen, (probe, exp) => probe.PrFrozen = exp),
                new ProbeExperimentAdapter<PfaExperiment, SoilProbe>(probe => probe.PaFrozen, (probe, exp) => probe.PaFrozen = exp),
                new ProbeExperimentAdapter<WwExperiment, SoilProbe>(probe => probe.WwExperiment, (probe, exp) => probe.WwExperiment = exp),
                new ProbeExperimentAdapter<TbExperiment, SoilProbe>(probe => probe.TbExperiment, (probe, exp) => probe.TbExperiment = exp),
                new ProbeExperimentAdapter<CfExperiment, SoilProbe>(probe => probe.CfExperiment, (probe, exp) => probe.CfExperiment = exp),
                new ProbeExperimentAdapter<CthExperiment, SoilProbe>(probe => probe.CthExperiment, (probe, exp) => probe.CthExperiment = exp),
                new ProbeExperimentAdapter<LambdafExperiment, SoilProbe>(probe => probe.LambdafExperiment, (probe, exp) => probe.LambdafExperiment = exp),
                new ProbeExperimentAdapter<LambdaThExperiment, SoilProbe>(probe => probe.LambdaThExperiment, (probe, exp) => probe.LambdaThExperiment = exp),
                new ProbeExperimentAdapter<LvExperiment, SoilProbe>(probe => probe.LvExperiment, (probe, exp) => probe.LvExperiment = exp),
                new ProbeExperimentAdapter<WLess2Experiment, SoilProbe>(probe => probe.WLess2, (probe, exp) => probe.WLess2 = exp),
                new ProbeExperimentAdapter<WMore2Experiment, SoilProbe>(probe => probe.WMore2, (probe, exp) => probe.WMore2 = exp),
                new ProbeExperimentAdapter<IrExperiment, SoilProbe>(probe => probe.Ir, (probe, exp) => probe.Ir = exp),
                new ProbeExperimentAdapter<DasExperiment, SoilProbe>(probe => probe.Das, (probe, exp) => probe.Das = exp),
                new ProbeExperimentAdapter<DdpExperiment, SoilProbe>(probe => probe.Ddp, (probe, exp) => probe.Ddp = exp),
                new ProbeExperimentAdapter<HumusExperiment, SoilProbe>(probe => probe.Humus, (probe, exp) => probe.Humus = exp),
                new ProbeExperimentAdapter<JExperiment, SoilProbe>(probe => probe.J, (probe, exp) => probe.J = exp),
                new ProbeExperimentAdapter<CompressionExperiment, SoilProbe>(probe => probe.Compression, (probe, exp) => probe.Compression = exp),
                new ProbeExperimentAdapter<ConsolidationExperiment, SoilProbe>(probe => probe.Consolidation, (probe, exp) => probe.Consolidation = exp),
                new ProbeExperimentAdapter<ThawExperiment, SoilProbe>(probe => probe.Thaw, (probe, exp) => probe.Thaw = exp),
                new ProbeExperimentAdapter<ShiftExperimentKp, SoilProbe>(probe => probe.ShiftKp, (probe, exp) => probe.ShiftKp = exp),
                new ProbeExperimentAdapter<ShiftExperimentKv, SoilProbe>(probe => probe.ShiftKv, (probe, exp) => probe.ShiftKv = exp),
                new ProbeExperimentAdapter<ShiftExperimentKzv, SoilProbe>(probe => probe.ShiftKzv, (probe, exp) => probe.ShiftKzv = exp),
                new ProbeExperimentAdapter<ShiftExperimentNp, SoilProbe>(probe => probe.ShiftNp, (probe, exp) => probe.ShiftNp = exp),
                new ProbeExperimentAdapter<ShiftExperimentNv, SoilProbe>(probe => probe.ShiftNv, (probe, exp) => probe.ShiftNv = exp),
                new ProbeExperimentAdapter<ShiftExperimentNzv, SoilProbe>(probe => probe.ShiftNzv, (probe, exp) => probe.ShiftNzv = exp),
                new ProbeExperimentAdapter<TriaxCompressionExperimentNn, SoilProbe>(probe => probe.TriaxCompressExperimentNn, (probe, exp) => probe.TriaxCompressExperimentNn = exp),
                new ProbeExperimentAdapter<TriaxCompressionExperimentKn, SoilProbe>(probe => probe.TriaxCompressExperimentKn, (probe, exp) => probe.TriaxCompressExperimentKn = exp),
                new ProbeExperimentAdapter<TriaxCompressionExperimentKd, SoilProbe>(probe => probe.TriaxCompressExperimentKd, (probe, exp) => probe.TriaxCompressExperimentKd = exp),
                new ProbeExperimentAdapter<MaxDensityWetExperiment, SoilProbe>(probe => probe.MaxDensityWet, (probe, exp) => probe.MaxDensityWet = exp),
                new ProbeExperimentAdapter<FreeSwellExperiment, SoilProbe>(probe => probe.FreeSwell, (probe, exp) => probe.FreeSwell = exp),
                new ProbeExperimentAdapter<LoadSwellExperiment, SoilProbe>(probe => probe.LoadSwell, (probe, exp) => probe.LoadSwell = exp),
                new ProbeExperimentAdapter<ShrinkExperiment, SoilProbe>(probe => probe.Shrink, (probe, exp) => probe.Shrink = exp),
                new ProbeExperimentAdapter<BallStampsExperiment, SoilProbe>(probe => probe.BallStamp, (probe, exp) => probe.BallStamp = exp),
                new ProbeExperimentAdapter<EfhExperiment, SoilProbe>(probe => probe.Efh, (probe, exp) => probe.Efh = exp),

                new ProbeExperimentAdapter<FreezingExperimentSm, SoilProbe>(probe => probe.FreezingSm, (probe, exp) => probe.FreezingSm = exp),
                new ProbeExperimentAdapter<FreezingExperimentSc, SoilProbe>(probe => probe.FreezingSc, (probe, exp) => probe.FreezingSc = exp),
                new ProbeExperimentAdapter<FreezingExperimentSs, SoilProbe>(probe => probe.FreezingSs, (probe, exp) => probe.FreezingSs = exp),
                new ProbeExperimentAdapter<Sybedor.Experiments.Mechanical.CompressionFrozen.CompressionFrozenExperiment, SoilProbe>(probe => probe.CompressionFrozen, (probe, exp) => probe.CompressionFrozen = exp),

                new ProbeExperimentAdapter<ChemistrySoilExperiment, SoilProbe>(probe => probe.Chemistry, (probe, exp) => probe.Chemistry = exp),
                new ProbeExperimentAdapter<GaExperiment, SoilProbe>(probe => probe.Gran, (probe, exp) => probe.Gran = exp),
                new ProbeExperimentAdapter<PminExperiment, SoilProbe>(probe => probe.Pmin, (probe, exp) => probe.Pmin = exp),
                new ProbeExperimentAdapter<PmaxExperiment, SoilProbe>(probe => probe.Pmax, (probe, exp) => probe.Pmax = exp),
                new ProbeExperimentAdapter<KfrExperiment, SoilProbe>(probe => probe.Kfr, (probe, exp) => probe.Kfr = exp),
                new ProbeExperimentAdapter<KfExperiment, SoilProbe>(probe => probe.Kf, (probe, exp) => probe.Kf = exp),
                new ProbeExperimentAdapter<KfminExperiment, SoilProbe>(probe => probe.KfMin, (probe, exp) => probe.KfMin = exp),
                new ProbeExperimentAdapter<KfmaxExperiment, SoilProbe>(probe => probe.KfMax, (probe, exp) => probe.KfMax = exp),
                new ProbeExperimentAdapter<OldKwrtExperiment, SoilProbe>(probe => probe.OldKwrt, (probe, exp) => probe.OldKwrt = exp),
                new ProbeExperimentAdapter<KwrtExperiment, SoilProbe>(probe => probe.Kwrt, (probe, exp) => probe.Kwrt = exp),
                new ProbeExperimentAdapter<AdExperiment, SoilProbe>(probe => probe.Ad, (probe, exp) => probe.Ad = exp),
                new ProbeExperimentAdapter<AwExperiment, SoilProbe>(probe => probe.Aw, (probe, exp) => probe.Aw = exp),
                new ProbeExperimentAdapter<WadmExperiment, SoilProbe>(probe => probe.Wadm, (probe, exp) => probe.Wadm = exp),

                new ProbeExperimentAdapter<RExperiment, SoilProbe>(probe => probe.R, (probe, exp) => probe.R = exp),
                new ProbeExperimentAdapter<RwExperiment, SoilProbe>(probe => probe.Rw, (probe, exp) => probe.Rw = exp),
                new ProbeExperimentAdapter<RcExperiment, SoilProbe>(probe => probe.RcExperiment, (probe, exp) => probe.RcExperiment = exp),
                new ProbeExperimentAdapter<RcWExperiment, SoilProbe>(probe => probe.RcWExperiment, (probe, exp) => probe.RcWExperiment = exp),
                new ProbeExperimentAdapter<CalciumCarbonateExperiment, SoilProbe>(probe => probe.CaCo3, (probe, exp) => probe.CaCo3 = exp),
                new ProbeExperimentAdapter<CalciumDolomiteExperiment, SoilProbe>(probe => probe.CaMgCo32, (probe, exp) => probe.CaMgCo32 = exp),
                new ProbeExperimentAdapter<HydrochloricAcidExperiment, SoilProbe>(probe => probe.HCl, (probe, exp) => probe.HCl = exp),
                new ProbeExperimentAdapter<CoefficientWeatheringExperiment, SoilProbe>(probe => probe.Kwr, (probe, exp) => probe.Kwr = exp),
                new ProbeExperimentAdapter<DegreeDissolutionExperiment, SoilProbe>(probe => probe.Qsr, (probe, exp) => probe.Qsr = exp),

                new ProbeExperimentAdapter<Sybedor.Experiments.Physical.Cb.CbExperiment, SoilProbe>(probe => probe.Cb, (probe, exp) => probe.Cb= exp),
                new ProbeExperimentAdapter<Sybedor.Experiments.Physical.Cb.CbBrokenExperiment, SoilProbe>(probe => probe.CbBroken, (probe, exp) => probe.CbBroken= exp)
            };
        }

        #endregion
    }
}
