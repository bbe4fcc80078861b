/*
 * Collects one soil probe's laboratory data into named report parameters and row lists for
 * passport reports. The class derives from BaseProbeCollector and reads Probe, ProjectName and
 * ProjectDescription from it, plus a template kind and chart-range data that the constructor
 * stores in two fields. The InitParams override pushes scalar values through AddParam under string
 * keys. GenerateFileName builds the output name from the hole, the depth, the probe name and a
 * template suffix. The protected Create...List methods flatten the compression experiment and six
 * shift experiments into row lists tagged by TableDataId or GroupId, and give placeholder rows
 * when there is no usable experiment data.
 */
using Common.Data;
using Common.Utils;
using Sybedor.Iges;
using Sybedor.Models;
using Sybedor.Probes;
using System;
using System.Collections.Generic;
using System.Linq;
using Sybedor.Experiments.Mechanical.Compression;
using Sybedor.Experiments.Mechanical.Shift;
using CommonModel;
using Sybedor.Experiments.GranAnalysis.Ga;

namespace Reports.Models.ProbePassport
{
    /// <summary>
    /// Abstract, so only derived collectors are instantiated; they inherit the parameter set built
    /// in InitParams and can call the protected row builders below.
    /// </summary>
    public abstract class BaseProbePassportReportCollector : BaseProbeCollector
    {
        /// <summary>
        /// Axis-range data for the compression charts. It may be null, and then InitParams adds
        /// none of the Pmax or Sigma axis keys.
        /// </summary>
        private readonly CompressDataForChart _dataForChart;

        /// <summary>
        /// Template kind read only by GenerateFileName to pick the bracketed suffix. It is kept
        /// apart from the templateReports value that goes to the base constructor.
        /// </summary>
        private readonly TemplatesReports _template;

        /// <summary>
        /// Forwards the shared inputs to BaseProbeCollector and keeps chartData and template for
        /// this class. The two TemplatesReports arguments are independent, so the file-name suffix
        /// follows template, not templateReports.
        /// </summary>
        protected BaseProbePassportReportCollector(
            ProjectData projectData,
            TemplatesReports templateReports,
            string projectName, 
            string projectDescription, 
            SoilProbe probe,
            CompressDataForChart chartData, 
            TemplatesReports template,
            Func<SoilProbeParams, int> getSoilProbeParamPrecision)
            : base(projectData, templateReports, projectName, projectDescription, probe, getSoilProbeParamPrecision)
        {
            _dataForChart = chartData;
            _template = template;
        }

        public override string GenerateFileName()
        {
            // A probe without a hole gives an empty hole part, so the hole label is followed
            // directly by the semicolon.
            string hole = Probe.Hole != null ? Probe.Hole.Name : string.Empty;
            // Depth text stays empty when Probe.Depth is null. With a From value it is a range,
            // otherwise just To, both with two decimals in the current culture: From 1.5 and To 2
            // give 1.50-2.00, while a null From with To 3 gives 3.00.
            string depth = string.Empty;
            if (Probe.Depth != null)
            {
                depth = Probe.Depth.From != null
                    ? Probe.Depth.From.Value.ToString("0.00") + "-" + Probe.Depth.To.ToString("0.00")
                    : Probe.Depth.To.ToString("0.00");
            }
            // Parts are joined in the order hole, depth, probe name, suffix. Only the hole and
            // probe names go through the base CleanFileName; the depth text and the suffix are
            // inserted as built. With hole 12, depth 1.50-2.00 and probe 7, the three numbers
            // follow their labels and the template suffix comes after the final dash.
            return string.Format("Скв.{0};Глуб.{1};Номер{2}_Ведомость-{3}",
              CleanFileName(hole), depth,
              CleanFileName(Probe.Name), GetPassportName(_template));
        }

        /// <summary>
        /// Maps the template kind to the bracketed suffix. The one-curve and two-curve compression
        /// templates share one text, their reloading variants share another, and the subsidence
        /// template has its own. Any other value gives an empty string, so the file name ends with
        /// a bare dash.
        /// </summary>
        private static string GetPassportName(TemplatesReports temp)
        {
            switch (temp)
            {
                case TemplatesReports.LabPassportOneCurveCompres:
                case TemplatesReports.LabPassportTwoCurveCompres:
                    return "[Лабораторный паспорт]";
                case TemplatesReports.LabPassportOneCurveCompresReloading:
                case TemplatesReports.LabPassportTwoCurveCompresReloading:
                    return "[Повторное Нагружение]";
                case TemplatesReports.LabPassportTwoCurveSubsidence:
                    return "[Лабораторный паспорт просадочности]";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Fills the report parameters in this order: display formats, project and probe identity,
        /// physical properties, then optional blocks for compression, shrinkage, grain size and
        /// chart axes. Each optional block is added only when its source object is non-null, so a
        /// consumer must allow for absent keys.
        /// </summary>
        protected override void InitParams()
        {
            // Each Format key carries the display format that GetParamFormat returns for one
            // SoilProbeParams member. Most keys repeat the member name, but FormatEs reads Eswo,
            // FormatGa reads Gran and FormatShiftT reads ShiftTau.
            AddParam("FormatW", GetParamFormat(SoilProbeParams.W));
            AddParam("FormatPs", GetParamFormat(SoilProbeParams.Ps));
            AddParam("FormatP", GetParamFormat(SoilProbeParams.P));
            AddParam("FormatPd", GetParamFormat(SoilProbeParams.Pd));
            AddParam("FormatN", GetParamFormat(SoilProbeParams.N));
            AddParam("FormatE", GetParamFormat(SoilProbeParams.E));

            AddParam("FormatWl", GetParamFormat(SoilProbeParams.Wl));
            AddParam("FormatWp", GetParamFormat(SoilProbeParams.Wp));
            AddParam("FormatIp", GetParamFormat(SoilProbeParams.Ip));

            AddParam("FormatSr", GetParamFormat(SoilProbeParams.Sr));
            AddParam("FormatIl", GetParamFormat(SoilProbeParams.Il));
            AddParam("FormatIlLess2", GetParamFormat(SoilProbeParams.IlLess2));

            AddParam("FormatEs", GetParamFormat(SoilProbeParams.Eswo));
            AddParam("FormatPsl", GetParamFormat(SoilProbeParams.Psl));

            AddParam("FormatEk", GetParamFormat(SoilProbeParams.Ek));
            AddParam("FormatEkW", GetParamFormat(SoilProbeParams.EkW));
            AddParam("FormatEkpovt", GetParamFormat(SoilProbeParams.Ekpovt));
            AddParam("FormatEkWpovt", GetParamFormat(SoilProbeParams.EkWpovt));
            AddParam("FormatEupr", GetParamFormat(SoilProbeParams.Eupr));
            AddParam("FormatEuprW", GetParamFormat(SoilProbeParams.EuprW));

            AddParam("FormatEsw", GetParamFormat(SoilProbeParams.Esw));
            AddParam("FormatPsw", GetParamFormat(SoilProbeParams.Psw));
            AddParam("FormatWsw", GetParamFormat(SoilProbeParams.Wsw));
            AddParam("FormatShrinkDd", GetParamFormat(SoilProbeParams.ShrinkDd));
            AddParam("FormatShrinkDh", GetParamFormat(SoilProbeParams.ShrinkDh));
            AddParam("FormatShrinkDv", GetParamFormat(SoilProbeParams.ShrinkDv));
            AddParam("FormatIr", GetParamFormat(SoilProbeParams.Ir));

            AddParam("FormatGa", GetParamFormat(SoilProbeParams.Gran));

            AddParam("FormatShiftT", GetParamFormat(SoilProbeParams.ShiftTau));

            // Project strings come straight from the constructor arguments held by the base class.
            AddParam("ProjectName", ProjectName);
            AddParam("ProjectDescription", ProjectDescription);

            // A null classification string or a null probe name becomes an empty string, so both
            // keys are always present as text.
            AddParam("Classification", Probe.ClassificationHolder.ClassificationString ?? "");
            AddParam("LabNum", Probe.Name ?? "");

            // When Depth is null, HoleDepth, CanConvertDepth and HoleDate are all left out.
            if (Probe.Depth != null)
            {
                if (Probe.Depth.From != null)
                {
                    // A range depth is sent as ready-made text with a spaced dash, for example
                    // 1.50 - 2.00, and flagged as not convertible. Only this branch adds HoleDate,
                    // as dd-MM-yyyy with dashes, unlike the dotted dates used elsewhere; it is
                    // null when ExtractDate is missing.
                    AddParam("HoleDepth", Probe.Depth.From.Value.ToString("0.00") + " - " + Probe.Depth.To.ToString("0.00"));
                    AddParam("CanConvertDepth", false);
                    AddParam("HoleDate", Probe.ExtractDate != null ? Probe.ExtractDate.Value.ToString("dd-MM-yyyy") : null);
                }
                else
                {
                    // A single depth passes the raw To value, not text, and sets CanConvertDepth
                    // true, so a consumer can tell a number from the ready-made range string.
                    // HoleDate is not added on this path.
                    AddParam("HoleDepth", Probe.Depth.To);
                    AddParam("CanConvertDepth", true);
                }
            }

            var ige = Probe.Ige;
            if (ige != null)
            {
                // IgeName is added only when the probe has an Ige. HoleName always exists and
                // falls back to a dash, whereas the file name uses an empty hole part instead.
                AddParam("IgeName", ige.Name);
            }
            AddParam("HoleName", Probe.Hole != null ? Probe.Hole.Name : "-");

            // Percent keys scale the stored fraction by 100, so a W of 0.25 gives WPercent 25. The
            // same holds for WsatPercent.
            AddParam("W", Probe.W);
            AddParam("WPercent", Probe.W * 100);
            AddParam("Ps", Probe.Ps);
            AddParam("P", Probe.P);
            AddParam("Pd", Probe.Pd);
            AddParam("Wsat", Probe.Wsat);
            AddParam("WsatPercent", Probe.Wsat * 100);
            AddParam("Ilsat", Probe.Ilsat);
            AddParam("Psat", Probe.Psat);
            AddParam("N", Probe.N);
            AddParam("E", Probe.E);

            // Wl and Wp are holders. A null holder maps to null; otherwise its Result.Value is
            // used, and the percent keys scale that same value by 100.
            AddParam("Wl", Probe.Wl == null ? (double?)null : Probe.Wl.Result.Value);
            AddParam("Wp", Probe.Wp == null ? (double?)null : Probe.Wp.Result.Value);
            AddParam("Ip", Probe.Ip);
            AddParam("WlPercent", Probe.Wl == null ? (double?)null : Probe.Wl.Result.Value * 100);
            AddParam("WpPercent", Probe.Wp == null ? (double?)null : Probe.Wp.Result.Value * 100);
            AddParam("IpPercent", Probe.Ip * 100);

            AddParam("Sr", Probe.Sr);
            AddParam("Il", Probe.Il);
            AddParam("IlLess2", Probe.IlLess2);
            // Ir is scaled the other way: IrUnitFraction divides the result by 100, so an Ir of 15
            // gives 0.15.
            AddParam("Ir", Probe.Ir == null ? (double?)null : Probe.Ir.Result.Value);
            AddParam("IrUnitFraction", Probe.Ir == null ? (double?)null : Probe.Ir.Result.Value / 100);

            // comp is reused by the after-test block further down, so both blocks depend on this
            // same Compression reference.
            var comp = Probe.Compression;
            if (comp != null)
            {
                // Date in dd.MM.yyyy form, or null when the compression has no execution date.
                AddParam("CompressExecutionDate", comp.ExecutionDate != null ? comp.ExecutionDate.Value.ToString("dd.MM.yyyy") : null);
                // Moduli pass the Value of each holder. Ekpovt and EkWpovt read Epovt and EpovtW,
                // so the key names differ from the source members.
                AddParam("SigPr", comp.SigPr.Value);
                AddParam("Ek", comp.Ek.Value);
                AddParam("EkW", comp.EkW.Value);
                AddParam("EkMk", comp.EkMk.Value);
                AddParam("EkMkW", comp.EkMkW.Value);
                AddParam("Ekpovt", comp.Epovt.Value);
                AddParam("EkWpovt", comp.EpovtW.Value);
                AddParam("Eupr", comp.Eupr.Value);
                AddParam("EuprW", comp.EuprW.Value);

                // Coefficients are passed as the properties themselves, without unwrapping a
                // holder.
                AddParam("KoefBeta", comp.KoefBeta);
                AddParam("KoefMk", comp.Mk);
                AddParam("KoefMkW", comp.MkW);
                AddParam("KoefPuasson", comp.KoefPuasson);

                // Psl reads StartingPSigPr and pairs with the FormatPsl key added above.
                AddParam("Psl", comp.StartingPSigPr);

                // The device name becomes an empty string when either the device or its name is
                // null.
                AddParam("CompressionDeviceName",
                    comp.CompressDevice != null
                    && comp.CompressDevice.Name != null
                        ? comp.CompressDevice.Name : "");
                // Each ring height is null when that ring is missing. Ring 1 and ring 2 are
                // checked independently.
                AddParam("CompressionRing1",
                    comp.RingTare1 != null ? comp.RingTare1.Height : null);
                AddParam("CompressionRing2",
                    comp.RingTare2 != null ? comp.RingTare2.Height : null);
                // CompressionExist tells a consumer whether any compression keys were added, since
                // the else branch adds none of them. CompressionIsSecondCurve is sent as the
                // ToString text of the flag, not as the flag value.
                AddParam("CompressionExist", true);
                AddParam("CompressionIsSecondCurve", comp.IsSecondCurveExist.ToString());
            }
            else
            {
                AddParam("CompressionExist", false);
            }

            // These three keys are added whether or not compression exists and are read directly
            // from the probe; the Esw key reads Eswo.
            AddParam("Esw", Probe.Eswo);
            AddParam("Wsw", Probe.Wsw);
            AddParam("Psw", Probe.Psw);

            // Shrinkage keys are added only when Shrink exists. No flag key marks their absence,
            // so it shows only as missing keys.
            var shrink = Probe.Shrink;
            if (shrink != null)
            {
                AddParam("ShrinkDd", shrink.Dd.Value);
                AddParam("ShrinkDh", shrink.Dh.Value);
                AddParam("ShrinkDv", shrink.Dv.Value);
            }

            if (comp != null)
            {
                // After-test values for the first and second curves. Only W1 has a percent
                // variant. Il1After and Il2After come from the probe, not from comp, yet they are
                // still added only when compression exists.
                AddParam("W1After", comp.W1);
                AddParam("W1AfterPercent", comp.W1*100);
                AddParam("W2After", comp.W2);
                AddParam("P1After", comp.P1);
                AddParam("P2After", comp.P2);
                AddParam("Pd1After", comp.Pd1);
                AddParam("Pd2After", comp.Pd2);
                AddParam("N1After", comp.N1);
                AddParam("N2After", comp.N2);
                AddParam("E1After", comp.E1);
                AddParam("E2After", comp.E2);
                AddParam("Sr1After", comp.Sr1);
                AddParam("Sr2After", comp.Sr2);
                AddParam("Il1After", Probe.Il1);
                AddParam("Il2After", Probe.Il2);
            }

            var gran = Probe.Gran;
            if (gran != null)
            {
                // Each size fraction passes its holder's Value, which may be null. The keys mirror
                // the diameter bounds in the property names.
                AddParam("GaMore200", gran.DiameterMore200.Value);
                AddParam("Ga100To200", gran.DiameterFrom100To200.Value);
                AddParam("Ga60To100", gran.DiameterFrom60To100.Value);
                AddParam("Ga40To60", gran.DiameterFrom40To60.Value);
                AddParam("Ga20To40", gran.DiameterFrom20To40.Value);
                AddParam("Ga10To20", gran.DiameterFrom10To20.Value);
                AddParam("Ga5To10", gran.DiameterFrom5To10.Value);
                AddParam("Ga2To5", gran.DiameterFrom2To5.Value);
                AddParam("Ga1To2", gran.DiameterFrom1To2.Value);
                AddParam("Ga05To1", gran.DiameterFrom05To1.Value);
                AddParam("Ga025To05", gran.DiameterFrom025To05.Value);
                AddParam("Ga01To025", gran.DiameterFrom01To025.Value);
                AddParam("Ga005To01", gran.DiameterFrom005To01.Value);
                AddParam("Ga001To005", gran.DiameterFrom001To005.Value);
                AddParam("Ga0005To001", gran.DiameterFrom0005To001.Value);
                AddParam("Ga0001To0002", gran.DiameterFrom0001To0002.Value);
                AddParam("Ga0002To0005", gran.DiameterFrom0002To0005.Value);

                // The two finest fractions are also summed into Ga0001To0005, with a null side
                // counted as zero: 1.2 and null give 1.2. When both are null the key is not added
                // at all.
                if (gran.DiameterFrom0001To0002.Value != null || gran.DiameterFrom0002To0005.Value != null)
                {
                    double ga0001To0005 = 0;
                    if (gran.DiameterFrom0001To0002.Value != null)
                        ga0001To0005 += gran.DiameterFrom0001To0002.Value.Value;
                    if (gran.DiameterFrom0002To0005.Value != null)
                        ga0001To0005 += gran.DiameterFrom0002To0005.Value.Value;
                    AddParam("Ga0001To0005", ga0001To0005);
                }

                // The finest fraction is passed as its holder's Value, like the bands above.
                AddParam("GaLess0001", gran.DiameterLess0001.Value);

                // GaMore5 combines DiameterMore10 with the 5 to 10 band, with a null side counted
                // as zero. For example, 3.0 and 2.0 give 5.0. The key is added only if
                // MathUtils.IsNotZero with tolerance 0.0000001 accepts the sum, so two zero parts
                // add nothing.
                if (gran.DiameterMore10 != null || gran.DiameterFrom5To10.Value != null)
                {
                    double res = 0;

                    if (gran.DiameterMore10 != null)
                        res += gran.DiameterMore10.Value;
                    if (gran.DiameterFrom5To10.Value != null)
                        res += gran.DiameterFrom5To10.Value.Value;
                    if (MathUtils.IsNotZero(res, 0.0000001))
                        AddParam("GaMore5", res);
                }

                // These cumulative values are passed directly, not unwrapped through Value.
                AddParam("GaLess005", gran.DiameterLess005);
                AddParam("GaLess001", gran.DiameterLess001);
                AddParam("GaLess0002", gran.DiameterLess0002);
                AddParam("GaLess0005", gran.DiameterLess0005);

                // d10 and d60 start as null and are filled by reference through Cu_Diameters.
                // Whatever the call leaves in them, null included, becomes GaD10 and GaD60.
                AddParam("GaCu", gran.Cu);
                double? d10 = null;
                double? d60 = null;
                gran.Cu_Diameters(ref d10, ref d60);
                AddParam("GaD10", d10);
                AddParam("GaD60", d60);
            }

            // Without chart data no axis keys are added. With chart data each axis gets either
            // computed values or fixed defaults.
            if(_dataForChart != null)
            {
                // Above 0.3, the label step is Pmax divided by 5, passed to ToUpperMultiple with
                // step 0.05. For example, a Pmax of 0.6 passes 0.12. At 0.3 or below the step is
                // 0.05.
                if (_dataForChart.Pmax != null)
                {
                    AddParam("Pmax", _dataForChart.Pmax);
                    AddParam("PLabelInterval", _dataForChart.Pmax > 0.3 ? (_dataForChart.Pmax.Value / 5).ToUpperMultiple(0.05) : 0.05);
                }
                else
                {
                    // The fallbacks are strings, while the computed path passes numbers, so a
                    // consumer of Pmax and PLabelInterval gets either type.
                    AddParam("Pmax", "0.3");
                    AddParam("PLabelInterval", "0.05");
                }
                // Both bounds must be present; if either is missing, all three sigma keys take
                // string defaults.
                if (_dataForChart.SigmaMax != null && _dataForChart.SigmaMin != null)
                {
                    AddParam("SigmaMax", _dataForChart.SigmaMax);
                    AddParam("SigmaMin", _dataForChart.SigmaMin);
                    // The span drives the step. A max of 0.10 and a min of 0.02 give 0.08, which
                    // is above 0.06, so 0.016 goes to ToUpperMultiple with step 0.01. A span of
                    // 0.05 uses a step of 0.01 directly.
                    var sigmaDef = _dataForChart.SigmaMax.Value - _dataForChart.SigmaMin.Value;
                    AddParam("SigmaLabelInterval", sigmaDef > 0.06 ? (sigmaDef / 5).ToUpperMultiple(0.01) : 0.01);
                }
                else
                {
                    // String defaults, matching the Pmax fallback style.
                    AddParam("SigmaMax", "0.06");
                    AddParam("SigmaMin", "0.0");
                    AddParam("SigmaLabelInterval", "0.01");
                }
            }
        }

        /// <summary>
        /// Builds the compression rows in two sets. TableDataId 1 rows carry full table values, one
        /// per non-null item. TableDataId 2 rows each carry a single chart series point with its
        /// load.
        /// </summary>
        protected IReadOnlyList<CompressionInfo> CreateCompressInfoList()
        {
            var retComprInfo = new List<CompressionInfo>();

            var experiment = Probe.Compression;
            // Rows come from the table only for an experiment that is not manual input and has a
            // table with at least one item. A manual-input experiment falls back to empty rows
            // even when its table has items.
            if (experiment != null && !experiment.ManualInput && experiment.CompressionExperimentTable != null &&
                experiment.CompressionExperimentTable.CompressionExperimentTableItems.Any())
            {
                // Rows keep the table's item order. A null item is skipped, so if all items are
                // null no TableDataId 1 row appears.
                foreach (var item in experiment.CompressionExperimentTable.CompressionExperimentTableItems)
                {
                    var result = new CompressionInfo();
                    var tableItem = item;
                    if (tableItem != null)
                    {
                        // Each row repeats the experiment date as dd.MM.yyyy, or null. EkMk and
                        // EkMkW are experiment-wide values copied into every row, while the other
                        // fields come from the item.
                        result.ExecutionDate = experiment.ExecutionDate?.ToString("dd.MM.yyyy");
                        result.P = tableItem.Load;
                        result.NAverage = tableItem.NAverageProp;
                        result.NAverageW = tableItem.NAverageWProp;
                        result.ShrinkageKoef = tableItem.M0;
                        result.ShrinkageKoefW = tableItem.M0W;
                        result.Sigma = tableItem.ShrinkageProp;
                        result.SigmaW = tableItem.ShrinkageWProp;
                        result.E = tableItem.E;
                        result.Ew = tableItem.EW;
                        result.EkMk = experiment.EkMkModule;
                        result.EkMkW = experiment.EkMkWModule;
                        result.Edef = tableItem.Ek;
                        result.EdefW = tableItem.EkW;
                        result.Delta = tableItem.RelativeSigPr;
                        result.TableDataId = 1;
                        retComprInfo.Add(result);
                    }
                }

                // Three passes append the chart points, one series per pass: ChartSigma for items
                // with ShrinkageProp, then ChartSigmaW, then ChartDelta. Three items with all
                // values set give 3 table rows plus 9 chart rows.
                retComprInfo.AddRange(experiment
                    .CompressionExperimentTable.CompressionExperimentTableItems.
                    Where(item => item != null && item.ShrinkageProp != null)
                    .Select(item => new CompressionInfo { TableDataId = 2, ChartSigma = item.ShrinkageProp, P = item.Load, }));

                retComprInfo.AddRange(experiment
                    .CompressionExperimentTable.CompressionExperimentTableItems.
                    Where(item => item != null && item.ShrinkageWProp != null)
                    .Select(item => new CompressionInfo { TableDataId = 2, ChartSigmaW = item.ShrinkageWProp, P = item.Load, }));

                retComprInfo.AddRange(experiment
                    .CompressionExperimentTable.CompressionExperimentTableItems.
                    Where(item => item != null && item.RelativeSigPr != null)
                    .Select(item => new CompressionInfo { TableDataId = 2, ChartDelta = item.RelativeSigPr, P = item.Load, }));
            }
            else
            {
                // The fallback gives one empty row for each TableDataId.
                retComprInfo.Add(new CompressionInfo { TableDataId = 1, });
                retComprInfo.Add(new CompressionInfo { TableDataId = 2, });
            }
            return retComprInfo;
        }

        /// <summary>
        /// Builds shift rows from ShiftKp in four parts. First comes a row at P = 0 with the trend
        /// values at zero and the date. Next come rows per measure with fitted or raw values,
        /// which, like the first row, leave GroupId unset. Then come groups 1, 2 and 3, holding the
        /// raw T1, T2 and T3 points with W. A group with no points gets one empty placeholder row.
        /// </summary>
        protected List<ShiftInfo> CreateShiftKpInfoList()
        {
            var result = new List<ShiftInfo>();
            var experiment = Probe.ShiftKp;
            // Measures must be non-null here because Any is called on it. Manual input or an empty
            // list takes the fallback branch.
            if (experiment != null && !experiment.ManualInput && experiment.Measures.Any())
            {
                // Each trend is evaluated at a load of zero only if it exists; otherwise that Y
                // stays unset on this leading row.
                var model = new ShiftInfo { P = 0 };
                var tc1 = experiment.NormalLine.Trend;
                if (tc1 != null)
                    model.Y1 = tc1.Predict(0);
                var tc2 = experiment.PreparedSurfaceLine.Trend;
                if (tc2 != null)
                    model.Y2 = tc2.Predict(0);
                var tc3 = experiment.PreparedWettedSurfaceLine.Trend;
                if (tc3 != null)
                    model.Y3 = tc3.Predict(0);
                model.ExecutionDate = experiment.ExecutionDate?.ToString("dd.MM.yyyy");
                result.Add(model);

                // A Y is the trend prediction only when the trend, the measure's P and that T are
                // all present; otherwise it is the raw T, which may be null. For example, with a
                // T1 trend and a measure with P 0.1, T1 0.05 and T2 null, Y1 is the prediction at
                // 0.1 and Y2 is null.
                foreach (var measure in experiment.Measures)
                {
                    model = new ShiftInfo();
                    if (measure != null)
                    {
                        model.P = measure.P;
                        model.Y1 = tc1 != null && measure.P != null && measure.T1 != null ? tc1.Predict(measure.P.Value) : measure.T1;
                        model.Y2 = tc2 != null && measure.P != null && measure.T2 != null ? tc2.Predict(measure.P.Value) : measure.T2;
                        model.Y3 = tc3 != null && measure.P != null && measure.T3 != null ? tc3.Predict(measure.P.Value) : measure.T3;
                        result.Add(model);
                    }
                }

                // Group 1 lists only the measures whose T1 is set, with their P and W. Two such
                // measures add two rows.
                var values = experiment.Measures.Select(item => item.T1);
                if (values != null && values.Any(i => i != null))
                {
                    foreach (var measure in experiment.Measures)
                    {
                        model = new ShiftInfo();
                        if (measure != null)
                        {
                            if (measure.T1 != null)
                            {
                                model.P = measure.P;
                                model.T1 = measure.T1;
                                model.W = measure.W;
                                model.GroupId = 1;
                                result.Add(model);
                            }
                        }
                    }
                }
                else
                {
                    // The placeholder keeps group 1 present in the list when no measure has T1.
                    result.Add(new ShiftInfo { GroupId = 1 });
                }

                values = experiment.Measures.Select(item => item.T2);
                if (values != null && values.Any(i => i != null))
                {
                    foreach (var measure in experiment.Measures)
                    {
                        model = new ShiftInfo();
                        if (measure != null)
                        {
                            if (measure.T2 != null)
                            {
                                model.P = measure.P;
                                model.T2 = measure.T2;
                                model.W = measure.W;
                                model.GroupId = 2;
                                result.Add(model);
                            }
                        }
                    }
                }
                else
                {
                    // Same placeholder rule for group 2 when every T2 is null.
                    result.Add(new ShiftInfo { GroupId = 2 });
                }

                values = experiment.Measures.Select(item => item.T3);
                if (values != null && values.Any(i => i != null))
                {
                    foreach (var measure in experiment.Measures)
                    {
                        model = new ShiftInfo();
                        if (measure != null)
                        {
                            if (measure.T3 != null)
                            {
                                model.P = measure.P;
                                model.T3 = measure.T3;
                                model.W = measure.W;
                                model.GroupId = 3;
                                result.Add(model);
                            }
                        }
                    }
                }
                else
                {
                    // Same placeholder rule for group 3 when every T3 is null.
                    result.Add(new ShiftInfo { GroupId = 3 });
                }
            }
            else
            {
                // The fallback gives the leading row and one empty row per group, four rows in
                // all.
                result.Add(new ShiftInfo());
                result.Add(new ShiftInfo { GroupId = 1 });
                result.Add(new ShiftInfo { GroupId = 2 });
                result.Add(new ShiftInfo { GroupId = 3 });
            }
            return result;
        }

        /// <summary>
        /// Same row layout and rules as the Kp builder, read from ShiftKv.
        /// </summary>
        protected List<ShiftInfo> CreateShiftKvInfoList()
        {
            var result = new List<ShiftInfo>();
            var experiment = Probe.ShiftKv;
            // Same gate: not manual input and at least one measure.
            if (experiment != null && !experiment.ManualInput && experiment.Measures.Any())
            {
                var model = new ShiftInfo { P = 0 };
                var tc1 = experiment.NormalLine.Trend;
                if (tc1 != null)
                    model.Y1 = tc1.Predict(0);
                var tc2 = experiment.PreparedSurfaceLine.Trend;
                if (tc2 != null)
                    model.Y2 = tc2.Predict(0);
                var tc3 = experiment.PreparedWettedSurfaceLine.Trend;
                if (tc3 != null)
                    model.Y3 = tc3.Predict(0);
                model.ExecutionDate = experiment.ExecutionDate?.ToString("dd.MM.yyyy");
                result.Add(model);

                // Fitted-or-raw rule per measure, unchanged from the Kp builder.
                foreach (var measure in experiment.Measures)
                {
                    model = new ShiftInfo();
                    if (measure != null)
                    {
                        model.P = measure.P;
                        model.Y1 = tc1 != null && measure.P != null && measure.T1 != null ? tc1.Predict(measure.P.Value) : measure.T1;
                        model.Y2 = tc2 != null && measure.P != null && measure.T2 != null ? tc2.Predict(measure.P.Value) : measure.T2;
                        model.Y3 = tc3 != null && measure.P != null && measure.T3 != null ? tc3.Predict(measure.P.Value) : measure.T3;
                        result.Add(model);
                    }
                }

                var values = experiment.Measures.Select(item => item.T1);
                if (values != null && values.Any(i => i != null))
                {
                    foreach (var measure in experiment.Measures)
                    {
                        model = new ShiftInfo();
                        if (measure != null)
                        {
                            if (measure.T1 != null)
                            {
                                model.P = measure.P;
                                model.T1 = measure.T1;
                                model.W = measure.W;
                                model.GroupId = 1;
                                result.Add(model);
                            }
                        }
                    }
                }
                else
                {
                    // Placeholder for group 1 when no ShiftKv measure has T1.
                    result.Add(new ShiftInfo { GroupId = 1 });
                }

                values = experiment.Measures.Select(item => item.T2);
                if (values != null && values.Any(i => i != null))
                {
                    foreach (var measure in experiment.Measures)
                    {
                        model = new ShiftInfo();
                        if (measure != null)
                        {
                            if (measure.T2 != null)
                            {
                                model.P = measure.P;
                                model.T2 = measure.T2;
                                model.W = measure.W;
                                model.GroupId = 2;
                                result.Add(model);
                            }
                        }
                    }
                }
                else
                {
                    result.Add(new ShiftInfo { GroupId = 2 });
                }

                values = experiment.Measures.Select(item => item.T3);
                if (values != null && values.Any(i => i != null))
                {
                    foreach (var measure in experiment.Measures)
                    {
                        model = new ShiftInfo();
                        if (measure != null)
                        {
                            if (measure.T3 != null)
                            {
                                model.P = measure.P;
                                model.T3 = measure.T3;
                                model.W = measure.W;
                                model.GroupId = 3;
                                result.Add(model);
                            }
                        }
                    }
                }
                else
                {
                    result.Add(new ShiftInfo { GroupId = 3 });
                }
            }
            else
            {
                // Four fallback rows, as in the Kp builder.
                result.Add(new ShiftInfo());
                result.Add(new ShiftInfo { GroupId = 1 });
                result.Add(new ShiftInfo { GroupId = 2 });
                result.Add(new ShiftInfo { GroupId = 3 });
            }
            return result;
        }

        /// <summary>
        /// Same row layout and rules as the Kp builder, read from ShiftKzv.
        /// </summary>
        protected List<ShiftInfo> CreateShiftKzvInfoList()
        {
            var result = new List<ShiftInfo>();
            var experiment = Probe.ShiftKzv;
            // Same gate: not manual input and at least one measure.
            if (experiment != null && !experiment.ManualInput && experiment.Measures.Any())
            {
                var model = new ShiftInfo { P = 0 };
                var tc1 = experiment.NormalLine.Trend;
                if (tc1 != null)
                    model.Y1 = tc1.Predict(0);
                var tc2 = experiment.PreparedSurfaceLine.Trend;
                if (tc2 != null)
                    model.Y2 = tc2.Predict(0);
                var tc3 = experiment.PreparedWettedSurfaceLine.Trend;
                if (tc3 != null)
                    model.Y3 = tc3.Predict(0);
                model.ExecutionDate = experiment.ExecutionDate?.ToString("dd.MM.yyyy");
                result.Add(model);

                // Fitted-or-raw rule per measure, unchanged from the Kp builder.
                foreach (var measure in experiment.Measures)
                {
                    model = new ShiftInfo();
                    if (measure != null)
                    {
                        model.P = measure.P;
                        model.Y1 = tc1 != null && measure.P != null && measure.T1 != null ? tc1.Predict(measure.P.Value) : measure.T1;
                        model.Y2 = tc2 != null && measure.P != null && measure.T2 != null ? tc2.Predict(measure.P.Value) : measure.T2;
                        model.Y3 = tc3 != null && measure.P != null && measure.T3 != null ? tc3.Predict(measure.P.Value) : measure.T3;
                        result.Add(model);
                    }
                }

                var values = experiment.Measures.Select(item => item.T1);
                if (values != null && values.Any(i => i != null))
                {
                    foreach (var measure in experiment.Measures)
                    {
                        model = new ShiftInfo();
                        if (measure != null)
                        {
                            if (measure.T1 != null)
                            {
                                model.P = measure.P;
                                model.T1 = measure.T1;
                                model.W = measure.W;
                                model.GroupId = 1;
                                result.Add(model);
                            }
                        }
                    }
                }
                else
                {
                    result.Add(new ShiftInfo { GroupId = 1 });
                }

                values = experiment.Measures.Select(item => item.T2);
                if (values != null && values.Any(i => i != null))
                {
                    foreach (var measure in experiment.Measures)
                    {
                        model = new ShiftInfo();
                        if (measure != null)
                        {
                            if (measure.T2 != null)
                            {
                                model.P = measure.P;
                                model.T2 = measure.T2;
                                model.W = measure.W;
                                model.GroupId = 2;
                                result.Add(model);
                            }
                        }
                    }
                }
                else
                {
                    result.Add(new ShiftInfo { GroupId = 2 });
                }

                // Group 3 collects the measures whose T3 is set, or else gets a placeholder row.
                values = experiment.Measures.Select(item => item.T3);
                if (values != null && values.Any(i => i != null))
                {
                    foreach (var measure in experiment.Measures)
                    {
                        model = new ShiftInfo();
                        if (measure != null)
                        {
                            if (measure.T3 != null)
                            {
                                model.P = measure.P;
                                model.T3 = measure.T3;
                                model.W = measure.W;
                                model.GroupId = 3;
                                result.Add(model);
                            }
                        }
                    }
                }
                else
                {
                    result.Add(new ShiftInfo { GroupId = 3 });
                }
            }
            else
            {
                // Four fallback rows, as in the Kp builder.
                result.Add(new ShiftInfo());
                result.Add(new ShiftInfo { GroupId = 1 });
                result.Add(new ShiftInfo { GroupId = 2 });
                result.Add(new ShiftInfo { GroupId = 3 });
            }
            return result;
        }

        /// <summary>
        /// Same row layout and rules as the Kp builder, read from ShiftNp.
        /// </summary>
        protected List<ShiftInfo> CreateShiftNpInfoList()
        {
            var result = new List<ShiftInfo>();
            var experiment = Probe.ShiftNp;
            if (experiment != null && !experiment.ManualInput && experiment.Measures.Any())
            {
                var model = new ShiftInfo { P = 0 };
                var tc1 = experiment.NormalLine.Trend;
                if (tc1 != null)
                    model.Y1 = tc1.Predict(0);
                var tc2 = experiment.PreparedSurfaceLine.Trend;
                if (tc2 != null)
                    model.Y2 = tc2.Predict(0);
                var tc3 = experiment.PreparedWettedSurfaceLine.Trend;
                if (tc3 != null)
                    model.Y3 = tc3.Predict(0);
                model.ExecutionDate = experiment.ExecutionDate?.ToString("dd.MM.yyyy");
                result.Add(model);

                // Fitted-or-raw rule per measure, unchanged from the Kp builder.
                foreach (var measure in experiment.Measures)
                {
                    model = new ShiftInfo();
                    if (measure != null)
                    {
                        model.P = measure.P;
                        model.Y1 = tc1 != null && measure.P != null && measure.T1 != null ? tc1.Predict(measure.P.Value) : measure.T1;
                        model.Y2 = tc2 != null && measure.P != null && measure.T2 != null ? tc2.Predict(measure.P.Value) : measure.T2;
                        model.Y3 = tc3 != null && measure.P != null && measure.T3 != null ? tc3.Predict(measure.P.Value) : measure.T3;
                        result.Add(model);
                    }
                }

                var values = experiment.Measures.Select(item => item.T1);
                if (values != null && values.Any(i => i != null))
                {
                    foreach (var measure in experiment.Measures)
                    {
                        model = new ShiftInfo();
                        if (measure != null)
                        {
                            if (measure.T1 != null)
                            {
                                model.P = measure.P;
                                model.T1 = measure.T1;
                                model.W = measure.W;
                                model.GroupId = 1;
                                result.Add(model);
                            }
                        }
                    }
                }
                else
                {
                    result.Add(new ShiftInfo { GroupId = 1 });
                }

                // Group 2 collects the measures whose T2 is set, or else gets a placeholder row.
                values = experiment.Measures.Select(item => item.T2);
                if (values != null && values.Any(i => i != null))
                {
                    foreach (var measure in experiment.Measures)
                    {
                        model = new ShiftInfo();
                        if (measure != null)
                        {
                            if (measure.T2 != null)
                            {
                                model.P = measure.P;
                                model.T2 = measure.T2;
                                model.W = measure.W;
                                model.GroupId = 2;
                                result.Add(model);
                            }
                        }
                    }
                }
                else
                {
                    result.Add(new ShiftInfo { GroupId = 2 });
                }

                values = experiment.Measures.Select(item => item.T3);
                if (values != null && values.Any(i => i != null))
                {
                    foreach (var measure in experiment.Measures)
                    {
                        model = new ShiftInfo();
                        if (measure != null)
                        {
                            if (measure.T3 != null)
                            {
                                model.P = measure.P;
                                model.T3 = measure.T3;
                                model.W = measure.W;
                                model.GroupId = 3;
                                result.Add(model);
                            }
                        }
                    }
                }
                else
                {
                    result.Add(new ShiftInfo { GroupId = 3 });
                }
            }
            else
            {
                // Four fallback rows, as in the Kp builder.
                result.Add(new ShiftInfo());
                result.Add(new ShiftInfo { GroupId = 1 });
                result.Add(new ShiftInfo { GroupId = 2 });
                result.Add(new ShiftInfo { GroupId = 3 });
            }
            return result;
        }

        /// <summary>
        /// Same row layout and rules as the Kp builder, read from ShiftNv.
        /// </summary>
        protected List<ShiftInfo> CreateShiftNvInfoList()
        {
            var result = new List<ShiftInfo>();
            var experiment = Probe.ShiftNv;
            if (experiment != null && !experiment.ManualInput && experiment.Measures.Any())
            {
                var model = new ShiftInfo { P = 0 };
                var tc1 = experiment.NormalLine.Trend;
                if (tc1 != null)
                    model.Y1 = tc1.Predict(0);
                var tc2 = experiment.PreparedSurfaceLine.Trend;
                if (tc2 != null)
                    model.Y2 = tc2.Predict(0);
                var tc3 = experiment.PreparedWettedSurfaceLine.Trend;
                if (tc3 != null)
                    model.Y3 = tc3.Predict(0);
                model.ExecutionDate = experiment.ExecutionDate?.ToString("dd.MM.yyyy");
                result.Add(model);

                // Fitted-or-raw rule per measure, unchanged from the Kp builder.
                foreach (var measure in experiment.Measures)
                {
                    model = new ShiftInfo();
                    if (measure != null)
                    {
                        model.P = measure.P;
                        model.Y1 = tc1 != null && measure.P != null && measure.T1 != null ? tc1.Predict(measure.P.Value) : measure.T1;
                        model.Y2 = tc2 != null && measure.P != null && measure.T2 != null ? tc2.Predict(measure.P.Value) : measure.T2;
                        model.Y3 = tc3 != null && measure.P != null && measure.T3 != null ? tc3.Predict(measure.P.Value) : measure.T3;
                        result.Add(model);
                    }
                }

                var values = experiment.Measures.Select(item => item.T1);
                if (values != null && values.Any(i => i != null))
                {
                    foreach (var measure in experiment.Measures)
                    {
                        model = new ShiftInfo();
                        if (measure != null)
                        {
                            if (measure.T1 != null)
                            {
                                model.P = measure.P;
                                model.T1 = measure.T1;
                                model.W = measure.W;
                                model.GroupId = 1;
                                result.Add(model);
                            }
                        }
                    }
                }
                else
                {
                    result.Add(new ShiftInfo { GroupId = 1 });
                }

                values = experiment.Measures.Select(item => item.T2);
                if (values != null && values.Any(i => i != null))
                {
                    foreach (var measure in experiment.Measures)
                    {
                        model = new ShiftInfo();
                        if (measure != null)
                        {
                            if (measure.T2 != null)
                            {
                                model.P = measure.P;
                                model.T2 = measure.T2;
                                model.W = measure.W;
                                model.GroupId = 2;
                                result.Add(model);
                            }
                        }
                    }
                }
                else
                {
                    result.Add(new ShiftInfo { GroupId = 2 });
                }

                values = experiment.Measures.Select(item => item.T3);
                if (values != null && values.Any(i => i != null))
                {
                    foreach (var measure in experiment.Measures)
                    {
                        model = new ShiftInfo();
                        if (measure != null)
                        {
                            if (measure.T3 != null)
                            {
                                model.P = measure.P;
                                model.T3 = measure.T3;
                                model.W = measure.W;
                                model.GroupId = 3;
                                result.Add(model);
                            }
                        }
                    }
                }
                else
                {
                    result.Add(new ShiftInfo { GroupId = 3 });
                }
            }
            else
            {
                // Four fallback rows, as in the Kp builder.
                result.Add(new ShiftInfo());
                result.Add(new ShiftInfo { GroupId = 1 });
                result.Add(new ShiftInfo { GroupId = 2 });
                result.Add(new ShiftInfo { GroupId = 3 });
            }
            return result;
        }

        /// <summary>
        /// Same row layout and rules as the Kp builder, read from ShiftNzv.
        /// </summary>
        protected List<ShiftInfo> CreateShiftNzvInfoList()
        {
            var result = new List<ShiftInfo>();
            var experiment = Probe.ShiftNzv;
            if (experiment != null && !experiment.ManualInput && experiment.Measures.Any())
            {
                var model = new ShiftInfo { P = 0 };
                var tc1 = experiment.NormalLine.Trend;
                if (tc1 != null)
                    model.Y1 = tc1.Predict(0);
                var tc2 = experiment.PreparedSurfaceLine.Trend;
                if (tc2 != null)
                    model.Y2 = tc2.Predict(0);
                var tc3 = experiment.PreparedWettedSurfaceLine.Trend;
                if (tc3 != null)
                    model.Y3 = tc3.Predict(0);
                model.ExecutionDate = experiment.ExecutionDate?.ToString("dd.MM.yyyy");
                result.Add(model);

                // Fitted-or-raw rule per measure, unchanged from the Kp builder.
                foreach (var measure in experiment.Measures)
                {
                    model = new ShiftInfo();
                    if (measure != null)
                    {
                        model.P = measure.P;
                        model.Y1 = tc1 != null && measure.P != null && measure.T1 != null ? tc1.Predict(measure.P.Value) : measure.T1;
                        model.Y2 = tc2 != null && measure.P != null && measure.T2 != null ? tc2.Predict(measure.P.Value) : measure.T2;
                        model.Y3 = tc3 != null && measure.P != null && measure.T3 != null ? tc3.Predict(measure.P.Value) : measure.T3;
                        result.Add(model);
                    }
                }

                var values = experiment.Measures.Select(item => item.T1);
                if (values != null && values.Any(i => i != null))
                {
                    foreach (var measure in experiment.Measures)
                    {
                        model = new ShiftInfo();
                        if (measure != null)
                        {
                            if (measure.T1 != null)
                            {
                                model.P = measure.P;
                                model.T1 = measure.T1;
                                model.W = measure.W;
                                model.GroupId = 1;
                                result.Add(model);
                            }
                        }
                    }
                }
                else
                {
                    result.Add(new ShiftInfo { GroupId = 1 });
                }

                values = experiment.Measures.Select(item => item.T2);
                if (values != null && values.Any(i => i != null))
                {
                    foreach (var measure in experiment.Measures)
                    {
                        model = new ShiftInfo();
                        if (measure != null)
                        {
                            if (measure.T2 != null)
                            {
                                model.P = measure.P;
                                model.T2 = measure.T2;
                                model.W = measure.W;
                                model.GroupId = 2;
                                result.Add(model);
                            }
                        }
                    }
                }
                else
                {
                    result.Add(new ShiftInfo { GroupId = 2 });
                }

                // Group 3 collects the measures whose T3 is set, or else gets a placeholder row.
                values = experiment.Measures.Select(item => item.T3);
                if (values != null && values.Any(i => i != null))
                {
                    foreach (var measure in experiment.Measures)
                    {
                        model = new ShiftInfo();
                        if (measure != null)
                        {
                            if (measure.T3 != null)
                            {
                                model.P = measure.P;
                                model.T3 = measure.T3;
                                model.W = measure.W;
                                model.GroupId = 3;
                                result.Add(model);
                            }
                        }
                    }
                }
                else
                {
                    result.Add(new ShiftInfo { GroupId = 3 });
                }
            }
            else
            {
                // Four fallback rows: the leading row, then one empty row for each of groups 1, 2
                // and 3.
                result.Add(new ShiftInfo());
                result.Add(new ShiftInfo { GroupId = 1 });
                result.Add(new ShiftInfo { GroupId = 2 });
                result.Add(new ShiftInfo { GroupId = 3 });
            }
            return result;
        }
    }
}
