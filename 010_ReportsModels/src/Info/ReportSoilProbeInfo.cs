/*
 * Exposes one soil probe as a flat set of report fields. The fields take values from the probe and
 * its nested test results, format dates, scale fractions to percent, and yield null when a test
 * result is absent. Properties read the probe again on every access; only the probe's Ige is
 * cached. A per-parameter precision lookup passed to the constructor drives the rounding of
 * excluded results. The optional Ige and counter go to the base class. Executors, AnalysisDate and
 * SamplingDate are filled by the caller rather than taken from the probe.
 */
using System;
using Common;
using Common.Data;
using Common.EnumExtensions;
using Sybedor.Experiments.Chemistry;
using Sybedor.Experiments.Mechanical.BallStamps;
using Sybedor.Experiments.Mechanical.Compression;
using Sybedor.Iges;
using Sybedor.Probes;
using JetBrains.Annotations;
using Reports.Models.IgeReport;

namespace Reports.Models.Info
{
    [UsedByReports]
    public sealed partial class ReportSoilProbeInfo : IgeInfo
    {
        /// <summary>
        /// Row of a probe shown without its layer's statistics.
        /// </summary>
        public ReportSoilProbeInfo(SoilProbe soilProbe, Func<SoilProbeParams, int> getSoilProbeParamPrecision)
            : this(soilProbe, getSoilProbeParamPrecision, null, null)
        {
        }

        /// <summary>
        /// The precision lookup is checked for null and the probe is not, yet nearly every property
        /// dereferences the probe, so callers must pass one. The shorter constructor reaches this
        /// one with a null Ige and counter, which leaves the base Ige empty and makes the Ige
        /// property fall back to the probe.
        /// </summary>
        public ReportSoilProbeInfo(SoilProbe soilProbe, Func<SoilProbeParams, int> getSoilProbeParamPrecision, Ige ige, SchemeCount counter) : base(ige, counter)
        {
            if (getSoilProbeParamPrecision == null)
            {
                throw new ArgumentNullException(nameof(getSoilProbeParamPrecision));
            }
            _soilProbe = soilProbe;
            _getSoilProbeParamPrecision = getSoilProbeParamPrecision;
        }

        /// <summary>
        /// Called on every rounding with the parameter being formatted; its result is not cached.
        /// </summary>
        private readonly Func<SoilProbeParams, int> _getSoilProbeParamPrecision;

        private readonly SoilProbe _soilProbe;
        /// <summary>
        /// Filled lazily by the Ige property the first time the base Ige is null.
        /// </summary>
        private Ige _probeIge;

        /// <summary>
        /// Returns null for a null value, although the precision lookup is still called first.
        /// Otherwise it rounds through ReportHelper.RoundResult and formats with exactly that many
        /// decimals plus a trailing asterisk. For example, precision 2 turns 1.5 into "1.50*",
        /// using the current culture's decimal separator.
        /// </summary>
        private string RoundToStringExludedResult(double? value, SoilProbeParams param)
        {
            int precision = _getSoilProbeParamPrecision(param);
            return value == null ? null : $"{ReportHelper.RoundResult(value.Value, precision).ToString("F" + precision)}*";
        }

        /// <summary>
        /// The base Ige wins when set. Otherwise the probe's Ige is cached and its name returned,
        /// or an empty string when the probe has none. A null probe Ige is not remembered, so it is
        /// read again on each access.
        /// </summary>
        public override string Ige => _ige == null
            ? (_probeIge ?? (_probeIge = _soilProbe.Ige)) == null
                ? string.Empty
                : _probeIge.Name
            : base.Ige;
        public string LabNum => _soilProbe.Name;
        public bool Frozen => _soilProbe.Frozen;
        public bool Broken => _soilProbe.Broken;
        public bool Peated => _soilProbe.IsPeated;
        /// <summary>
        /// True only for the Rocky soil type.
        /// </summary>
        public bool IsRocky => _soilProbe.Type == SoilProbe.SoilType.Rocky;
        public string ProbeType => _soilProbe.TypeName;
        public string HoleName => _soilProbe.Hole?.Name;
        /// <summary>
        /// The selection depth is the lower bound, To, of the probe's depth interval; it is null
        /// when the depth is missing.
        /// </summary>
        public double? DepthSelection => _soilProbe.Depth?.To;
        public double? DepthFrom => _soilProbe.Depth?.From;
        public string InterfaceDepth => _soilProbe.Depth?.InterfaceDepth;
        /// <summary>
        /// True only when a depth exists and its From bound is set.
        /// </summary>
        public bool DepthFromExist => _soilProbe.Depth?.From != null;
        public double? T => _soilProbe.T;

        /// <summary>
        /// Dots in this custom format are literal, so dates print as day.month.year regardless of
        /// culture; a missing date yields null.
        /// </summary>
        public string Date => _soilProbe.ExtractDate?.ToString("dd.MM.yyyy");
        public string CompressionDate => _soilProbe.Compression?.ExecutionDate?.ToString("dd.MM.yyyy");
        /// <summary>
        /// Gives the first available execution date in the order Kp, Kv, Kzv, Np, Nv, Nzv. A shift
        /// test that exists but has no date is skipped like a missing one.
        /// </summary>
        public string ShiftDate
            => _soilProbe.ShiftKp?.ExecutionDate?.ToString("dd.MM.yyyy")
                ?? _soilProbe.ShiftKv?.ExecutionDate?.ToString("dd.MM.yyyy")
                ?? _soilProbe.ShiftKzv?.ExecutionDate?.ToString("dd.MM.yyyy")
                ?? _soilProbe.ShiftNp?.ExecutionDate?.ToString("dd.MM.yyyy")
                ?? _soilProbe.ShiftNv?.ExecutionDate?.ToString("dd.MM.yyyy")
                ?? _soilProbe.ShiftNzv?.ExecutionDate?.ToString("dd.MM.yyyy");
        public string ShiftKpDate => _soilProbe.ShiftKp?.ExecutionDate?.ToString("dd.MM.yyyy");
        public string ShiftKvDate => _soilProbe.ShiftKv?.ExecutionDate?.ToString("dd.MM.yyyy");
        public string ShiftKzvDate => _soilProbe.ShiftKzv?.ExecutionDate?.ToString("dd.MM.yyyy");
        public string ShiftNpDate => _soilProbe.ShiftNp?.ExecutionDate?.ToString("dd.MM.yyyy");
        public string ShiftNvDate => _soilProbe.ShiftNv?.ExecutionDate?.ToString("dd.MM.yyyy");
        public string ShiftNzvDate => _soilProbe.ShiftNzv?.ExecutionDate?.ToString("dd.MM.yyyy");

        /// <summary>
        /// The classification holder is dereferenced without a null check.
        /// </summary>
        public string ClassificationProbe => _soilProbe.ClassificationHolder.ClassificationString;

        /// <summary>
        /// Not derived from the probe; stays null until the caller assigns it.
        /// </summary>
        public string Executors { get; set; }

        public string AnalysisDate { get; set; }

        public string SamplingDate { get; set; }

        /// <summary>
        /// Sum of ions converted to percent units; null when the probe has no chemistry result.
        /// </summary>
        public double? MineralizationPercent => _soilProbe.Chemistry?.CalcIonSumInUnit(ChemistryResult.Units.Percent);
        public double? DryCalcPercent => _soilProbe.Chemistry?.DryResidueCalced;

        /// <summary>
        /// Each grain-size fraction is null when the grain-size result is missing, and otherwise
        /// takes the fraction's own nullable Value.
        /// </summary>
        public double? DiameterLess0001 => _soilProbe.Gran?.DiameterLess0001.Value;
        public double? DiameterLess001 => _soilProbe.Gran?.DiameterLess001.Value;
        public double? DiameterLess0002 => _soilProbe.Gran?.DiameterLess0002.Value;
        public double? DiameterFrom0001To0005 => _soilProbe.Gran?.DiameterFrom0001To0005.Value;
        public double? DiameterFrom0001To0002 => _soilProbe.Gran?.DiameterFrom0001To0002.Value;
        public double? DiameterFrom0002To0005 => _soilProbe.Gran?.DiameterFrom0002To0005.Value;
        public double? DiameterFrom0005To001 => _soilProbe.Gran?.DiameterFrom0005To001.Value;
        public double? DiameterFrom001To005 => _soilProbe.Gran?.DiameterFrom001To005.Value;
        public double? DiameterFrom005To01 => _soilProbe.Gran?.DiameterFrom005To01.Value;
        public double? DiameterFrom0002To001 => _soilProbe.Gran?.DiameterFrom0002To001.Value;
        public double? DiameterFrom005To2 => _soilProbe.Gran?.DiameterFrom005To2.Value;
        public double? DiameterFrom01To025 => _soilProbe.Gran?.DiameterFrom01To025.Value;
        public double? DiameterFrom025To05 => _soilProbe.Gran?.DiameterFrom025To05.Value;
        public double? DiameterFrom05To1 => _soilProbe.Gran?.DiameterFrom05To1.Value;
        public double? DiameterFrom1To2 => _soilProbe.Gran?.DiameterFrom1To2.Value;
        public double? DiameterFrom2To5 => _soilProbe.Gran?.DiameterFrom2To5.Value;
        public double? DiameterFrom5To10 => _soilProbe.Gran?.DiameterFrom5To10.Value;
        public double? DiameterFrom10To20 => _soilProbe.Gran?.DiameterFrom10To20.Value;
        public double? DiameterFrom20To40 => _soilProbe.Gran?.DiameterFrom20To40.Value;
        public double? DiameterFrom40To60 => _soilProbe.Gran?.DiameterFrom40To60.Value;
        /// <summary>
        /// Null when there is no grain-size result or when both fractions are null. A single
        /// missing fraction counts as zero, so 3.2 and null give 3.2, while 3.2 and 1.1 give 4.3.
        /// </summary>
        public double? DiameterFrom005To0005
            => _soilProbe.Gran == null
                ? (double?)null
                : _soilProbe.Gran.DiameterFrom0005To001.Value == null && _soilProbe.Gran.DiameterFrom001To005.Value == null
                    ? (double?)null
                    : (_soilProbe.Gran.DiameterFrom0005To001.Value ?? 0) + (_soilProbe.Gran.DiameterFrom001To005.Value ?? 0);
        public double? DiameterFrom10To60 => _soilProbe.Gran?.DiameterFrom10To60.Value;
        public double? DiameterFrom60To100 => _soilProbe.Gran?.DiameterFrom60To100.Value;
        public double? DiameterFrom100To200 => _soilProbe.Gran?.DiameterFrom100To200.Value;
        public double? DiameterMore200 => _soilProbe.Gran?.DiameterMore200.Value;

        /// <summary>
        /// These aggregate fractions and Cu are read directly from the grain-size result rather
        /// than through a Value member.
        /// </summary>
        public double? DiameterLess01 => _soilProbe.Gran?.DiameterLess01;
        public double? DiameterFrom2To10 => _soilProbe.Gran?.DiameterFrom2To10;
        public double? DiameterMore10 => _soilProbe.Gran?.DiameterMore10;
        public double? DiameterLess0005 => _soilProbe.Gran?.DiameterLess0005;
        public double? DiameterLess005 => _soilProbe.Gran?.DiameterLess005;
        public double? DiameterFrom05To2 => _soilProbe.Gran?.DiameterFrom05To2.Value;
        public double? DiameterLess2 => _soilProbe.Gran?.DiameterLess2;
        public double? GaCu => _soilProbe.Gran?.Cu;

        /// <summary>
        /// A particle type that is not set (or a missing grain-size result) prints "Нет" ("no"),
        /// any set type prints "Да" ("yes").
        /// </summary>
        public string ParticleType => _soilProbe.Gran?.LargeSoilParticlesType == null ? "Нет" : "Да";

        /// <summary>
        /// Each experimental reading is passed through ExpResult to get its nullable number.
        /// </summary>
        public double? Ad => _soilProbe.Ad.ExpResult();
        public double? Aw => _soilProbe.Aw.ExpResult();
        public double? Pmin => _soilProbe.Pmin.ExpResult();
        public double? Pmax => _soilProbe.Pmax.ExpResult();
        public double? W => _soilProbe.W;
        public double? WLess2 => _soilProbe.WLess2.ExpResult();
        public double? WMore2 => _soilProbe.WMore2.ExpResult();
        /// <summary>
        /// Converts the fraction to percent, so 0.235 becomes 23.5; a null stays null through
        /// lifted multiplication.
        /// </summary>
        public double? WPercent => _soilProbe.W * 100;
        public double? Wl => _soilProbe.Wl.ExpResult();
        public double? Wp => _soilProbe.Wp.ExpResult();
        public double? Ip => _soilProbe.Ip;
        public double? IpPercent => _soilProbe.Ip * 100;
        /// <summary>
        /// Liquid and plastic limits go through ExpResult before scaling, unlike W and Ip, which
        /// are read directly.
        /// </summary>
        public double? WlPercent => _soilProbe.Wl.ExpResult() * 100;
        public double? WpPercent => _soilProbe.Wp.ExpResult() * 100;
        public double? Il => _soilProbe.Il;
        public double? IlLess2 => _soilProbe.IlLess2;
        public double? Sr => _soilProbe.Sr;
        public double? Ps => _soilProbe.Ps;
        public double? P => _soilProbe.P;
        public double? Pd => _soilProbe.Pd;
        public double? N => _soilProbe.N;
        public double? E => _soilProbe.E;
        public double? Ir => _soilProbe.Ir.ExpResult();

        /// <summary>Id = 8906 Протокол физико-механических характеристик грунтов, тыс. кПа Показатель = Ir, доли единиц</summary>
        public double? IrUnitFraction => _soilProbe.Ir.ExpResult() / 100;

        /// <summary>
        /// Taken from the probe's DegreeSalinity.
        /// </summary>
        public double? Dsal => _soilProbe.DegreeSalinity;
        public double? Kf => _soilProbe.Kf.ExpResult();
        /// <summary>
        /// Id=10253 Протокол песка. Относительная плотность
        /// </summary>
        public double? Rc => _soilProbe.Rc;
        /// <summary>
        /// Id=10254 Протокол песка. Относительная плотность
        /// </summary>
        public double? RcW => _soilProbe.RcW;
        public double? Ksof => _soilProbe.Ksof;
        public double? Kfr => _soilProbe.Kfr.ExpResult();
        public double? Kwr => _soilProbe.Kwr.ExpResult();
        public double? Kwrt => _soilProbe.Kwrt.ExpResult();
        public double? Humus => _soilProbe.Humus.ExpResult();

        /// <summary>
        /// Compression-derived values are null when the probe has no compression test.
        /// </summary>
        public double? PsigPr => _soilProbe.Compression?.PSigPr.Value;
        /// <summary>
        /// Read directly from the compression result as StartingPSigPr, not through a Value member.
        /// </summary>
        public double? Psl => _soilProbe.Compression?.StartingPSigPr;
        public double? SigPr => _soilProbe.Compression?.SigPr.Value;
        /// <summary>
        /// Comes from the probe's Eswo, not from the compression test.
        /// </summary>
        public double? Esw => _soilProbe.Eswo;
        public double? Ek => _soilProbe.Compression?.Ek.Value;
        public double? EkW => _soilProbe.Compression?.EkW.Value;
        public double? EkMk => _soilProbe.Compression?.EkMk.Value;
        public double? EkMkW => _soilProbe.Compression?.EkMkW.Value;
        public double? Mk => _soilProbe.Compression?.Mk.Value;
        public double? MkW => _soilProbe.Compression?.MkW.Value;

        /// <summary>
        /// Null when the probe has no maximum-density test.
        /// </summary>
        public double? OptimalWet => _soilProbe.MaxDensityWet?.OptimalWet.Value;
        public double? MaxDensityDrySoil => _soilProbe.MaxDensityWet?.MaxDensityDrySoil.Value;

        /// <summary>
        /// One value per level, each null when the Wadm result is missing.
        /// </summary>
        public double? Wadm100 => _soilProbe.Wadm?.Wadm100.Value;
        public double? Wadm098 => _soilProbe.Wadm?.Wadm098.Value;
        public double? Wadm096 => _soilProbe.Wadm?.Wadm096.Value;
        public double? Wadm095 => _soilProbe.Wadm?.Wadm095.Value;
        public double? Wadm093 => _soilProbe.Wadm?.Wadm093.Value;
        public double? Wadm090 => _soilProbe.Wadm?.Wadm090.Value;

        /// <summary>
        /// Null when the corresponding test is absent.
        /// </summary>
        public double? Ddp => _soilProbe.Ddp?.Result.Value;
        public double? Das => _soilProbe.Das?.Result.Value;

        public double? KfMin => _soilProbe.KfMin.ExpResult();
        public double? KfMax => _soilProbe.KfMax.ExpResult();

        /// <summary> Id = 8906 Протокол физико-механических характеристик грунтов, тыс. кПа Показатель = Ceq, тс/м2</summary>
        public double? Ceq => _soilProbe.BallStamp?.Result;

        /// <summary> Id = 8906 Протокол физико-механических характеристик грунтов, тыс. кПа Показатель = Ceq, тс/м2</summary>
        public double? CeqKgs
        {
            get
            {
                // Null when there is no ball stamp or it has no result.
                var tempCeq = _soilProbe.BallStamp?.Result;
                if (!tempCeq.HasValue) return null;

                const double coefCeq = 10;

                // Scales by ten, so a result of 1.8 gives 18.
                var value = tempCeq.Value * coefCeq;
                return value;
            }
        }

        /// <summary>
        /// Cb for intact and broken states, each through ExpResult.
        /// </summary>
        public double? Cb => _soilProbe.Cb.ExpResult();
        public double? CbBroken => _soilProbe.CbBroken.ExpResult();

        /// <summary> Id = 8906 Протокол физико-механических характеристик грунтов, тыс. кПа Показатель = Wsat, д.е.</summary>
        public double? Wsat =>  _soilProbe.Wsat;
        /// <summary> Id = 8906 Протокол физико-механических характеристик грунтов, тыс. кПа Показатель = Wsat, д.е.</summary>
        public double? WsatPercent => _soilProbe.Wsat * 100;

        /// <summary> Id = 8906 Протокол физико-механических характеристик грунтов, тыс. кПа Показатель = Psat, д.е.</summary>
        public double? Psat => _soilProbe.Psat;
        /// <summary> Id = 8906 Протокол физико-механических характеристик грунтов, тыс. кПа Показатель = Ilsat, д.е.</summary>
        public double? Ilsat => _soilProbe.Ilsat;

        /// <summary>
        /// R, Rw and CaCo3 are experimental readings taken through ExpResult.
        /// </summary>
        public double? R => _soilProbe.R.ExpResult();
        public double? Rw => _soilProbe.Rw.ExpResult();
        public double? CaCo3 => _soilProbe.CaCo3.ExpResult();

        /// <summary>
        /// Prints the description attached to the acid reaction type, or null when no HCl test
        /// exists.
        /// </summary>
        public string ReactionHcl => _soilProbe.HCl?.AcidReactionsType.GetDescription();
        public double? Efh =>  _soilProbe.Efh.ExpResult();
        /// <summary>
        /// Same percent scaling as WPercent, applied after ExpResult.
        /// </summary>
        public double? EfhPercent => _soilProbe.Efh.ExpResult() * 100;
        /// <summary>
        /// Wtot and Wm go through ExpResult; the remaining frozen-state values are read directly.
        /// </summary>
        public double? WtotFrozen =>  _soilProbe.WtotFrozen.ExpResult();
        public double? WmFrozen =>  _soilProbe.WmFrozen.ExpResult();
        public double? WiFrozen => _soilProbe.WiFrozen;
        public double? WwFrozen => _soilProbe.WwFrozen;
        public double? WicFrozen => _soilProbe.WicFrozen;
        public double? ItotFrozen => _soilProbe.ItotFrozen;
        public double? IiFrozen => _soilProbe.IiFrozen;
    }
}
