/*
 * Builds the data sets and named parameters that a probe passport report is filled from, drawing
 * on one shift test of the probe and on its compression data. Both overrides walk the probe's
 * shift results in the same priority order: ShiftKp, ShiftKv, ShiftKzv, ShiftNp, ShiftNv,
 * ShiftNzv. The first non-null result wins in each, so the shift rows and the shift parameters
 * always describe the same test. The compression rows come from the base class, and the
 * constructor only forwards its arguments to it.
 */
using System;
using System.Collections.Generic;
using Sybedor.Experiments.Mechanical.Shift;
using Sybedor.Models;
using Sybedor.Probes;
using Sybedor.Experiments;

namespace Reports.Models.ProbePassport
{
    public sealed class ProbePassportReportCollector : BaseProbePassportReportCollector
    {
        /// <summary>
        /// Fills the shift data set from the first non-null shift result. For example, a probe with
        /// both ShiftKv and ShiftNp set reports ShiftKv, and ShiftNp is ignored.
        /// </summary>
        protected override void InitDataSets()
        {
            // This empty list survives only in the final fallback. Every other branch replaces it
            // with the list returned by its own Create method.
            var shiftParamList = new List<ShiftInfo>();
            if (Probe.ShiftKp != null)
            {
                shiftParamList = CreateShiftKpInfoList();
            }
            else
            {
                if (Probe.ShiftKv != null)
                    shiftParamList = CreateShiftKvInfoList();
                else
                {
                    if (Probe.ShiftKzv != null)
                    {
                        shiftParamList = CreateShiftKzvInfoList();
                    }
                    else
                    {
                        if (Probe.ShiftNp != null)
                            shiftParamList = CreateShiftNpInfoList();
                        else
                        {
                            if (Probe.ShiftNv != null)
                                shiftParamList = CreateShiftNvInfoList();
                            else
                            {
                                if (Probe.ShiftNzv != null)
                                {
                                    shiftParamList = CreateShiftNzvInfoList();
                                }
                                else
                                {
                                    // When the probe has no shift result at all, three empty rows
                                    // with GroupIds 1, 2 and 3 are added, so the shift data set
                                    // still holds three rows.
                                    shiftParamList.Add(new ShiftInfo() {GroupId = 1});
                                    shiftParamList.Add(new ShiftInfo() {GroupId = 2});
                                    shiftParamList.Add(new ShiftInfo() {GroupId = 3});
                                }
                            }
                        }
                    }
                }
            }

            // Both data sets are registered under these fixed names through AddDataSet, so
            // renaming either string changes what the report looks up.
            AddDataSet("ShiftDataSet", shiftParamList);
            AddDataSet("CompressDataSet", CreateCompressInfoList());
        }

        /// <summary>
        /// Adds the shift strength values and labels on top of the base parameters. The null checks
        /// run in the same order as in InitDataSets, so the values match the rows chosen there.
        /// </summary>
        protected override void InitParams()
        {
            // Runs first, so the parameters common to the passport are registered before the
            // shift-specific ones.
            base.InitParams();
            // The display formats for C and Fi are added whatever shift result exists, even when
            // no shift values follow.
            AddParam("FormatShiftC", GetParamFormat(Common.Data.SoilProbeParams.ShiftC));
            AddParam("FormatShiftFi", GetParamFormat(Common.Data.SoilProbeParams.ShiftFi));

            // Each branch sets the same nine keys: C1–C3, Fi1–Fi3, a scheme title, the device name
            // and a scheme code. When every shift result is null, none of these keys is added,
            // while the data set still gets its three placeholder rows.
            if (Probe.ShiftKp != null)
            {
                AddParam("ShiftC1", Probe.ShiftKp.C1.Value);
                AddParam("ShiftC2", Probe.ShiftKp.C2.Value);
                AddParam("ShiftC3", Probe.ShiftKp.C3.Value);
                AddParam("ShiftFi1", Probe.ShiftKp.Fi1.Value);
                AddParam("ShiftFi2", Probe.ShiftKp.Fi2.Value);
                AddParam("ShiftFi3", Probe.ShiftKp.Fi3.Value);
                AddParam("ShiftName", "Схема испытания природной влажности");
                // A null device name becomes an empty string, so the parameter is never null.
                AddParam("ShiftDeviceName", Probe.ShiftKp.DeviceName ?? "");
                // The three K-prefixed branches set a Cyrillic K-letter scheme code, and the
                // N-prefixed branches set "НН". The scheme titles repeat in pairs: Kp with Np, Kv
                // with Nv, and Kzv with Nzv.
                AddParam("ShiftSchema", "Кд");
            }
            else
            {
                if (Probe.ShiftKv != null)
                {
                    AddParam("ShiftC1", Probe.ShiftKv.C1.Value);
                    AddParam("ShiftC2", Probe.ShiftKv.C2.Value);
                    AddParam("ShiftC3", Probe.ShiftKv.C3.Value);
                    AddParam("ShiftFi1", Probe.ShiftKv.Fi1.Value);
                    AddParam("ShiftFi2", Probe.ShiftKv.Fi2.Value);
                    AddParam("ShiftFi3", Probe.ShiftKv.Fi3.Value);
                    AddParam("ShiftName", "Схема испытания в водонасыщенном состоянии");
                    AddParam("ShiftDeviceName", Probe.ShiftKv.DeviceName ?? "");
                    AddParam("ShiftSchema", "КД");
                }
                else
                {
                    if (Probe.ShiftKzv != null)
                    {
                        AddParam("ShiftC1", Probe.ShiftKzv.C1.Value);
                        AddParam("ShiftC2", Probe.ShiftKzv.C2.Value);
                        AddParam("ShiftC3", Probe.ShiftKzv.C3.Value);
                        AddParam("ShiftFi1", Probe.ShiftKzv.Fi1.Value);
                        AddParam("ShiftFi2", Probe.ShiftKzv.Fi2.Value);
                        AddParam("ShiftFi3", Probe.ShiftKzv.Fi3.Value);
                        AddParam("ShiftName", "Схема испытания заданной влажности");
                        AddParam("ShiftDeviceName", Probe.ShiftKzv.DeviceName ?? "");
                        AddParam("ShiftSchema", "КД");
                    }
                    else
                    {
                        // The N-prefixed results are reached only when all three K-prefixed
                        // results are null.
                        if (Probe.ShiftNp != null)
                        {
                            AddParam("ShiftC1", Probe.ShiftNp.C1.Value);
                            AddParam("ShiftC2", Probe.ShiftNp.C2.Value);
                            AddParam("ShiftC3", Probe.ShiftNp.C3.Value);
                            AddParam("ShiftFi1", Probe.ShiftNp.Fi1.Value);
                            AddParam("ShiftFi2", Probe.ShiftNp.Fi2.Value);
                            AddParam("ShiftFi3", Probe.ShiftNp.Fi3.Value);
                            AddParam("ShiftName", "Схема испытания природной влажности");
                            AddParam("ShiftDeviceName", Probe.ShiftNp.DeviceName ?? "");
                            AddParam("ShiftSchema", "НН");
                        }
                        else
                        {
                            if (Probe.ShiftNv != null)
                            {
                                AddParam("ShiftC1", Probe.ShiftNv.C1.Value);
                                AddParam("ShiftC2", Probe.ShiftNv.C2.Value);
                                AddParam("ShiftC3", Probe.ShiftNv.C3.Value);
                                AddParam("ShiftFi1", Probe.ShiftNv.Fi1.Value);
                                AddParam("ShiftFi2", Probe.ShiftNv.Fi2.Value);
                                AddParam("ShiftFi3", Probe.ShiftNv.Fi3.Value);
                                AddParam("ShiftName", "Схема испытания в водонасыщенном состоянии");
                                AddParam("ShiftDeviceName", Probe.ShiftNv.DeviceName ?? "");
                                AddParam("ShiftSchema", "НН");
                            }
                            else
                            {
                                // This is the last candidate, and it has no else branch. When it
                                // is also null, only the format parameters and the base parameters
                                // are present.
                                if (Probe.ShiftNzv != null)
                                {
                                    AddParam("ShiftC1", Probe.ShiftNzv.C1.Value);
                                    AddParam("ShiftC2", Probe.ShiftNzv.C2.Value);
                                    AddParam("ShiftC3", Probe.ShiftNzv.C3.Value);
                                    AddParam("ShiftFi1", Probe.ShiftNzv.Fi1.Value);
                                    AddParam("ShiftFi2", Probe.ShiftNzv.Fi2.Value);
                                    AddParam("ShiftFi3", Probe.ShiftNzv.Fi3.Value);
                                    AddParam("ShiftName", "Схема испытания заданной влажности");
                                    AddParam("ShiftDeviceName", Probe.ShiftNzv.DeviceName ?? "");
                                    AddParam("ShiftSchema", "НН");
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Passes every argument unchanged to the base constructor, including both TemplatesReports
        /// arguments and the precision lookup for SoilProbeParams. The class itself keeps no state
        /// of its own.
        /// </summary>
        public ProbePassportReportCollector(
            ProjectData projectData,
            TemplatesReports templateReports,
            string projectName,
            string projectDescription,
            SoilProbe probe,
            CompressDataForChart chartData,
            TemplatesReports template,
            Func<Common.Data.SoilProbeParams, int> getSoilProbeParamPrecision) : base(projectData, templateReports,
            projectName, projectDescription, probe, chartData, template, getSoilProbeParamPrecision)
        {
        }
    }
}
