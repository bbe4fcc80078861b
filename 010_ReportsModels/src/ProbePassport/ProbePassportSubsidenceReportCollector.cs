/*
 * Builds the data sets and named parameters that a probe passport report uses for its shear and
 * compression sections. InitDataSets turns the probe's shift results into one flat list of
 * ShiftSubsInfo rows. Each row is tagged by GroupId so each shift's trend rows and measured rows
 * can be told apart, and the largest plotted value is recorded as MaxAxisVal. Only one family of
 * shifts is read: if any of ShiftNp, ShiftNv or ShiftNzv is set, the ShiftK results are ignored,
 * and with neither family, three empty rows stand in. InitParams runs the base first, then adds
 * number formats for C and Fi and, when a compression result exists, its values.
 */
using Common.Data;
using Sybedor.Experiments.Mechanical.Compression;
using Sybedor.Experiments.Mechanical.Shift;
using Sybedor.Models;
using Sybedor.Probes;
using System;
using System.Linq;
using System.Collections.Generic;

namespace Reports.Models.ProbePassport
{
/// <summary>
/// Holds no state of its own: it reads Probe and writes through AddParam and AddDataSet, all
/// inherited from BaseProbePassportReportCollector, and adds only the two overrides below.
/// </summary>
public sealed class ProbePassportSubsidenceReportCollector : BaseProbePassportReportCollector
{
    /// <summary>
    /// Forwards every argument unchanged to the base collector; nothing extra is stored here.
    /// </summary>
    public ProbePassportSubsidenceReportCollector(ProjectData projectData, TemplatesReports templateReports,
        string projectName, string projectDescription, SoilProbe probe, CompressDataForChart chartData,
        TemplatesReports template, Func<SoilProbeParams, int> getSoilProbeParamPrecision)
        : base(projectData, templateReports, projectName, projectDescription, probe, chartData, template,
            getSoilProbeParamPrecision)
    {
    }

    /// <summary>
    /// Rows are appended shift by shift (p, then v, then zv). Each shift adds its P = 0 trend row,
    /// then its trend rows, then its measured rows, so the list order follows that sequence.
    /// </summary>
    protected override void InitDataSets()
    {
        // Each row fills only the column set of its own shift (Pp/Yp/Tp/Wp, Pv/Yv/Tv/Wv or
        // Pzv/Yzv/Tzv/Wzv) and leaves the others unset, which lets one list carry all three
        // series.
        var shiftRow = new List<ShiftSubsInfo>();

        // 0.1 is the lower bound for MaxAxisVal, which only grows when a plotted P or Y exceeds
        // it. Example: points with P 0.05 and Y 0.08 leave it at 0.1, while a point with P 0.3
        // raises it to 0.3.
        const double maxAxisTau = 0.1;
        var maxAxisVal = maxAxisTau;

        // The N family takes precedence: if any of its three shifts is set, the K shifts are not
        // read even when they are also present.
        if (Probe.ShiftNp != null || Probe.ShiftNv != null || Probe.ShiftNzv != null)
        {
            var np = Probe.ShiftNp;
            var nv = Probe.ShiftNv;
            var nzv = Probe.ShiftNzv;

            if (np != null)
            {
                // C1 and Fi1 are read with .Value, so any shift that is present is expected to
                // carry both.
                AddParam("ShiftCp", np.C1.Value);
                AddParam("ShiftFip", np.Fi1.Value);

                // Group 11 starts with a row at P = 0 whose Y is the trend's value at zero, so the
                // line begins at the axis. Without a trend the row is still added, with Y left
                // unset.
                var shiftRowInfo = new ShiftSubsInfo { Pp = 0, GroupId = 11 };
                var trend = np.NormalLine.Trend;
                if (trend != null)
                    shiftRowInfo.Yp = trend.Predict(0);
                shiftRow.Add(shiftRowInfo);

                // With manual input or an empty measure list, no point rows are added. The group
                // then holds only the P = 0 row, and the group 1 block below is skipped as well.
                if (!np.ManualInput && np.Measures.Any())
                {
                    foreach (var measure in np.Measures)
                    {
                        shiftRowInfo = new ShiftSubsInfo();

                        // Null measures add no row here.
                        if (measure != null)
                        {
                            shiftRowInfo.GroupId = 11;
                            shiftRowInfo.Pp = measure.P;
                            // Y is the trend's value at the measure's P when a trend exists and
                            // both P and T1 are set; otherwise it falls back to the raw T1, which
                            // may itself be null. Example: with a trend, P = 0.2 and T1 = 0.09
                            // give Y = Predict(0.2); with no trend, Y = 0.09.
                            shiftRowInfo.Yp = (trend != null && measure.P != null && measure.T1 != null) ? trend.Predict(measure.P.Value) : measure.T1;
                            // Rows with P or Y missing are still added to the list but do not move
                            // the axis bound.
                            if (shiftRowInfo.Pp != null && shiftRowInfo.Yp != null)
                            {
                                double max = Math.Max(shiftRowInfo.Pp.Value, shiftRowInfo.Yp.Value);
                                if (max > maxAxisVal)
                                    maxAxisVal = max;
                            }
                            shiftRow.Add(shiftRowInfo);
                        }
                    }
                }

                // A second pass over the same measures builds the raw-data rows of group 1,
                // carrying load, measured T1 and W instead of the trend value.
                if (!np.ManualInput && np.Measures.Any())
                {
                    // When no measure has a T1, a single empty group 1 row is added instead, so
                    // the group still appears in the data set.
                    if (np.Measures.Select(item => item.T1).Any(t => t != null))
                    {
                        foreach (var measure in np.Measures)
                        {
                            shiftRowInfo = new ShiftSubsInfo();

                            var shearMeasure = measure;
                            if (shearMeasure != null)
                            {
                                // Only measures with a measured T1 become group 1 rows; the P and
                                // W of the others are dropped.
                                if (shearMeasure.T1 != null)
                                {
                                    shiftRowInfo.Pp = shearMeasure.P;
                                    shiftRowInfo.Tp = shearMeasure.T1;
                                    shiftRowInfo.Wp = shearMeasure.W;
                                    shiftRowInfo.GroupId = 1;
                                    shiftRow.Add(shiftRowInfo);
                                }
                            }
                        }
                    }
                    else
                    {
                        shiftRow.Add(new ShiftSubsInfo { GroupId = 1 });
                    }
                }
            }

            // Same steps as for the p shift, writing the v columns, with group 12 for the trend
            // rows and group 2 for the measured rows.
            if (nv != null)
            {
                AddParam("ShiftCv", nv.C1.Value);
                AddParam("ShiftFiv", nv.Fi1.Value);

                var shiftRowInfo = new ShiftSubsInfo { Pv = 0, GroupId = 12 };
                var trend = nv.NormalLine.Trend;
                if (trend != null)
                    shiftRowInfo.Yv = trend.Predict(0);
                shiftRow.Add(shiftRowInfo);

                if (!nv.ManualInput && nv.Measures.Any())
                {
                    foreach (var measure in nv.Measures)
                    {
                        shiftRowInfo = new ShiftSubsInfo();

                        if (measure != null)
                        {
                            shiftRowInfo.GroupId = 12;
                            shiftRowInfo.Pv = measure.P;
                            // Same choice as for p: trend prediction at P when a trend exists and
                            // P and T1 are set, otherwise raw T1.
                            shiftRowInfo.Yv = (trend != null && measure.P != null && measure.T1 != null) ? trend.Predict(measure.P.Value) : measure.T1;
                            if (shiftRowInfo.Pv != null && shiftRowInfo.Yv != null)
                            {
                                // maxAxisVal is shared by all three shifts, so the final bound is
                                // the largest value over p, v and zv together.
                                double max = Math.Max(shiftRowInfo.Pv.Value, shiftRowInfo.Yv.Value);
                                if (max > maxAxisVal)
                                    maxAxisVal = max;
                            }
                            shiftRow.Add(shiftRowInfo);
                        }
                    }
                }

                // Measured rows for v go to group 2, or a single empty group 2 row when no measure
                // has T1.
                if (!nv.ManualInput && nv.Measures.Any())
                {
                    if (nv.Measures.Select(item => item.T1).Any(t => t != null))
                    {
                        foreach (var measure in nv.Measures)
                        {
                            shiftRowInfo = new ShiftSubsInfo();

                            var shearMeasure = measure;
                            if (shearMeasure != null)
                            {
                                if (shearMeasure.T1 != null)
                                {
                                    shiftRowInfo.Pv = shearMeasure.P;
                                    shiftRowInfo.Tv = shearMeasure.T1;
                                    shiftRowInfo.Wv = shearMeasure.W;
                                    shiftRowInfo.GroupId = 2;
                                    shiftRow.Add(shiftRowInfo);
                                }
                            }
                        }
                    }
                    else
                    {
                        shiftRow.Add(new ShiftSubsInfo { GroupId = 2 });
                    }
                }
            }

            // Same steps again for the zv columns, using group 13 for the trend rows and group 3
            // for the measured rows.
            if (nzv != null)
            {
                AddParam("ShiftCzv", nzv.C1.Value);
                AddParam("ShiftFzv", nzv.Fi1.Value);

                var shiftRowInfo = new ShiftSubsInfo { Pzv = 0, GroupId = 13 };
                var trend = nzv.NormalLine.Trend;
                if (trend != null)
                    shiftRowInfo.Yzv = trend.Predict(0);
                shiftRow.Add(shiftRowInfo);

                if (!nzv.ManualInput && nzv.Measures.Any())
                {
                    foreach (var measure in nzv.Measures)
                    {
                        shiftRowInfo = new ShiftSubsInfo();

                        if (measure != null)
                        {
                            shiftRowInfo.GroupId = 13;
                            shiftRowInfo.Pzv = measure.P;
                            shiftRowInfo.Yzv = (trend != null && measure.P != null && measure.T1 != null) ? trend.Predict(measure.P.Value) : measure.T1;
                            if (shiftRowInfo.Pzv != null && shiftRowInfo.Yzv != null)
                            {
                                double max = Math.Max(shiftRowInfo.Pzv.Value, shiftRowInfo.Yzv.Value);
                                if (max > maxAxisVal)
                                    maxAxisVal = max;
                            }
                            shiftRow.Add(shiftRowInfo);
                        }
                    }
                }

                // Measured rows for zv go to group 3, with the same empty-row case as above.
                if (!nzv.ManualInput && nzv.Measures.Any())
                {
                    if (nzv.Measures.Select(item => item.T1).Any(t => t != null))
                    {
                        foreach (var measure in nzv.Measures)
                        {
                            shiftRowInfo = new ShiftSubsInfo();

                            var shearMeasure = measure;
                            if (shearMeasure != null)
                            {
                                if (shearMeasure.T1 != null)
                                {
                                    shiftRowInfo.Pzv = shearMeasure.P;
                                    shiftRowInfo.Tzv = shearMeasure.T1;
                                    shiftRowInfo.Wzv = shearMeasure.W;
                                    shiftRowInfo.GroupId = 3;
                                    shiftRow.Add(shiftRowInfo);
                                }
                            }
                        }
                    }
                    else
                    {
                        shiftRow.Add(new ShiftSubsInfo { GroupId = 3 });
                    }
                }
            }

            // Added only after all three shifts so it reflects the maximum over every shift in
            // this branch.
            AddParam("MaxAxisVal", maxAxisVal);
            // The schema label is fixed text chosen by which branch runs; it is not read from the
            // probe.
            AddParam("ShiftSchema", "Неконсолидированно-недренированный");
            // The device name comes only from the p shift. When ShiftNp is null, no
            // ShiftDeviceName is added even if v or zv exist, and a null DeviceName is written as
            // an empty string.
            if (Probe.ShiftNp != null)
                AddParam("ShiftDeviceName", Probe.ShiftNp.DeviceName ?? "");
        }
        else if (Probe.ShiftKp != null || Probe.ShiftKv != null || Probe.ShiftKzv != null)
        {
            // Reached only when all three N shifts are null. The steps below mirror the N branch
            // step for step, using the same group ids and the same trend-or-T1 rule.
            var kp = Probe.ShiftKp;
            var kv = Probe.ShiftKv;
            var kzv = Probe.ShiftKzv;

            if (kp != null)
            {
                AddParam("ShiftCp", kp.C1.Value);
                AddParam("ShiftFip", kp.Fi1.Value);

                var shiftRowInfo = new ShiftSubsInfo { Pp = 0, GroupId = 11 };
                var trend = kp.NormalLine.Trend;
                if (trend != null)
                    shiftRowInfo.Yp = trend.Predict(0);
                shiftRow.Add(shiftRowInfo);

                // As in the N branch, manual input or no measures leaves group 11 with only its P
                // = 0 row.
                if (!kp.ManualInput && kp.Measures.Any())
                {
                    foreach (var measure in kp.Measures)
                    {
                        shiftRowInfo = new ShiftSubsInfo();

                        if (measure != null)
                        {
                            shiftRowInfo.GroupId = 11;
                            shiftRowInfo.Pp = measure.P;
                            shiftRowInfo.Yp = (trend != null && measure.P != null && measure.T1 != null) ? trend.Predict(measure.P.Value) : measure.T1;
                            if (shiftRowInfo.Pp != null && shiftRowInfo.Yp != null)
                            {
                                double max = Math.Max(shiftRowInfo.Pp.Value, shiftRowInfo.Yp.Value);
                                if (max > maxAxisVal)
                                    maxAxisVal = max;
                            }
                            shiftRow.Add(shiftRowInfo);
                        }
                    }
                }

                if (!kp.ManualInput && kp.Measures.Any())
                {
                    // Group 1 measured rows for kp, or one empty group 1 row when no measure has
                    // T1.
                    if (kp.Measures.Select(item => item.T1).Any(t => t != null))
                    {
                        foreach (var measure in kp.Measures)
                        {
                            shiftRowInfo = new ShiftSubsInfo();

                            var shearMeasure = measure;
                            if (shearMeasure != null)
                            {
                                if (shearMeasure.T1 != null)
                                {
                                    shiftRowInfo.Pp = shearMeasure.P;
                                    shiftRowInfo.Tp = shearMeasure.T1;
                                    shiftRowInfo.Wp = shearMeasure.W;
                                    shiftRowInfo.GroupId = 1;
                                    shiftRow.Add(shiftRowInfo);
                                }
                            }
                        }
                    }
                    else
                    {
                        shiftRow.Add(new ShiftSubsInfo { GroupId = 1 });
                    }
                }
            }

            if (kv != null)
            {
                AddParam("ShiftCv", kv.C1.Value);
                AddParam("ShiftFiv", kv.Fi1.Value);

                var shiftRowInfo = new ShiftSubsInfo { Pv = 0, GroupId = 12 };
                var trend = kv.NormalLine.Trend;
                if (trend != null)
                    shiftRowInfo.Yv = trend.Predict(0);
                shiftRow.Add(shiftRowInfo);

                // Trend rows for kv in group 12, with the axis bound updated from each complete
                // row.
                if (!kv.ManualInput && kv.Measures.Any())
                {
                    foreach (var measure in kv.Measures)
                    {
                        shiftRowInfo = new ShiftSubsInfo();

                        if (measure != null)
                        {
                            shiftRowInfo.GroupId = 12;
                            shiftRowInfo.Pv = measure.P;
                            shiftRowInfo.Yv = (trend != null && measure.P != null && measure.T1 != null) ? trend.Predict(measure.P.Value) : measure.T1;
                            if (shiftRowInfo.Pv != null && shiftRowInfo.Yv != null)
                            {
                                double max = Math.Max(shiftRowInfo.Pv.Value, shiftRowInfo.Yv.Value);
                                if (max > maxAxisVal)
                                    maxAxisVal = max;
                            }
                            shiftRow.Add(shiftRowInfo);
                        }
                    }
                }

                if (!kv.ManualInput && kv.Measures.Any())
                {
                    // Group 2 measured rows for kv, or one empty row when no measure has T1.
                    if (kv.Measures.Select(item => item.T1).Any(t => t != null))
                    {
                        foreach (var measure in kv.Measures)
                        {
                            shiftRowInfo = new ShiftSubsInfo();

                            var shearMeasure = measure;
                            if (shearMeasure != null)
                            {
                                if (shearMeasure.T1 != null)
                                {
                                    shiftRowInfo.Pv = shearMeasure.P;
                                    shiftRowInfo.Tv = shearMeasure.T1;
                                    shiftRowInfo.Wv = shearMeasure.W;
                                    shiftRowInfo.GroupId = 2;
                                    shiftRow.Add(shiftRowInfo);
                                }
                            }
                        }
                    }
                    else
                    {
                        shiftRow.Add(new ShiftSubsInfo { GroupId = 2 });
                    }
                }
            }

            if (kzv != null)
            {
                AddParam("ShiftCzv", kzv.C1.Value);
                AddParam("ShiftFizv", kzv.Fi1.Value);

                var shiftRowInfo = new ShiftSubsInfo { Pzv = 0, GroupId = 13 };
                var trend = kzv.NormalLine.Trend;
                if (trend != null)
                    shiftRowInfo.Yzv = trend.Predict(0);
                shiftRow.Add(shiftRowInfo);

                // Trend rows for kzv in group 13, still feeding the same shared axis bound.
                if (!kzv.ManualInput && kzv.Measures.Any())
                {
                    foreach (var measure in kzv.Measures)
                    {
                        shiftRowInfo = new ShiftSubsInfo();

                        if (measure != null)
                        {
                            shiftRowInfo.GroupId = 13;
                            shiftRowInfo.Pzv = measure.P;
                            shiftRowInfo.Yzv = (trend != null && measure.P != null && measure.T1 != null) ? trend.Predict(measure.P.Value) : measure.T1;
                            if (shiftRowInfo.Pzv != null && shiftRowInfo.Yzv != null)
                            {
                                double max = Math.Max(shiftRowInfo.Pzv.Value, shiftRowInfo.Yzv.Value);
                                if (max > maxAxisVal)
                                    maxAxisVal = max;
                            }
                            shiftRow.Add(shiftRowInfo);
                        }
                    }
                }

                if (!kzv.ManualInput && kzv.Measures.Any())
                {
                    // Group 3 measured rows for kzv, or one empty row when no measure has T1.
                    if (kzv.Measures.Select(item => item.T1).Any(t => t != null))
                    {
                        foreach (var measure in kzv.Measures)
                        {
                            shiftRowInfo = new ShiftSubsInfo();

                            var shearMeasure = measure;
                            if (shearMeasure != null)
                            {
                                if (shearMeasure.T1 != null)
                                {
                                    shiftRowInfo.Pzv = shearMeasure.P;
                                    shiftRowInfo.Tzv = shearMeasure.T1;
                                    shiftRowInfo.Wzv = shearMeasure.W;
                                    shiftRowInfo.GroupId = 3;
                                    shiftRow.Add(shiftRowInfo);
                                }
                            }
                        }
                    }
                    else
                    {
                        shiftRow.Add(new ShiftSubsInfo { GroupId = 3 });
                    }
                }
            }

            // Set after the K shifts so the bound covers all three; the value is at least 0.1.
            AddParam("MaxAxisVal", maxAxisVal);
            AddParam("ShiftSchema", "Консолидированно-дренированный.");
            // As in the N branch, the device name is taken only from the p shift of this family.
            if (Probe.ShiftKp != null)
                AddParam("ShiftDeviceName", Probe.ShiftKp.DeviceName ?? "");
        }
        else
        {
            // With no shift results at all, one empty row is added for each measured group 1, 2
            // and 3 so every group still appears. No C, Fi, MaxAxisVal, schema or device
            // parameters are set in this case.
            shiftRow.Add(new ShiftSubsInfo { GroupId = 1 });
            shiftRow.Add(new ShiftSubsInfo { GroupId = 2 });
            shiftRow.Add(new ShiftSubsInfo { GroupId = 3 });
        }

        // Both data sets are added on every path; the compression list comes from the base's
        // CreateCompressInfoList and does not depend on which shift branch ran.
        AddDataSet("ShiftSubsDataSet", shiftRow);
        AddDataSet("CompressDataSet", CreateCompressInfoList());
    }

    /// <summary>
    /// The base parameters are added first, before the shift formats and compression values below.
    /// </summary>
    protected override void InitParams()
    {
        base.InitParams();

        // Formats come from the base's GetParamFormat, keyed by soil parameter kind, and are added
        // whether or not any shift result exists.
        AddParam("FormatShiftC", GetParamFormat(SoilProbeParams.C));
        AddParam("FormatShiftFi", GetParamFormat(SoilProbeParams.Fi));

        var compression = Probe.Compression;

        // Without a compression result none of the compression keys is added, and that includes
        // IlCalc, even though Il is read from the probe itself.
        if (compression != null)
        {
            // Only the execution date is turned into text here; every other value is passed
            // through as it is.
            AddParam("ExpDate", compression.ExecutionDate.ToString());
            // Each Before value is published under a matching Calc key, as first and second pairs
            // for P, Pd, N, E and Sr.
            AddParam("P1Calc", compression.P1Before);
            AddParam("P2Calc", compression.P2Before);
            AddParam("Pd1Calc", compression.Pd1Before);
            AddParam("Pd2Calc", compression.Pd2Before);
            AddParam("N1Calc", compression.N1Before);
            AddParam("N2Calc", compression.N2Before);
            AddParam("E1Calc", compression.E1Before);
            AddParam("E2Calc", compression.E2Before);
            AddParam("Sr1Calc", compression.Sr1Before);
            AddParam("Sr2Calc", compression.Sr2Before);
            AddParam("IlCalc", Probe.Il);
        }
    }
}
}
