/*
 * Collects the report data for one stamp experiment, in either the natural or the wet state chosen
 * at construction. That flag picks the file name suffix and the measurement list. It also picks
 * the regression, the pressure and shift deltas and the modulus methods used throughout.
 * InitDataSets turns each measurement into a row with its step shift and a regression-predicted
 * chart shift. InitParams sends the test settings, the optional IGE details, the computed moduli
 * and the E formula text built by EquationEstring. When a soil probe is attached, it also sends
 * that probe's physical properties and shear parameter sets, and it always ends with the display
 * formats for the probe values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sybedor.Iges;
using Sybedor.Models;
using Sybedor.Probes;
using Sybedor.Stamp;
using Reports.Models.Info;
using Common.Data;
using Common.EnumExtensions;
using Common.Utils;

namespace Reports.Models.Stamp
{
    public sealed class StampInfoCollector : BaseSoilProbeParamsCollector
    {
        /// <summary>
        /// The experiment being reported; every dataset row and most parameters are read from it.
        /// </summary>
        private readonly StampExperiment _stamp;
        /// <summary>
        /// True selects the natural measurements, false the wet ones; it is set once and every
        /// branch in the class follows it.
        /// </summary>
        private readonly bool _isMeasurNatural;

        public StampInfoCollector(ProjectData projectData, TemplatesReports templateReports, string projectName, string projectDescription, StampExperiment stampExperiment,
            bool isNaturalMeasurments, Func<SoilProbeParams, int> getSoilProbeParamPrecision)
            : base(projectData, templateReports, projectName, projectDescription, getSoilProbeParamPrecision)
        {
            _stamp = stampExperiment;
            _isMeasurNatural = isNaturalMeasurments;
        }

        public override string GenerateFileName()
        {
            // The experiment name is cleaned before use in the file name. The wet report adds a
            // suffix marking the soaked state, so the two reports of one experiment get distinct
            // names.
            string name = BaseInfoCollector.CleanFileName(_stamp.Name);
            return _isMeasurNatural ? $"Штамп - {name}" : $"Штамп - {name} (замоченное состояние)";
        }

        protected override void InitDataSets()
        {
            // One row per measurement, in the list's own order, not sorted by pressure.
            var stampInfoCol = new List<StampInfo>();
            if (_isMeasurNatural)
            {
                foreach (var stampMeas in _stamp.NaturalStampMeasurements)
                {
                    var info = new StampInfo
                    {
                        Pressure = stampMeas.Pressure,
                        Shift = stampMeas.Shift,
                        StabilizationTime = stampMeas.StabilizationTime
                    };

                    // StepShift is the shift added since the previous measurement in list order,
                    // and the first row takes its full shift. For example, shifts 0.5, 1.2 and 2.0
                    // give step shifts 0.5, 0.7 and 0.8.
                    int ind = _stamp.NaturalStampMeasurements.IndexOf(stampMeas);
                    if (ind == 0) info.StepShift = stampMeas.Shift;
                    else info.StepShift = stampMeas.Shift - _stamp.NaturalStampMeasurements[ind - 1].Shift;

                    // With no regression, ShiftForChart is left unassigned. Otherwise it is the
                    // regression's predicted shift at this row's pressure, giving fitted points
                    // for the chart.
                    if (_stamp.NaturalMeasurementsRegression != null)
                        info.ShiftForChart = _stamp.NaturalMeasurementsRegression.Predict(stampMeas.Pressure);

                    stampInfoCol.Add(info);
                }
            }
            else
            {
                // Same row building as the natural branch, over the wet measurements and the wet
                // regression.
                foreach (var stampMeas in _stamp.WetStampMeasurements)
                {
                    var info = new StampInfo
                    {
                        Pressure = stampMeas.Pressure,
                        Shift = stampMeas.Shift,
                        StabilizationTime = stampMeas.StabilizationTime
                    };

                    int ind = _stamp.WetStampMeasurements.IndexOf(stampMeas);
                    if (ind == 0) info.StepShift = stampMeas.Shift;
                    else info.StepShift = stampMeas.Shift - _stamp.WetStampMeasurements[ind - 1].Shift;

                    if (_stamp.WetMeasurementsRegression != null)
                        info.ShiftForChart = _stamp.WetMeasurementsRegression.Predict(stampMeas.Pressure);

                    stampInfoCol.Add(info);
                }
            }

            AddDataSet("StampDataSet", stampInfoCol);
        }

        protected override void InitParams()
        {
            AddParam("ProjectDescription", ProjectDescription);
            AddParam("IsNaturalReport", _isMeasurNatural);
            // IGE fields are added only when IgeFinder returns one. A null classification is sent
            // as an empty string, while the description is passed as it is.
            var ige = IgeFinder.Ige(_stamp);
            if (ige != null)
            {
                AddParam("Ige", ige.Name);
                AddParam("IgeClassification", ige.ClassificationString ?? "");
                AddParam("IgeDescription", ige.Description);
            }
            AddParam("ExpName", _stamp.Name);
            AddParam("Depth", _stamp.Depth);
            // The diameter depends only on the stamp type, and the area is derived from it through
            // AreaOfCircle.
            double diameter = StampExperiment.StampDiameter(_stamp.StampType);
            AddParam("StampDiameter", diameter);
            AddParam("StampArea", Common.Utils.MathUtils.AreaOfCircle(diameter));
            AddParam("StampType", _stamp.StampType.GetDescription());
            AddParam("PoissonRatio", _stamp.PoissonRatio);
            AddParam("Kp", _stamp.Kp);
            AddParam("K1", _stamp.K1);

            // Formula text for E; it may be null or only the rounded E value, as set out in
            // EquationEstring.
            AddParam("Estr", EquationEstring());

            if (_isMeasurNatural)
            {
                if (_stamp.NaturalStampMeasurements.Count > 0)
                {
                    // Interval uses only measurements included in calculations, sorted by
                    // pressure, and is added only when there are at least two. The text is the
                    // lowest and highest pressure, each rounded to three decimals. For example,
                    // 0.1 and 0.35 give 0.100 - 0.350 in the current culture's number format.
                    var includedMeasList = _stamp.NaturalStampMeasurements.Where(i => i.IsIncludedInCalculations).OrderBy(i => i.Pressure);
                    if (includedMeasList.Count() >= 2)
                        AddParam("Interval", ReportHelper.RoundResult(includedMeasList.First().Pressure, 3).ToString("F3") + " - " + ReportHelper.RoundResult(includedMeasList.Last().Pressure, 3).ToString("F3"));
                }

                // The deltas and moduli come from the natural-state members, matching the selected
                // measurement list.
                AddParam("DeltaPreassure", _stamp.NaturalDelthaP);
                AddParam("DeltaShift", _stamp.NaturalDelthaS);
                AddParam("E", _stamp.ENatural());
                AddParam("Ek", _stamp.EkNatural());
                AddParam("Mk", _stamp.MkNatural());
            }
            else
            {
                if (_stamp.WetStampMeasurements.Count > 0)
                {
                    var includedMeasList = _stamp.WetStampMeasurements.Where(i => i.IsIncludedInCalculations).OrderBy(i => i.Pressure);
                    if (includedMeasList.Count() >= 2)
                        AddParam("Interval", ReportHelper.RoundResult(includedMeasList.First().Pressure, 3).ToString("F3") + " - " + ReportHelper.RoundResult(includedMeasList.Last().Pressure, 3).ToString("F3"));
                }

                AddParam("DeltaPreassure", _stamp.WetDelthaP);
                AddParam("DeltaShift", _stamp.WetDelthaS);
                AddParam("E", _stamp.EWet());
                AddParam("Ek", _stamp.EkWet());
                AddParam("Mk", _stamp.MkWet());
            }

            // HasAttachedProbe tells the report whether the probe parameters below were sent. When
            // no probe is attached, none of them are added.
            var probeSoil = _stamp.GetSoilProbe();
            if (probeSoil != null)
            {
                AddParam("HasAttachedProbe", true);
                AddParam("HoleName", (probeSoil.Hole != null) ? probeSoil.Hole.Name : "-");

                // With a From depth, a text range is sent, such as 1.50 - 2.00, and
                // CanConvertDepth is false. With only To, the raw value is sent and
                // CanConvertDepth is true. With no Depth, neither parameter is added.
                if (probeSoil.Depth != null && probeSoil.Depth.From != null)
                {
                    AddParam("HoleDepth", probeSoil.Depth.From.Value.ToString("F2") + " - " + probeSoil.Depth.To.ToString("F2"));
                    AddParam("CanConvertDepth", false);
                }
                else if (probeSoil.Depth != null)
                {
                    AddParam("HoleDepth", probeSoil.Depth.To);
                    AddParam("CanConvertDepth", true);
                }

                AddParam("W", probeSoil.W);
                // The null-conditional applies to Wl itself, so a missing Wl sends null. Wp is
                // handled the same way.
                AddParam("Wl", probeSoil.Wl?.Result.Value);
                AddParam("Wp", probeSoil.Wp?.Result.Value);
                AddParam("Ip", probeSoil.Ip);
                AddParam("Il", probeSoil.Il);
                AddParam("IlLess2", probeSoil.IlLess2);
                AddParam("Sr", probeSoil.Sr);
                AddParam("Ps", probeSoil.Ps);
                AddParam("P", probeSoil.P);
                AddParam("Pd", probeSoil.Pd);
                AddParam("Eporosity", probeSoil.E);

                // The compression moduli are added only when compression data exists.
                if (probeSoil.Compression != null)
                {
                    AddParam("EkCompr", probeSoil.Compression.Ek.Value);
                    AddParam("EkWCompr", probeSoil.Compression.EkW.Value);
                }

                // Each shear set, from ShiftKp through ShiftNzv, is added only when present. Each
                // set sends three C and three Fi values, with the set's name as the key prefix.
                if (probeSoil.ShiftKp != null)
                {
                    AddParam("ShiftKpC1", probeSoil.ShiftKp.C1.Value);
                    AddParam("ShiftKpC2", probeSoil.ShiftKp.C2.Value);
                    AddParam("ShiftKpC3", probeSoil.ShiftKp.C3.Value);
                    AddParam("ShiftKpFi1", probeSoil.ShiftKp.Fi1.Value);
                    AddParam("ShiftKpFi2", probeSoil.ShiftKp.Fi2.Value);
                    AddParam("ShiftKpFi3", probeSoil.ShiftKp.Fi3.Value);
                }

                if (probeSoil.ShiftKv != null)
                {
                    AddParam("ShiftKvC1", probeSoil.ShiftKv.C1.Value);
                    AddParam("ShiftKvC2", probeSoil.ShiftKv.C2.Value);
                    AddParam("ShiftKvC3", probeSoil.ShiftKv.C3.Value);
                    AddParam("ShiftKvFi1", probeSoil.ShiftKv.Fi1.Value);
                    AddParam("ShiftKvFi2", probeSoil.ShiftKv.Fi2.Value);
                    AddParam("ShiftKvFi3", probeSoil.ShiftKv.Fi3.Value);
                }

                if (probeSoil.ShiftKzv != null)
                {
                    AddParam("ShiftKzvC1", probeSoil.ShiftKzv.C1.Value);
                    AddParam("ShiftKzvC2", probeSoil.ShiftKzv.C2.Value);
                    AddParam("ShiftKzvC3", probeSoil.ShiftKzv.C3.Value);
                    AddParam("ShiftKzvFi1", probeSoil.ShiftKzv.Fi1.Value);
                    AddParam("ShiftKzvFi2", probeSoil.ShiftKzv.Fi2.Value);
                    AddParam("ShiftKzvFi3", probeSoil.ShiftKzv.Fi3.Value);
                }

                if (probeSoil.ShiftNp != null)
                {
                    AddParam("ShiftNpC1", probeSoil.ShiftNp.C1.Value);
                    AddParam("ShiftNpC2", probeSoil.ShiftNp.C2.Value);
                    AddParam("ShiftNpC3", probeSoil.ShiftNp.C3.Value);
                    AddParam("ShiftNpFi1", probeSoil.ShiftNp.Fi1.Value);
                    AddParam("ShiftNpFi2", probeSoil.ShiftNp.Fi2.Value);
                    AddParam("ShiftNpFi3", probeSoil.ShiftNp.Fi3.Value);
                }

                if (probeSoil.ShiftNv != null)
                {
                    AddParam("ShiftNvC1", probeSoil.ShiftNv.C1.Value);
                    AddParam("ShiftNvC2", probeSoil.ShiftNv.C2.Value);
                    AddParam("ShiftNvC3", probeSoil.ShiftNv.C3.Value);
                    AddParam("ShiftNvFi1", probeSoil.ShiftNv.Fi1.Value);
                    AddParam("ShiftNvFi2", probeSoil.ShiftNv.Fi2.Value);
                    AddParam("ShiftNvFi3", probeSoil.ShiftNv.Fi3.Value);
                }

                if (probeSoil.ShiftNzv != null)
                {
                    AddParam("ShiftNzvC1", probeSoil.ShiftNzv.C1.Value);
                    AddParam("ShiftNzvC2", probeSoil.ShiftNzv.C2.Value);
                    AddParam("ShiftNzvC3", probeSoil.ShiftNzv.C3.Value);
                    AddParam("ShiftNzvFi1", probeSoil.ShiftNzv.Fi1.Value);
                    AddParam("ShiftNzvFi2", probeSoil.ShiftNzv.Fi2.Value);
                    AddParam("ShiftNzvFi3", probeSoil.ShiftNzv.Fi3.Value);
                }
            }
            else AddParam("HasAttachedProbe", false);

            // The formats are added whether or not a probe is attached.
            AddParam("FormatW", GetParamFormat(SoilProbeParams.W));
            AddParam("FormatWl", GetParamFormat(SoilProbeParams.Wl));
            AddParam("FormatWp", GetParamFormat(SoilProbeParams.Wp));
            AddParam("FormatIp", GetParamFormat(SoilProbeParams.Ip));
            AddParam("FormatIl", GetParamFormat(SoilProbeParams.Il));
            AddParam("FormatIlLess2", GetParamFormat(SoilProbeParams.IlLess2));
            AddParam("FormatSr", GetParamFormat(SoilProbeParams.Sr));
            AddParam("FormatPs", GetParamFormat(SoilProbeParams.Ps));
            AddParam("FormatP", GetParamFormat(SoilProbeParams.P));
            AddParam("FormatPd", GetParamFormat(SoilProbeParams.Pd));
            AddParam("FormatE", GetParamFormat(SoilProbeParams.E));
            AddParam("FormatEk", GetParamFormat(SoilProbeParams.Ek));
            AddParam("FormatEkW", GetParamFormat(SoilProbeParams.EkW));
        }

        /// <summary>
        /// Returns the E formula with the values substituted when all inputs exist. When an input
        /// is missing, it returns only E rounded to one decimal. It returns null when the selected
        /// state has no measurements or E itself is null.
        /// </summary>
        private string EquationEstring()
        {
            string result = null;
            // The diameter is always available, so this string is never null.
            string diam = ReportHelper.RoundResult(StampExperiment.StampDiameter(_stamp.StampType), 2).ToString("F2");
            string poissonRatio = _stamp.PoissonRatio.HasValue ? ReportHelper.RoundResult(_stamp.PoissonRatio.Value, 2).ToString("F2") : null;
            // Kp and K1 are formatted through the null-conditional, so a missing value leaves the
            // string null and blocks the full formula.
            string kp = ReportHelper.RoundResult(_stamp.Kp, 2)?.ToString("F2");
            string k1 = ReportHelper.RoundResult(_stamp.K1, 2)?.ToString("F2");
            string delthaP = null;
            string delthaS = null;

            if (_isMeasurNatural && _stamp.NaturalStampMeasurements.Count > 0)
            {
                var includedMeasList = _stamp.NaturalStampMeasurements.Where(i => i.IsIncludedInCalculations).OrderBy(i => i.Pressure);
                // delthaP puts the highest pressure first, the reverse of Interval, to write the
                // pressure difference. For example, 0.1 and 0.35 give (0.350 - 0.100).
                if (includedMeasList.Count() >= 2)
                    delthaP = "(" + ReportHelper.RoundResult(includedMeasList.Last().Pressure, 3).ToString("F3") + " - " + ReportHelper.RoundResult(includedMeasList.First().Pressure, 3).ToString("F3") + ")";

                // delthaS is not part of the check below, so a null value would leave its slot in
                // the formula empty.
                delthaS = ReportHelper.RoundResult(_stamp.NaturalDelthaS, 3)?.ToString("F3");
                result = ReportHelper.RoundResult(_stamp.ENatural(), 1)?.ToString("F1");
            }
            else if (!_isMeasurNatural && _stamp.WetStampMeasurements.Count > 0)
            {
                var includedMeasList = _stamp.WetStampMeasurements.Where(i => i.IsIncludedInCalculations).OrderBy(i => i.Pressure);
                if (includedMeasList.Count() >= 2)
                    delthaP = "(" + ReportHelper.RoundResult(includedMeasList.Last().Pressure, 3).ToString("F3") + " - " + ReportHelper.RoundResult(includedMeasList.First().Pressure, 3).ToString("F3") + ")";

                delthaS = ReportHelper.RoundResult(_stamp.WetDelthaS, 3)?.ToString("F3");
                result = ReportHelper.RoundResult(_stamp.EWet(), 1)?.ToString("F1");
            }

            // The formula is built only when the Poisson ratio, Kp, K1, delthaP and E all exist.
            // The text takes the form E = (1 - ν²) · Kp · K1 · d · (Pmax - Pmin) / ΔS = E, with
            // the rounded values in place.
            if (poissonRatio != null && kp != null && k1 != null && delthaP != null && result != null)
                result = "E = (1 - " + poissonRatio + "\u00b2) \u00b7 " + kp + " \u00b7 " + k1 + " \u00b7 " + diam + " \u00b7 " + delthaP + " / " + delthaS + " = " + result;

            return result;
        }
    }
}
