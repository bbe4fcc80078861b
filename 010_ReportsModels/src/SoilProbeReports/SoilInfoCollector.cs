/*
 * Fills the shared report data for soil probe reports by overriding the base collector's
 * InitParams and InitProbeInfo. The constructor keeps the project's whole soil probe and hole
 * collections. Two lazily cached properties derive from them the values every probe info receives:
 * one executor string, and a pair of date ranges, one for analyses and one for sampling. The
 * analysis range comes from the execution dates of each probe's tests, reduced by a min/max scan,
 * and the sampling range from hole dates gathered in the same loop. Both caches are filled on
 * first read and reused afterwards, so later changes to the collections are not reflected.
 */
using Common.Data;
using Sybedor.Holes;
using Sybedor.Iges;
using Sybedor.Models;
using Sybedor.Probes;
using Reports.Models.Info;
using System;
using System.Collections.Generic;

namespace Reports.Models.SoilProbeReports
{
    /// <summary>
    /// Adds project-wide executor and date information to each probe info and registers one format
    /// parameter per soil probe parameter. The probe filter, sorting type and Ige go only to the
    /// base constructor; the executor and date scans here read the unfiltered project collections.
    /// </summary>
    public class SoilInfoCollector : BaseProbeByIgeCollector
    {
        /// <summary>
        /// The whole project soil probe collection, not just probes passing the filter;
        /// AnalisisSampleDate scans every entry.
        /// </summary>
        private SoilProbeCollection soilProbeList = null;
        /// <summary>
        /// The whole project hole collection; Executor scans every hole in it.
        /// </summary>
        private HoleCollection holeList = null;

        /// <summary>
        /// All arguments pass through to the base collector. The two collections are taken from
        /// projectData afterwards and are read lazily by the properties below, not here.
        /// </summary>
        public SoilInfoCollector(ProjectData projectData, TemplatesReports templateReports, string projectName, string projectDescription,
            ProbeSortingTypes sortingType, Ige ige, Func<SoilProbe, bool> probeFilter, 
            Func<SoilProbeParams, int> getSoilProbeParamPrecision)
            : base(projectData, templateReports, projectName, projectDescription, sortingType, ige, probeFilter, getSoilProbeParamPrecision)
        {
            // Assigned after the base constructor has run, so anything the base constructor calls
            // cannot see these collections yet.
            soilProbeList = projectData.SoilProbeCol;
            holeList = projectData.HoleCol;
        }

        #region Fields

        /// <summary>
        /// Cache for Executor. It stays null when no hole has a non-blank executor, so in that case
        /// the scan runs again on each read.
        /// </summary>
        private string _executor = null;

        /// <summary>
        /// Cache for AnalisisSampleDate: Item1 is the analysis range text and Item2 is the sampling
        /// range text. Once set, it is never recomputed.
        /// </summary>
        private Tuple<string, string> _analisisSampleDatePair = null;

        #endregion Fields

        /// <summary>
        /// Gives one executor string for the whole report, the alphabetically first non-blank
        /// Executors value among all holes. For example, holes with "beta", an empty value and
        /// "alpha" give "alpha". It is null when every hole's value is null, empty or whitespace.
        /// </summary>
        private string Executor
        {
            get
            {
                // The null check is the cache test. A project with no usable executor never leaves
                // this branch filled, so each read repeats the scan and returns null again.
                if (_executor == null)
                {
                    // Collects whole Executors strings as they are, with no splitting or trimming,
                    // so a hole listing several names counts as a single entry.
                    var executors = new List<string>();
                    foreach (var hole in holeList)
                        if (!string.IsNullOrWhiteSpace(hole.Executors))
                            executors.Add(hole.Executors);
                    // The default string sort is culture-sensitive, so which entry comes first can
                    // depend on the current culture. Duplicates are harmless because only index 0
                    // is used.
                    executors.Sort();

                    // Guards the empty case, since indexing an empty list would throw.
                    if (executors.Count > 0)
                        _executor = executors[0];
                }

                return _executor;
            }
        }

        /// <summary>
        /// Builds two "dd.MM.yyyy - dd.MM.yyyy" range strings once per collector: the earliest to
        /// the latest test execution date over all soil probes, and the earliest to the latest hole
        /// date over the same probes. Every probe info then receives this same pair.
        /// </summary>
        private Tuple<string, string> AnalisisSampleDate
        {
            get
            {
                // Cache test. The tuple is non-null once built, so the scan runs only on the first
                // read even when no dates were found.
                if (_analisisSampleDatePair == null)
                {
                    // Sentinels for the sampling range. Any real hole date replaces them, because
                    // each date is at most MaxValue and at least MinValue.
                    var minSa = DateTime.MaxValue;
                    var maxSa = DateTime.MinValue;

                    // Gathers analysis dates from all probes first, then reduces them in one
                    // GetMinMaxDate call instead of tracking a running min and max as the hole
                    // dates do.
                    var allDateList = new List<DateTime>();

                    // One pass over the project probes serves both ranges: test dates are appended
                    // to the list, and hole dates update minSa and maxSa directly.
                    foreach (var probe in soilProbeList)
                    {
                        // Returns every present ExecutionDate of this probe's tests; a probe with
                        // no dated tests adds nothing.
                        var anListDate = GetAnalysisDate(probe);
                        allDateList.AddRange(anListDate);

                        // The null-conditional skips probes without a hole as well as holes
                        // without a date. Such probes add nothing to the sampling range, though
                        // their test dates were already counted.
                        if (probe.Hole?.Date != null)
                        {
                            if (probe.Hole.Date.Value < minSa)
                                minSa = probe.Hole.Date.Value;

                            if (probe.Hole.Date.Value > maxSa)
                                maxSa = probe.Hole.Date.Value;
                        }
                    }

                    // The min/max result does not depend on the order of the list or on repeated
                    // dates.
                    GetMinMaxDate(allDateList, out var minDate, out var maxDate);

                    // The dots in the custom format are literal characters, so the separator does
                    // not depend on culture. If no analysis date exists, the sentinels stay and
                    // are formatted as they are: DateTime.MaxValue first, DateTime.MinValue
                    // second.
                    var analysis = $"{minDate.ToString("dd.MM.yyyy")} - {maxDate.ToString("dd.MM.yyyy")}";
                    var sample = $"{minSa.ToString("dd.MM.yyyy")} - {maxSa.ToString("dd.MM.yyyy")}";

                    // Item1 is analysis and Item2 is sampling; InitProbeInfo relies on that order.
                    _analisisSampleDatePair = new Tuple<string, string>(analysis, sample);
                }

                return _analisisSampleDatePair;
            }
        }

        /// <summary>
        /// Copies the collector-wide executor and date ranges onto a probe info. The probe itself
        /// is only checked for null, so every probe in the report gets identical values.
        /// </summary>
        protected override void InitProbeInfo(SoilProbe probeModel, ReportSoilProbeInfo probeInfo)
        {
            // A null probe or info leaves the info untouched and also skips the first-read
            // computation of the caches.
            if (probeModel == null || probeInfo == null)
                return;

            // May assign null when no hole has an executor.
            probeInfo.Executors = Executor;

            // Reading the property on the first call triggers the full scan over all probes; later
            // calls return the cached tuple.
            var analisisDatePair = AnalisisSampleDate;
            probeInfo.AnalysisDate = analisisDatePair.Item1;
            probeInfo.SamplingDate = analisisDatePair.Item2;
        }

        /// <summary>
        /// Registers the project texts and then one "Format…" parameter per soil probe parameter,
        /// each produced by the base GetParamFormat for that parameter.
        /// </summary>
        protected override void InitParams()
        {
            // Project description and name come from the values given to the base constructor.
            AddParam("ProjectDescription", this.ProjectDescription);
            AddParam("ProjectName", this.ProjectName);

            // Each key pairs with the parameter whose format it carries. For example, "FormatW"
            // gets the format for SoilProbeParams.W, and the template looks it up by that key.
            this.AddParam("FormatW", GetParamFormat(SoilProbeParams.W));
            this.AddParam("FormatWLess2", GetParamFormat(SoilProbeParams.WLess2));
            this.AddParam("FormatWMore2", GetParamFormat(SoilProbeParams.WMore2));
            this.AddParam("FormatWl", GetParamFormat(SoilProbeParams.Wl));
            this.AddParam("FormatWp", GetParamFormat(SoilProbeParams.Wp));
            this.AddParam("FormatIp", GetParamFormat(SoilProbeParams.Ip));
            this.AddParam("FormatIl", GetParamFormat(SoilProbeParams.Il));
            this.AddParam("FormatIlLess2", GetParamFormat(SoilProbeParams.IlLess2));
            this.AddParam("FormatSr", GetParamFormat(SoilProbeParams.Sr));
            this.AddParam("FormatPs", GetParamFormat(SoilProbeParams.Ps));
            this.AddParam("FormatP", GetParamFormat(SoilProbeParams.P));
            this.AddParam("FormatPd", GetParamFormat(SoilProbeParams.Pd));
            this.AddParam("FormatE", GetParamFormat(SoilProbeParams.E));
            this.AddParam("FormatIr", GetParamFormat(SoilProbeParams.Ir));
            this.AddParam("FormatN", GetParamFormat(SoilProbeParams.N));
            this.AddParam("FormatHumus", GetParamFormat(SoilProbeParams.Humus));
            this.AddParam("FormatDdp", GetParamFormat(SoilProbeParams.DdP));
            this.AddParam("FormatDas", GetParamFormat(SoilProbeParams.Das));
            this.AddParam("FormatT", GetParamFormat(SoilProbeParams.T));
            this.AddParam("FormatTbf", GetParamFormat(SoilProbeParams.Tbf));
            this.AddParam("FormatPf", GetParamFormat(SoilProbeParams.PFrozen));
            this.AddParam("FormatPdf", GetParamFormat(SoilProbeParams.PdFrozen));
            this.AddParam("FormatDsal", GetParamFormat(SoilProbeParams.Dsal));
            this.AddParam("FormatGa", GetParamFormat(SoilProbeParams.Ga));
            this.AddParam("FormatGaCu", GetParamFormat(SoilProbeParams.GaCu));
            this.AddParam("FormatKf", GetParamFormat(SoilProbeParams.Kf));
            this.AddParam("FormatKfMax", GetParamFormat(SoilProbeParams.KfMax));
            this.AddParam("FormatKfMin", GetParamFormat(SoilProbeParams.KfMin));
            this.AddParam("FormatPsigPr", GetParamFormat(SoilProbeParams.PsigPr));
            this.AddParam("FormatPsl", GetParamFormat(SoilProbeParams.Psl));
            this.AddParam("FormatSigPr", GetParamFormat(SoilProbeParams.SigPr));
            this.AddParam("FormatEsw", GetParamFormat(SoilProbeParams.Esw));
            this.AddParam("FormatEk", GetParamFormat(SoilProbeParams.Ek));
            this.AddParam("FormatEkW", GetParamFormat(SoilProbeParams.EkW));
            this.AddParam("FormatEkMk", GetParamFormat(SoilProbeParams.EkMk));
            this.AddParam("FormatEkMkW", GetParamFormat(SoilProbeParams.EkMkW));
            this.AddParam("FormatRc", GetParamFormat(SoilProbeParams.Rc));
            this.AddParam("FormatRcw", GetParamFormat(SoilProbeParams.Rcw));
            this.AddParam("FormatR", GetParamFormat(SoilProbeParams.R));
            this.AddParam("FormatRw", GetParamFormat(SoilProbeParams.Rw));
            this.AddParam("FormatKsof", GetParamFormat(SoilProbeParams.Ksof));
            this.AddParam("FormatKwr", GetParamFormat(SoilProbeParams.Kwr));
            this.AddParam("FormatCaCo3", GetParamFormat(SoilProbeParams.CaCo3));
            this.AddParam("FormatItot", GetParamFormat(SoilProbeParams.Itot));
            this.AddParam("FormatIi", GetParamFormat(SoilProbeParams.Ii));
            this.AddParam("FormatIic", GetParamFormat(SoilProbeParams.Iic));
            this.AddParam("FormatWtot", GetParamFormat(SoilProbeParams.Wtot));
            this.AddParam("FormatWm", GetParamFormat(SoilProbeParams.Wm));
            this.AddParam("FormatWi", GetParamFormat(SoilProbeParams.Wi));
            this.AddParam("FormatWic", GetParamFormat(SoilProbeParams.Wic));
            this.AddParam("FormatWw", GetParamFormat(SoilProbeParams.Wm));
            this.AddParam("FormatWl", GetParamFormat(SoilProbeParams.Wl));
            this.AddParam("FormatWp", GetParamFormat(SoilProbeParams.Wp));
            this.AddParam("FormatLambdaTh", GetParamFormat(SoilProbeParams.LambdaTh));
            this.AddParam("FormatLambdaF", GetParamFormat(SoilProbeParams.LambdaF));
            this.AddParam("FormatCth", GetParamFormat(SoilProbeParams.Cth));
            this.AddParam("FormatCf", GetParamFormat(SoilProbeParams.Cf));
            this.AddParam("FormatCeq", GetParamFormat(SoilProbeParams.Ceq));
            this.AddParam("FormatAth", GetParamFormat(SoilProbeParams.Ath));
            this.AddParam("FormatM", GetParamFormat(SoilProbeParams.M));
            this.AddParam("FormatTanFi", GetParamFormat(SoilProbeParams.ShiftTanFi));
            this.AddParam("FormatShiftC", GetParamFormat(SoilProbeParams.ShiftC));
            this.AddParam("FormatShiftFi", GetParamFormat(SoilProbeParams.ShiftFi));
            this.AddParam("FormatShiftTanFi", GetParamFormat(SoilProbeParams.ShiftTanFi));
            this.AddParam("FormatShiftT", GetParamFormat(SoilProbeParams.ShiftT));
            this.AddParam("FormatAd", GetParamFormat(SoilProbeParams.Ad));
            this.AddParam("FormatAw", GetParamFormat(SoilProbeParams.Aw));
            this.AddParam("FormatPmin", GetParamFormat(SoilProbeParams.Pmin));
            this.AddParam("FormatPmax", GetParamFormat(SoilProbeParams.Pmax));
            this.AddParam("FormatCb", GetParamFormat(SoilProbeParams.Cb));
            this.AddParam("FormatCbBroken", GetParamFormat(SoilProbeParams.CbBroken));
            this.AddParam("FormatWsat", GetParamFormat(SoilProbeParams.Wsat));
            this.AddParam("FormatIlsat", GetParamFormat(SoilProbeParams.Ilsat));
            this.AddParam("FormatPsat", GetParamFormat(SoilProbeParams.Psat));
        }

        /// <summary>
        /// Lists the ExecutionDate of each of this probe's test results that exists and has a date,
        /// checking one test property after another. It returns an empty list for a probe without
        /// dated tests and null for a null probe.
        /// </summary>
        private List<DateTime> GetAnalysisDate(SoilProbe probeModel)
        {
            // The list is local to each call, so every probe's dates are gathered separately
            // before AnalisisSampleDate merges them.
            var analisisDates = new List<DateTime>();

            // Only a non-null probe is inspected. The null probe falls through to the final
            // return.
            if (probeModel != null)
            {
                // Each block follows the same pattern: skip the test if its object is absent, then
                // skip it if its ExecutionDate is unset. Only dated, existing tests contribute.
                if (probeModel.Ad != null)
                {

                    if (probeModel.Ad.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.Ad.ExecutionDate.Value);
                    }
                }

                // Same pattern as the block above; a missing test or missing date adds nothing.
                if (probeModel.Aw != null)
                {

                    if (probeModel.Aw.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.Aw.ExecutionDate.Value);
                    }
                }

                if (probeModel.CaCo3 != null)
                {

                    if (probeModel.CaCo3.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.CaCo3.ExecutionDate.Value);
                    }
                }


                if (probeModel.Cb != null)
                {

                    if (probeModel.Cb.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.Cb.ExecutionDate.Value);
                    }
                }

                if (probeModel.CbBroken != null)
                {

                    if (probeModel.CbBroken.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.CbBroken.ExecutionDate.Value);
                    }
                }

                // Same null-then-HasValue pattern, applied to the compression test result.
                if (probeModel.Compression != null)
                {

                    if (probeModel.Compression.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.Compression.ExecutionDate.Value);
                    }
                }

                if (probeModel.Das != null)
                {

                    if (probeModel.Das.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.Das.ExecutionDate.Value);
                    }
                }

                if (probeModel.Ddp != null)
                {

                    if (probeModel.Ddp.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.Ddp.ExecutionDate.Value);
                    }
                }


                if (probeModel.Efh != null)
                {

                    if (probeModel.Efh.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.Efh.ExecutionDate.Value);
                    }
                }

                if (probeModel.FreeSwell != null)
                {

                    if (probeModel.FreeSwell.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.FreeSwell.ExecutionDate.Value);
                    }
                }

                // Same pattern for the Gran test result; its date counts like any other test date.
                if (probeModel.Gran != null)
                {

                    if (probeModel.Gran.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.Gran.ExecutionDate.Value);
                    }
                }
                if (probeModel.HCl != null)
                {

                    if (probeModel.HCl.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.HCl.ExecutionDate.Value);
                    }
                }

                if (probeModel.Ir != null)
                {

                    if (probeModel.Ir.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.Ir.ExecutionDate.Value);
                    }
                }

                if (probeModel.Kf != null)
                {

                    if (probeModel.Kf.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.Kf.ExecutionDate.Value);
                    }
                }
                if (probeModel.CaCo3 != null)
                {

                    if (probeModel.CaCo3.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.CaCo3.ExecutionDate.Value);
                    }
                }

                if (probeModel.KfMax != null)
                {

                    if (probeModel.KfMax.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.KfMax.ExecutionDate.Value);
                    }
                }

                if (probeModel.KfMin != null)
                {

                    if (probeModel.KfMin.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.KfMin.ExecutionDate.Value);
                    }
                }

                // Same pattern; Kfr is checked separately from Kf, KfMax and KfMin, so each can
                // add its own date.
                if (probeModel.Kfr != null)
                {

                    if (probeModel.Kfr.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.Kfr.ExecutionDate.Value);
                    }
                }

                if (probeModel.Kwr != null)
                {

                    if (probeModel.Kwr.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.Kwr.ExecutionDate.Value);
                    }
                }

                if (probeModel.Kwrt != null)
                {

                    if (probeModel.Kwrt.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.Kwrt.ExecutionDate.Value);
                    }
                }

                if (probeModel.Humus != null)
                {

                    if (probeModel.Humus.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.Humus.ExecutionDate.Value);
                    }
                }

                if (probeModel.LoadSwell != null)
                {

                    if (probeModel.LoadSwell.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.LoadSwell.ExecutionDate.Value);
                    }
                }

                if (probeModel.MaxDensityWet != null)
                {

                    if (probeModel.MaxDensityWet.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.MaxDensityWet.ExecutionDate.Value);
                    }
                }

                // Same pattern for PaFrozen. The frozen-state results are checked as separate
                // properties, each with its own date.
                if (probeModel.PaFrozen != null)
                {

                    if (probeModel.PaFrozen.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.PaFrozen.ExecutionDate.Value);
                    }
                }

                if (probeModel.Pmax != null)
                {

                    if (probeModel.Pmax.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.Pmax.ExecutionDate.Value);
                    }
                }

                if (probeModel.PmFrozen != null)
                {

                    if (probeModel.PmFrozen.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.PmFrozen.ExecutionDate.Value);
                    }
                }

                if (probeModel.Pmin != null)
                {

                    if (probeModel.Pmin.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.Pmin.ExecutionDate.Value);
                    }
                }

                if (probeModel.Pp != null)
                {

                    if (probeModel.Pp.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.Pp.ExecutionDate.Value);
                    }
                }

                if (probeModel.Pr != null)
                {

                    if (probeModel.Pr.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.Pr.ExecutionDate.Value);
                    }
                }


                if (probeModel.PrFrozen != null)
                {

                    if (probeModel.PrFrozen.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.PrFrozen.ExecutionDate.Value);
                    }
                }

                // Same pattern; an experiment result adds its execution date like any other test.
                if (probeModel.PsExperiment != null)
                {

                    if (probeModel.PsExperiment.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.PsExperiment.ExecutionDate.Value);
                    }
                }

                if (probeModel.Qsr != null)
                {

                    if (probeModel.Qsr.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.Qsr.ExecutionDate.Value);
                    }
                }

                if (probeModel.R != null)
                {

                    if (probeModel.R.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.R.ExecutionDate.Value);
                    }
                }


                if (probeModel.RcExperiment != null)
                {

                    if (probeModel.RcExperiment.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.RcExperiment.ExecutionDate.Value);
                    }
                }


                if (probeModel.RcWExperiment != null)
                {

                    if (probeModel.RcWExperiment.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.RcWExperiment.ExecutionDate.Value);
                    }
                }

                if (probeModel.Rw != null)
                {

                    if (probeModel.Rw.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.Rw.ExecutionDate.Value);
                    }
                }

                // The Shift… results each add their own date when present, so one probe can add
                // several dates from related tests.
                if (probeModel.ShiftKp != null)
                {

                    if (probeModel.ShiftKp.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.ShiftKp.ExecutionDate.Value);
                    }
                }


                if (probeModel.ShiftKv != null)
                {

                    if (probeModel.ShiftKv.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.ShiftKv.ExecutionDate.Value);
                    }
                }


                if (probeModel.ShiftKzv != null)
                {

                    if (probeModel.ShiftKzv.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.ShiftKzv.ExecutionDate.Value);
                    }
                }


                if (probeModel.ShiftNp != null)
                {

                    if (probeModel.ShiftNp.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.ShiftNp.ExecutionDate.Value);
                    }
                }

                if (probeModel.ShiftNv != null)
                {

                    if (probeModel.ShiftNv.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.ShiftNv.ExecutionDate.Value);
                    }
                }


                if (probeModel.ShiftNzv != null)
                {

                    if (probeModel.ShiftNzv.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.ShiftNzv.ExecutionDate.Value);
                    }
                }

                if (probeModel.Shrink != null)
                {

                    if (probeModel.Shrink.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.Shrink.ExecutionDate.Value);
                    }
                }

                // Same pattern for the TbExperiment result.
                if (probeModel.TbExperiment != null)
                {

                    if (probeModel.TbExperiment.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.TbExperiment.ExecutionDate.Value);
                    }
                }

                if (probeModel.Thaw != null)
                {

                    if (probeModel.Thaw.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.Thaw.ExecutionDate.Value);
                    }
                }

                if (probeModel.WExp != null)
                {

                    if (probeModel.WExp.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.WExp.ExecutionDate.Value);
                    }
                }

                // Same pattern for Wh; the W-family tests below are each checked on their own.
                if (probeModel.Wh != null)
                {

                    if (probeModel.Wh.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.Wh.ExecutionDate.Value);
                    }
                }

                if (probeModel.Wl != null)
                {

                    if (probeModel.Wl.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.Wl.ExecutionDate.Value);
                    }
                }

                if (probeModel.WmFrozen != null)
                {

                    if (probeModel.WmFrozen.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.WmFrozen.ExecutionDate.Value);
                    }
                }

                if (probeModel.Wp != null)
                {

                    if (probeModel.Wp.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.Wp.ExecutionDate.Value);
                    }
                }

                if (probeModel.WtotFrozen != null)
                {

                    if (probeModel.WtotFrozen.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.WtotFrozen.ExecutionDate.Value);
                    }
                }

                if (probeModel.WwExperiment != null)
                {

                    if (probeModel.WwExperiment.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.WwExperiment.ExecutionDate.Value);
                    }
                }

                if (probeModel.CaCo3 != null)
                {

                    if (probeModel.CaCo3.ExecutionDate.HasValue)
                    {
                        analisisDates.Add(probeModel.CaCo3.ExecutionDate.Value);
                    }
                }
                // The list may hold the same date several times. That does not matter, because it
                // is only reduced to a minimum and a maximum.
                return analisisDates;
            }

            return null;
        }

        /// <summary>
        /// Scans the list once for its earliest and latest date. For example, three dates on the
        /// 5th, 20th and 12th of one month give minDate on the 5th and maxDate on the 20th.
        /// </summary>
        private void GetMinMaxDate(List<DateTime> dateList, out DateTime minDate, out DateTime maxDate)
        {
            // Sentinels chosen so that the first real date replaces both. With an empty list they
            // come back unchanged: minDate is DateTime.MaxValue and maxDate is DateTime.MinValue.
            minDate = DateTime.MaxValue;
            maxDate = DateTime.MinValue;

            // Iterating a null list would throw, so callers must pass a list.
            foreach (var date in dateList)
            {
                // Both comparisons are checked on every item, not as else-if. A single date
                // therefore sets both the minimum and the maximum.
                if (date < minDate)
                    minDate = date;

                if (date > maxDate)
                    maxDate = date;
            }
        }
    }
}
