/*
 * Gathers a probe's data for a swelling and shrinkage passport report. GenerateFileName builds the
 * output name from hole, depth and probe name. InitParams adds scalar values and their display
 * formats, and InitDataSets adds the shrink and swell row lists. Scalar values come from the probe
 * and, when present, its compression, shrink and Ga experiments. Axis limits come from the
 * SwellShrinkDataForChart passed to the constructor, with fixed fallbacks. Absent experiments
 * leave their keys out instead of adding nulls, while both data sets get at least one row.
 */
using Sybedor.Holes;
using System;
using System.Collections.Generic;
using Common.Utils;
using Sybedor.Experiments.Mechanical.Shrink;
using Sybedor.Experiments.GranAnalysis.Ga;
using Sybedor.Models;
using Sybedor.Probes;
using Sybedor.Calculates;
using Sybedor.Experiments.Mechanical.Compression;
using Sybedor.Experiments.Physical.WBase;
using Sybedor.Experiments.Swelling.Base;
using Sybedor.Experiments.Swelling.LoadSwell;

namespace Reports.Models.ProbePassport
{
    public sealed class ProbePassportSwellingShrinkageInfoCollector : BaseProbeCollector
    {
        /// <summary>
        /// Axis limits for the swell and shrink charts; may be null, in which case InitParams adds
        /// none of the limit keys.
        /// </summary>
        readonly SwellShrinkDataForChart _chartData;

        public ProbePassportSwellingShrinkageInfoCollector(
            ProjectData projectData,
            TemplatesReports templateReports,
            string projectName,
            string projectDescription,
            SoilProbe probe,
            SwellShrinkDataForChart chartData,
            Func<Common.Data.SoilProbeParams, int> getSoilProbeParamPrecision) :
            base(projectData, templateReports, projectName, projectDescription, probe, getSoilProbeParamPrecision)
        {
            _chartData = chartData;
        }

        public override string GenerateFileName()
        {
            // A missing hole gives an empty hole part. Depth becomes "From-To" with two decimals,
            // e.g. From 1.5 and To 2 give "1.50-2.00"; it is just "2.00" when From is null, and
            // empty when there is no depth.
            string holeName = Probe.Hole != null ? Probe.Hole.Name : String.Empty;
            string probeDepth = Probe.Depth != null
                ? Probe.Depth.From != null
                    ? Probe.Depth.From.Value.ToString("0.00") + "-" + Probe.Depth.To.ToString("0.00")
                    : Probe.Depth.To.ToString("0.00")
                : String.Empty;

            // Hole and probe names go through CleanFileName, but the depth text is inserted as
            // built; the last placeholder is a fixed report title.
            return String.Format("Скв.{0};Глуб.{1};Номер{2}_Ведомость-{3}",
                CleanFileName(holeName), probeDepth, CleanFileName(Probe.Name), "Лабораторный паспорт (набухание и усадка)");
        }

        /// <summary>
        /// All format keys are added unconditionally, so a format exists even for values that are
        /// missing from the probe.
        /// </summary>
        protected override void InitParams()
        {
            // Параметры для выбора формата
            AddParam("FormatW", GetParamFormat(Common.Data.SoilProbeParams.W));
            AddParam("FormatPs", GetParamFormat(Common.Data.SoilProbeParams.Ps));
            AddParam("FormatP", GetParamFormat(Common.Data.SoilProbeParams.P));
            AddParam("FormatPd", GetParamFormat(Common.Data.SoilProbeParams.Pd));
            AddParam("FormatN", GetParamFormat(Common.Data.SoilProbeParams.N));
            AddParam("FormatE", GetParamFormat(Common.Data.SoilProbeParams.E));
            AddParam("FormatWl", GetParamFormat(Common.Data.SoilProbeParams.Wl));
            AddParam("FormatWp", GetParamFormat(Common.Data.SoilProbeParams.Wp));
            AddParam("FormatIp", GetParamFormat(Common.Data.SoilProbeParams.Ip));
            AddParam("FormatSr", GetParamFormat(Common.Data.SoilProbeParams.Sr));
            AddParam("FormatIl", GetParamFormat(Common.Data.SoilProbeParams.Il));
            AddParam("FormatIlLess2", GetParamFormat(Common.Data.SoilProbeParams.IlLess2));
            AddParam("FormatEk", GetParamFormat(Common.Data.SoilProbeParams.Ek));
            AddParam("FormatEkW", GetParamFormat(Common.Data.SoilProbeParams.EkW));
            AddParam("FormatEsw", GetParamFormat(Common.Data.SoilProbeParams.Esw));
            AddParam("FormatPsw", GetParamFormat(Common.Data.SoilProbeParams.Psw));
            AddParam("FormatWsw", GetParamFormat(Common.Data.SoilProbeParams.Wsw));
            AddParam("FormatShrinkDd", GetParamFormat(Common.Data.SoilProbeParams.ShrinkDd));
            AddParam("FormatShrinkDh", GetParamFormat(Common.Data.SoilProbeParams.ShrinkDh));
            AddParam("FormatShrinkDv", GetParamFormat(Common.Data.SoilProbeParams.ShrinkDv));
            AddParam("FormatIr", GetParamFormat(Common.Data.SoilProbeParams.Ir));
            AddParam("FormatGa", GetParamFormat(Common.Data.SoilProbeParams.Ga));

            AddParam("ProjectName", ProjectName);
            AddParam("ProjectDescription", ProjectDescription);
            // ClassificationHolder is read without a null check, so it must be set; a null
            // classification string becomes empty.
            AddParam("Classification", Probe.ClassificationHolder.ClassificationString ?? "");
            AddParam("LabNum", Probe.Name ?? "");

            // With a depth range, HoleDepth is preformatted text such as "1.50 - 2.00" (spaced,
            // unlike the file name) and CanConvertDepth is false. With only To, HoleDepth is the
            // raw number and CanConvertDepth is true. When Depth is null, neither key is added.
            if (Probe.Depth != null && Probe.Depth.From != null)
            {
                AddParam("HoleDepth", Probe.Depth.From.Value.ToString("0.00") + " - " + Probe.Depth.To.ToString("0.00"));
                AddParam("CanConvertDepth", false);
            }
            else if (Probe.Depth != null)
            {
                AddParam("HoleDepth", Probe.Depth.To);
                AddParam("CanConvertDepth", true);
            }

            // IgeName is added only when the probe has an Ige; there is no fallback value.
            Sybedor.Iges.Ige ige = Probe.Ige;
            if (ige != null)
            {
                AddParam("IgeName", ige.Name);
            }


            // Unlike the file name, a missing hole shows here as "-".
            AddParam("HoleName", Probe.Hole != null ? Probe.Hole.Name : "-");

            AddParam("W", Probe.W);
            AddParam("Ps", Probe.Ps);
            AddParam("P", Probe.P);
            AddParam("Pd", Probe.Pd);
            AddParam("N", Probe.N);
            AddParam("E", Probe.E);
            // Wl, Wp and Ir are experiment objects: their Result.Value is passed, or null when the
            // experiment is absent.
            AddParam("Wl", Probe.Wl != null ? Probe.Wl.Result.Value : (double?)null);
            AddParam("Wp", Probe.Wp != null ? Probe.Wp.Result.Value : (double?)null);
            AddParam("Ip", Probe.Ip);
            AddParam("Sr", Probe.Sr);
            AddParam("Il", Probe.Il);
            AddParam("IlLess2", Probe.IlLess2);

            // The four Ek values are read through .Value, while KoefBeta and Mk are passed as they
            // are; none of these keys exist without a compression experiment.
            CompressionExperiment compressExp = Probe.Compression;
            if (compressExp != null)
            {
                AddParam("Ek", compressExp.Ek.Value);
                AddParam("EkW", compressExp.EkW.Value);
                AddParam("EkMk", compressExp.EkMk.Value);
                AddParam("EkMkW", compressExp.EkMkW.Value);
                AddParam("KoefBeta", compressExp.KoefBeta);
                AddParam("KoefMk", compressExp.Mk);
            }
            AddParam("Esw", Probe.Eswo);
            AddParam("Psw", Probe.Psw);
            AddParam("Wsw", Probe.Wsw);

            // Dd, Dh and Dv are added whenever a shrink experiment exists, manual or not, unlike
            // the shrink rows in InitDataSets.
            ShrinkExperiment shrinkExp = Probe.Shrink;
            if (shrinkExp != null)
            {
                AddParam("ShrinkDd", shrinkExp.Dd.Value);
                AddParam("ShrinkDh", shrinkExp.Dh.Value);
                AddParam("ShrinkDv", shrinkExp.Dv.Value);
            }

            AddParam("Ir", Probe.Ir != null ? Probe.Ir.Result.Value : (double?)null);

            // A second compression block adds the values after the test. Il1After and Il2After
            // come from the probe, not from the experiment, yet they are added only under the same
            // condition.
            if (compressExp != null)
            {
                AddParam("W1After", compressExp.W1);
                AddParam("W2After", compressExp.W2);
                AddParam("P1After", compressExp.P1);
                AddParam("P2After", compressExp.P2);
                AddParam("Pd1After", compressExp.Pd1);
                AddParam("Pd2After", compressExp.Pd2);
                AddParam("N1After", compressExp.N1);
                AddParam("N2After", compressExp.N2);
                AddParam("E1After", compressExp.E1);
                AddParam("E2After", compressExp.E2);
                AddParam("Sr1After", compressExp.Sr1);
                AddParam("Sr2After", compressExp.Sr2);
                AddParam("Il1After", Probe.Il1);
                AddParam("Il2After", Probe.Il2);
            }

            GaExperiment gaExp = Probe.Gran;
            if (gaExp != null)
            {
                AddParam("GaMore200", gaExp.DiameterMore200.Value);
                AddParam("Ga100To200", gaExp.DiameterFrom100To200.Value);
                AddParam("Ga60To100", gaExp.DiameterFrom60To100.Value);
                AddParam("Ga40To60", gaExp.DiameterFrom40To60.Value);
                AddParam("Ga20To40", gaExp.DiameterFrom20To40.Value);
                AddParam("Ga10To20", gaExp.DiameterFrom10To20.Value);
                AddParam("Ga5To10", gaExp.DiameterFrom5To10.Value);
                AddParam("Ga2To5", gaExp.DiameterFrom2To5.Value);
                AddParam("Ga1To2", gaExp.DiameterFrom1To2.Value);
                AddParam("Ga05To1", gaExp.DiameterFrom05To1.Value);
                AddParam("Ga025To05", gaExp.DiameterFrom025To05.Value);
                AddParam("Ga01To025", gaExp.DiameterFrom01To025.Value);
                AddParam("Ga005To01", gaExp.DiameterFrom005To01.Value);
                AddParam("Ga001To005", gaExp.DiameterFrom001To005.Value);
                AddParam("Ga0005To001", gaExp.DiameterFrom0005To001.Value);
                AddParam("Ga0001To0002", gaExp.DiameterFrom0001To0002.Value);
                AddParam("Ga0002To0005", gaExp.DiameterFrom0002To0005.Value);

                // The two finest fractions are also summed into Ga0001To0005 when at least one is
                // present, with a missing one counted as 0. For example, 1.2 and null give 1.2; if
                // both are null, the key is left out.
                if (gaExp.DiameterFrom0001To0002.Value != null || gaExp.DiameterFrom0002To0005.Value != null)
                {
                    double ga0001To0005 = 0;
                    if (gaExp.DiameterFrom0001To0002.Value != null) ga0001To0005 += gaExp.DiameterFrom0001To0002.Value.Value;
                    if (gaExp.DiameterFrom0002To0005.Value != null) ga0001To0005 += gaExp.DiameterFrom0002To0005.Value.Value;
                    AddParam("Ga0001To0005", ga0001To0005);
                }

                AddParam("GaLess0001", gaExp.DiameterLess0001.Value);
                // GaMore5 adds DiameterMore10 and the 5 to 10 fraction the same way, but only when
                // the sum passes MathUtils.IsNotZero. So 0 and 0, or null and 0, give no key,
                // while 3.4 and 1.1 give 4.5.
                if (gaExp.DiameterMore10 != null || gaExp.DiameterFrom5To10.Value != null)
                {
                    double gaMore5 = 0;
                    if (gaExp.DiameterMore10 != null) gaMore5 += gaExp.DiameterMore10.Value;
                    if (gaExp.DiameterFrom5To10.Value != null) gaMore5 += gaExp.DiameterFrom5To10.Value.Value;

                    if (MathUtils.IsNotZero(gaMore5))
                    {
                        AddParam("GaMore5", gaMore5);
                    }
                }
                AddParam("GaLess0005", gaExp.DiameterLess0005);
                AddParam("GaCu", gaExp.Cu);
                double? d10 = null, d60 = null;
                // D10 and D60 come back through ref parameters and may be null.
                gaExp.Cu_Diameters(ref d10, ref d60);
                // GaD10 and GaD60 are added even when Cu_Diameters leaves them null.
                AddParam("GaD10", d10);
                AddParam("GaD60", d60);
            }

            // Each limit uses the chart value when set and otherwise a fixed text fallback, so
            // every limit key is present whenever chart data was given; the fallbacks are passed
            // as strings, not numbers.
            if (_chartData != null)
            {
                if (_chartData.SwellPmax != null)
                {
                    AddParam("SwellPmax", _chartData.SwellPmax);
                }
                else
                {
                    AddParam("SwellPmax", "0.16");
                }
                if (_chartData.SwellEswoMax != null)
                {
                    AddParam("SwellEswoMax", _chartData.SwellEswoMax);
                }
                else
                {
                    AddParam("SwellEswoMax", "0.08");
                }
                if (_chartData.SwellEswoMin != null)
                {
                    AddParam("SwellEswoMin", _chartData.SwellEswoMin);
                }
                else
                {
                    AddParam("SwellEswoMin", "-0.01");
                }

                if (_chartData.ShrinkWmax != null)
                {
                    AddParam("ShrinkWmax", _chartData.ShrinkWmax);
                }
                else
                {
                    AddParam("ShrinkWmax", "0.5");
                }

                if (_chartData.ShrinkVmax != null)
                {
                    AddParam("ShrinkVmax", _chartData.ShrinkVmax);
                }
                else
                {
                    AddParam("ShrinkVmax", "100000");
                }
            }
        }

        /// <summary>
        /// Neither list is ever empty: when no real rows are found, a single default-constructed
        /// row is added before registering the data set.
        /// </summary>
        protected override void InitDataSets()
        {
            List<ShrinkInfo> shrinkList = new List<ShrinkInfo>();
            ShrinkExperiment shrinkDataSet = Probe.Shrink;

            // Rows come from the shrink experiment only when it was not entered manually and has
            // measured data; a manual experiment contributes only the scalar values set in
            // InitParams.
            if (shrinkDataSet != null &&
                shrinkDataSet.ManualInput == false &&
                shrinkDataSet.ShrinkExperimentsData != null)
            {
                foreach (ShrinkExperimentData item in shrinkDataSet.ShrinkExperimentsData)
                {
                    ShrinkInfo info = new ShrinkInfo();
                    // The measured W goes into the row's Wp property.
                    info.Wp = item.W;
                    info.V = item.Volume;
                    info.Dh = item.DeltaHeight;
                    info.Dd = item.DeltaDiameter;
                    info.Dv = item.DeltaVolume;
                    shrinkList.Add(info);
                }
            }
            if (shrinkList.Count == 0)
            {
                shrinkList.Add(new ShrinkInfo());
            }
            AddDataSet("ShrinkDataSet", shrinkList);



            List<SwellInfo> swellList = new List<SwellInfo>();
            LoadSwellExperiment swellDataSet = Probe.LoadSwell;

            // Each swell measure becomes one row; how its Wsw is filled depends on the
            // experiment's wetting type.
            if (swellDataSet != null)
            {

                foreach (Sybedor.Experiments.Swelling.Data.Measure item in swellDataSet.CollectionData)
                {
                    SwellInfo info = new SwellInfo();
                    // DeviceName keeps its default when the measure has no DeviceData.
                    if (item.DeviceData != null) info.DeviceName = item.DeviceData.Name;

                    info.P = item.P;
                    info.Eswo = item.Eswo;
                    // ByBuksa takes the manually entered result. The two ring types compute Wsw
                    // from the ring weight and the dry and wet ground weights, with ByRing also
                    // passing the probe's W. Both ring types skip the calculation when the measure
                    // has no DeviceData, leaving Wsw unset, and any other type leaves it unset as
                    // well.
                    if (swellDataSet.Type == SwellWetType.ByBuksa)
                    {
                        info.Wsw = item.WetResultManual;
                    }
                    else if (swellDataSet.Type == SwellWetType.ByRing)
                    {
                       double? w = Probe.W;
                        if (item.DeviceData != null)
                        {
                            info.Wsw = Calc.WAfterTest(item.DeviceData.Weight, item.DryGroundWeight, item.WetGroundWeight, w);

                        }
                    }
                    else if (swellDataSet.Type == SwellWetType.ByRingWithDrying)
                    {
                        if (item.DeviceData != null)
                        {
                            info.Wsw = Calc.WAfterSwellWithDrying(item.DeviceData.Weight, item.DryGroundWeight, item.WetGroundWeight);
                        }
                    }
                    swellList.Add(info);
                }
            }
            if (swellList.Count == 0)
            {
                swellList.Add(new SwellInfo());
            }
            AddDataSet("SwellDataSet", swellList);

        }
    }
}
